/*
 * Holds one customer record as plain fields behind get/set properties, on top of BaseModel, which
 * supplies the id, operater, dr and lastmodified values used here but not declared here. A record
 * can start empty, be loaded by id (the id is stored before getModel() runs), or be filled from a
 * DataRow the caller already has. getImp() decides which implementation object model_imp holds for
 * the data work. Outside code can read dr and lastmodified but cannot set them, while the internal
 * backing fields let classes in the same assembly write every value directly.
 */
using System;
using System.Data;
using ZalviRo.Data.BaseObject;
using System.Data.SqlClient;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class Erp_customer_base : BaseModel
    {
        //model的字段
        public enum fields
        {
            /// <summary>
            /// Names the columns this model maps, in this order; operater is listed, but the dr,
            /// createtime and lastmodified values exposed below are not.
            /// </summary>
            entId,
            custId,
            custName,
            custType,
            alias,
            address,
            delivery,
            phone1,
            phone2,
            manager,
            contact,
            zipcode,
            fax,
            eMail,
            status,
            province,
            city,
            district,
            invoiceNo,
            invoiceAddress,
            invoiceHead,
            operater,
        }

        /// <summary>
        /// Integer fields start at 0, so a customer whose type or status is never set or loaded
        /// reads as 0.
        /// </summary>
        internal int _custType;
        internal int _status;
        /// <summary>
        /// String fields start as string.Empty rather than null, so getters return empty text for
        /// any column never assigned; they are internal so same-assembly classes can assign them
        /// without the property setters.
        /// </summary>
        internal string _entId = string.Empty;
        internal string _custId = string.Empty;
        internal string _custName = string.Empty;
        internal string _alias = string.Empty;
        internal string _address = string.Empty;
        internal string _delivery = string.Empty;
        internal string _phone1 = string.Empty;
        internal string _phone2 = string.Empty;
        internal string _manager = string.Empty;
        internal string _contact = string.Empty;
        internal string _zipcode = string.Empty;
        internal string _fax = string.Empty;
        internal string _eMail = string.Empty;
        internal string _province = string.Empty;
        internal string _city = string.Empty;
        internal string _district = string.Empty;
        internal string _invoiceNo = string.Empty;
        internal string _invoiceAddress = string.Empty;
        internal string _invoiceHead = string.Empty;
        /// <summary>
        /// createtime is kept as text, not as a DateTime, and unlike dr and lastmodified it has a
        /// public setter.
        /// </summary>
        internal string _createtime = string.Empty;

        /// <summary>
        /// Sets no fields, so every value keeps its default.
        /// </summary>
        public Erp_customer_base()
        {
        }

        /// <summary>
        /// The id is stored first because getModel() takes no arguments and runs right after, with
        /// _id already set.
        /// </summary>
        public Erp_customer_base(int id)
        {
            this._id = id;
            this.getModel();
        }

        /// <summary>
        /// Takes its values from a row that was already fetched, such as one row of a query result
        /// table, instead of looking the record up by id.
        /// </summary>
        public Erp_customer_base(DataRow dr)
        {
            this.getModel(dr);
        }

        // 带独立数据库connection的构造函数
        public Erp_customer_base(SqlConnection _Conn)
            : base(_Conn) { }

        /// <summary>
        /// Puts an Erp_customer_base_Imp into model_imp; a subclass can override this again to
        /// supply its own implementation, as Lot does for Lot_base.
        /// </summary>
        protected override void getImp()
        {
            this.model_imp = new Erp_customer_base_Imp();
        }


        public string entId
        {
            get { return _entId; }
            set { _entId = value; }
        }
        public string custId
        {
            get { return _custId; }
            set { _custId = value; }
        }
        public string custName
        {
            get { return _custName; }
            set { _custName = value; }
        }
        public int custType
        {
            get { return _custType; }
            set { _custType = value; }
        }
        public string alias
        {
            get { return _alias; }
            set { _alias = value; }
        }
        public string address
        {
            get { return _address; }
            set { _address = value; }
        }
        public string delivery
        {
            get { return _delivery; }
            set { _delivery = value; }
        }
        public string phone1
        {
            get { return _phone1; }
            set { _phone1 = value; }
        }
        public string phone2
        {
            get { return _phone2; }
            set { _phone2 = value; }
        }
        public string manager
        {
            get { return _manager; }
            set { _manager = value; }
        }
        public string contact
        {
            get { return _contact; }
            set { _contact = value; }
        }
        public string zipcode
        {
            get { return _zipcode; }
            set { _zipcode = value; }
        }
        public string fax
        {
            get { return _fax; }
            set { _fax = value; }
        }
        public string eMail
        {
            get { return _eMail; }
            set { _eMail = value; }
        }
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        public string province
        {
            get { return _province; }
            set { _province = value; }
        }
        public string city
        {
            get { return _city; }
            set { _city = value; }
        }
        public string district
        {
            get { return _district; }
            set { _district = value; }
        }
        public string invoiceNo
        {
            get { return _invoiceNo; }
            set { _invoiceNo = value; }
        }
        public string invoiceAddress
        {
            get { return _invoiceAddress; }
            set { _invoiceAddress = value; }
        }
        public string invoiceHead
        {
            get { return _invoiceHead; }
            set { _invoiceHead = value; }
        }
        /// <summary>
        /// operater is an int kept in the inherited _operater field, unlike the text values above.
        /// </summary>
        public int operater
        {
            get { return _operater; }
            set { _operater = value; }
        }
        /// <summary>
        /// Read-only here: dr has no setter, so its value comes only from code that writes the
        /// inherited _dr field.
        /// </summary>
        public bool dr
        {
            get { return _dr; }
        }
        public string createtime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }
        /// <summary>
        /// Also read-only; lastmodified changes only through the inherited _lastmodified field.
        /// </summary>
        public string lastmodified
        {
            get { return _lastmodified; }
        }
    }
}
