/*
 * Holds one business-document record as a serializable model. Each column has an internal backing
 * field and a public property, and the fields enum numbers the editable columns. A constructor can
 * start empty, set the id and call the inherited getModel(), pass a DataRow to getModel(dr), or
 * hand a SqlConnection to the base. getImp plugs in Erp_bussinessDoc_base_Imp as model_imp, and
 * because the fields are internal, other classes in the same assembly can assign them directly.
 */
using System;
using System.Data;

using ZalviRo.Data.BaseObject;
using System.Data.SqlClient;

namespace ZalviRo.wms.Data.Model
{
    #region Model

    [Serializable]

    public class Erp_bussinessDoc_base : BaseModel
    {
        #region 成员变量
        /// <summary>
        /// String fields start as string.Empty, so a column that is never read reports an empty
        /// string rather than null.
        /// </summary>
        internal string _entId = string.Empty;

        internal string _businessId = string.Empty;

        internal string _businessCode = string.Empty;

        internal string _businessName = string.Empty;

        /// <summary>
        /// _type and _status are plain ints and read as 0 until something assigns them.
        /// </summary>
        internal int _type;

        internal string _address = string.Empty;

        internal string _zipCode = string.Empty;

        internal string _phone = string.Empty;

        internal string _fax = string.Empty;

        internal string _eMail = string.Empty;

        internal string _dftAddress = string.Empty;

        internal string _manger = string.Empty;

        internal string _contact = string.Empty;

        internal string _invoiceNo = string.Empty;

        internal string _invoiceAddress = string.Empty;

        internal string _invoiceHead = string.Empty;

        internal int _status;

        internal string _mem = string.Empty;

        internal string _createtime = string.Empty;
        #endregion

        #region 构造函数
        public Erp_bussinessDoc_base() { }

        /// <summary>
        /// The id goes into the inherited _id before getModel() is called, so it is already in
        /// place when that call runs.
        /// </summary>
        public Erp_bussinessDoc_base(int id)
        {
            _id = id;
            getModel();
        }

        /// <summary>
        /// The row is handed to the inherited getModel(dr); no field is set here directly.
        /// </summary>
        public Erp_bussinessDoc_base(DataRow dr)
        {
            getModel(dr);
        }

        public Erp_bussinessDoc_base(SqlConnection _Conn)
            : base(_Conn)
        {
        }
        #endregion

        #region 重载函数
        /// <summary>
        /// Assigns the companion data-access object to model_imp; a subclass that overrides this
        /// method puts its own object there instead.
        /// </summary>
        protected override void getImp()
        {
            model_imp = new Erp_bussinessDoc_base_Imp();
        }
        #endregion

        public string entId
        {
            get { return _entId; }
            set { _entId = value; }
        }

        public string businessId
        {
            get { return _businessId; }
            set { _businessId = value; }
        }

        public string businessCode
        {
            get { return _businessCode; }
            set { _businessCode = value; }
        }

        public string businessName
        {
            get { return _businessName; }
            set { _businessName = value; }
        }

        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string address
        {
            get { return _address; }
            set { _address = value; }
        }

        public string zipCode
        {
            get { return _zipCode; }
            set { _zipCode = value; }
        }

        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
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

        public string dftAddress
        {
            get { return _dftAddress; }
            set { _dftAddress = value; }
        }

        public string manger
        {
            get { return _manger; }
            set { _manger = value; }
        }

        public string contact
        {
            get { return _contact; }
            set { _contact = value; }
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

        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        public string mem
        {
            get { return _mem; }
            set { _mem = value; }
        }

        /// <summary>
        /// operater, dr and lastmodified wrap fields inherited from BaseModel rather than fields
        /// declared above.
        /// </summary>
        public int operater
        {
            get { return _operater; }
            set { _operater = value; }
        }

        /// <summary>
        /// dr and lastmodified have no setter, so outside code can only read them; their values
        /// must come from code with access to the inherited fields.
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
        public string lastmodified
        {
            get { return _lastmodified; }
        }

        #region 字段枚举
        /// <summary>
        /// Numbers the nineteen editable columns in declaration order, from entId = 0 to operater =
        /// 18; createtime, dr and lastmodified have no member.
        /// </summary>
        public enum fields : int
        {
            entId = 0,
            businessId = 1,
            businessCode = 2,
            businessName = 3,
            type = 4,
            address = 5,
            zipCode = 6,
            phone = 7,
            fax = 8,
            eMail = 9,
            dftAddress = 10,
            manger = 11,
            contact = 12,
            invoiceNo = 13,
            invoiceAddress = 14,
            invoiceHead = 15,
            status = 16,
            mem = 17,
            operater =18
        }
        #endregion
    }


    #endregion
}
