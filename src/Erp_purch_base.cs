/*
 * Purchase-order header model. String fields start as String.Empty, and int and bool fields start
 * at their defaults. The constructors either leave the object empty, load it by id, or fill it
 * from a DataRow. Each column is exposed as a read/write property over an internal field. The
 * fields enum fixes each column's ordinal for SQL generation, so its numbers must stay in line
 * with the column order the handler expects.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class Erp_purch_base : BaseModel
    {
        /// <summary>
        /// These fields are internal rather than private, so other classes in the assembly, such as
        /// the handler, can reach them directly. The String.Empty defaults mean an unloaded string
        /// property reads as empty, not null.
        /// </summary>
        internal string _pur_order = String.Empty;
        internal int _orderType ;
        internal string _order_typeName = String.Empty;
        internal int _storeType ;
        internal string _vender = String.Empty;
        internal string _venderName = String.Empty;
        internal string _deliveryDate = String.Empty;
        internal string _shipDate = String.Empty;
        internal string _endDate = String.Empty;
        internal string _entid = String.Empty;
        internal string _orgid = String.Empty;
        internal string _remark = String.Empty;
        internal string _receiveRemark = String.Empty;
        internal int _erp_state;
        internal int _wms_state;
        internal bool _canValid;
        internal bool _canInstore;
        internal string _createtime = String.Empty;

        public Erp_purch_base() { }
        public Erp_purch_base(int id)
        {
            // _id is set first because getModel loads by the current id.
            _id = id;
            getModel();
        }
        public Erp_purch_base(DataRow dr)
        {
            // Fills the fields from a row already in hand instead of loading by id.
            this.getModel(dr);
        }
        public Erp_purch_base(SqlConnection _Conn) : base(_Conn)
        {
        }
        protected override void getImp()
        {
            // Subclasses may override this to install a handler of their own, as the derived
            // models in this namespace do.
            model_imp = new Erp_purch_base_Imp();
        }

        #region 属性字段
        public string pur_order
        {
            get { return _pur_order; }
            set { _pur_order = value; }
        }
        public int orderType
        {
            get
            {
                return _orderType;
            }
            set
            {
                _orderType = value;
            }
        }
        public string order_typeName
        {
            get { return _order_typeName; }
            set { _order_typeName = value; }
        }
        public int storeType
        {
            get
            {
                return _storeType;
            }
            set
            {
                _storeType = value;
            }
        }
        public string vender
        {
            get { return _vender; }
            set { _vender = value; }
        }
        public string venderName
        {
            get { return _venderName; }
            set { _venderName = value; }
        }
        public string deliveryDate
        {
            get { return _deliveryDate; }
            set { _deliveryDate = value; }
        }
        public string shipDate
        {
            get { return _shipDate; }
            set { _shipDate = value; }
        }
        public string endDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }
        public string entid
        {
            get { return _entid; }
            set { _entid = value; }
        }
        public string orgid
        {
            get { return _orgid; }
            set { _orgid = value; }
        }
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        public string receiveRemark
        {
            get { return _receiveRemark; }
            set { _receiveRemark = value; }
        }
        public int erp_state
        {
            get
            {
                return _erp_state;
            }
            set
            {
                _erp_state = value;
            }
        }
        public int wms_state
        {
            get
            {
                return _wms_state;
            }
            set
            {
                _wms_state = value;
            }
        }
        public bool canValid
        {
            get
            {
                return _canValid;
            }
            set
            {
                _canValid = value;
            }
        }
        public bool canInstore
        {
            get
            {
                return _canInstore;
            }
            set
            {
                _canInstore = value;
            }
        }
        /// <summary>
        /// operater, dr and lastmodified wrap fields inherited from BaseModel rather than fields
        /// declared above.
        /// </summary>
        public int  operater
        {
            get { return _operater; }
            set { _operater = value; }
        }
        /// <summary>
        /// There is no setter, so dr and lastmodified change only through loading, never through
        /// callers.
        /// </summary>
        public bool  dr
        {
            get { return _dr; }
          }
        public string createtime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }
        public string  lastmodified
        {
             get { return _lastmodified; }
             }
        #endregion
        #region enum_fields
        /// <summary>
        /// 字段序号，对应表对象中字段的顺序，用作SQL语句生成
        /// </summary>
        public new enum fields
        {
            /// <summary>
            /// Ordinals run from 0 to 17 in column order. createtime, dr and lastmodified are not
            /// listed, so they are outside this numbering. Add new columns at the end so that
            /// existing ordinals stay unchanged.
            /// </summary>
            pur_order = 0,
            orderType = 1,
            order_typeName = 2,
            storeType = 3,
            vender = 4,
            venderName = 5,
            deliveryDate = 6,
            shipDate = 7,
            endDate = 8,
            entid = 9,
            orgid = 10,
            remark = 11,
            receiveRemark = 12,
            erp_state = 13,
            wms_state = 14,
            canValid = 15,
            canInstore = 16,
            operater = 17
        }
        #endregion
    }
}
