/*
 * Holds one row of WmsOutPickLable_tmp data as fields with property wrappers, and loads it by key,
 * from a DataRow, or through a custom query. The base class places each non-O field beside an
 * O-prefixed field of the same type and uses WmsOutPickLable_tmp_base_Imp as its implementation.
 * WmsOutPickLable_tmp swaps in WmsOutPickLable_tmp_Imp. It also adds constructors that put lookup
 * values into cmdParameters slots, run a custom query, and copy the first returned row into the
 * object.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// WmsOutPickLable_tmp 的摘要说明。
    /// </summary>
    [Serializable]
    public class WmsOutPickLable_tmp_base : BaseModel
    {
        /// <summary>
        /// String fields start initialised so they are not null before a load; numeric fields
        /// default to 0.
        /// </summary>
        internal string _pickOrderNo = string.Empty;
        internal string _OpickOrderNo = string.Empty;
        internal string _dpsOrder = string.Empty;
        internal string _OdpsOrder = string.Empty;
        internal int _color;
        internal int _Ocolor;
        internal int _orderDetailId;
        internal int _OorderDetailId;
        internal int _recordId;
        internal int _OrecordId;
        /// <summary>
        /// Quantities and volume use decimal, so fractional amounts are kept exactly.
        /// </summary>
        internal decimal _count;
        internal decimal _Ocount;
        internal string _locationId = string.Empty;
        internal string _OlocationId = string.Empty;
        internal int _elabId;
        internal int _OelabId;
        internal int _port;
        internal int _Oport;
        internal int _elabAddress;
        internal int _OelabAddress;
        internal int _state;
        internal int _Ostate;
        internal decimal _pickCount;
        internal decimal _OpickCount;
        internal string _description = string.Empty;
        internal string _Odescription = string.Empty;
        internal int _partion;
        internal int _Opartion;
        internal string _plate = string.Empty;
        internal string _Oplate = string.Empty;
        internal decimal _calVol;
        internal decimal _OcalVol;
        internal string _minOperateUnit = string.Empty;
        internal string _OminOperateUnit = string.Empty;
        internal decimal _minOperateCount;
        internal decimal _OminOperateCount;
        internal int _Ooperater;
        internal string _createtime = string.Empty;
        internal string _Ocreatetime = string.Empty;


        public WmsOutPickLable_tmp_base()
        {
        }
        /// <summary>
        /// The key goes into _id before getModel() is called, so it is in place when getModel()
        /// runs.
        /// </summary>
        public WmsOutPickLable_tmp_base(int id)
        {
            this._id = id;
            getModel();
        }

        public WmsOutPickLable_tmp_base(System.Data.DataRow dr)
        {
            getModel(dr);
        }

        public WmsOutPickLable_tmp_base(SqlConnection _Conn)
            : base(_Conn)
        { }
        /// <summary>
        /// Supplies the base implementation; WmsOutPickLable_tmp overrides this to use
        /// WmsOutPickLable_tmp_Imp instead.
        /// </summary>
        protected override void getImp()
        {
            model_imp = new WmsOutPickLable_tmp_base_Imp();
        }

        public string pickOrderNo
        {
            get { return _pickOrderNo; }
            set { _pickOrderNo = value; }
        }

        public string dpsOrder
        {
            get { return _dpsOrder; }
            set { _dpsOrder = value; }
        }

        public int color
        {
            get { return _color; }
            set { _color = value; }
        }

        public int orderDetailId
        {
            get { return _orderDetailId; }
            set { _orderDetailId = value; }
        }

        public int recordId
        {
            get { return _recordId; }
            set { _recordId = value; }
        }

        public decimal count
        {
            get { return _count; }
            set { _count = value; }
        }

        public string locationId
        {
            get { return _locationId; }
            set { _locationId = value; }
        }

        public int elabId
        {
            get { return _elabId; }
            set { _elabId = value; }
        }

        public int port
        {
            get { return _port; }
            set { _port = value; }
        }

        public int elabAddress
        {
            get { return _elabAddress; }
            set { _elabAddress = value; }
        }

        public int state
        {
            get { return _state; }
            set { _state = value; }
        }

        public decimal pickCount
        {
            get { return _pickCount; }
            set { _pickCount = value; }
        }

        public string description
        {
            get { return _description; }
            set { _description = value; }
        }

        public int partion
        {
            get { return _partion; }
            set { _partion = value; }
        }

        public string plate
        {
            get { return _plate; }
            set { _plate = value; }
        }

        public decimal calVol
        {
            get { return _calVol; }
            set { _calVol = value; }
        }

        public string minOperateUnit
        {
            get { return _minOperateUnit; }
            set { _minOperateUnit = value; }
        }

        public decimal minOperateCount
        {
            get { return _minOperateCount; }
            set { _minOperateCount = value; }
        }

        /// <summary>
        /// Wraps _operater, which is inherited from BaseModel rather than declared here, as are _dr
        /// and _lastmodified below.
        /// </summary>
        public int operater
        {
            get { return _operater; }
            set { _operater = value; }
        }

        /// <summary>
        /// Read-only: dr and lastmodified have no setter, so they change only through the inherited
        /// fields.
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


        /// <summary>
        /// 对象的属性名字枚举。主要用于从界面传值到对象的转换和 验证。
        /// 为了防止属性名字拼写错误， 在ASPX页面调用从界面获取对象的 方法时，请使用此属性。
        /// </summary>
        public enum fields
        {
            /// <summary>
            /// Values count up from 0 in declaration order, so operater is 18; inserting or
            /// reordering a member renumbers every member after it.
            /// </summary>
            pickOrderNo = 0,
            dpsOrder,
            color,
            orderDetailId,
            recordId,
            count,
            locationId,
            elabId,
            port,
            elabAddress,
            state,
            pickCount,
            description,
            partion,
            plate,
            calVol,
            minOperateUnit,
            minOperateCount,
            operater,
        }
    }

    /// <summary>
    /// 自定义扩展类WmsOutPickLable_tmp_Imp。
    /// </summary>
    [Serializable]
    public class WmsOutPickLable_tmp : WmsOutPickLable_tmp_base
    {
        public WmsOutPickLable_tmp() { }
        public WmsOutPickLable_tmp(int id)
            : base(id)
        { }

        public WmsOutPickLable_tmp(System.Data.DataRow dr)
            : base(dr)
        { }

        /// <summary>
        /// 通过color、elabId、elabAddress查询出库明细电子标签数据
        /// </summary>
        /// <param name="color"></param>
        /// <param name="elabId"></param>
        /// <param name="elabAddress"></param>
        public WmsOutPickLable_tmp(int color, int elabId, int elabAddress)
        {
            // Slots 0 to 2 carry color, elabId and elabAddress to the CUST_OP_FLAG_100 query.
            cmdParameters[0] = color;
            cmdParameters[1] = elabId;
            cmdParameters[2] = elabAddress;
            // Only the first table of the returned DataSet is read.
            DataTable dt = CustQuery(enumCUST_OP_FLAG.CUST_OP_FLAG_100).Tables[0];
            // With no match the object keeps its default field values; with several matches, only
            // the first row is loaded.
            if (dt.Rows.Count > 0)
            {
                getModel(dt.Rows[0]);
            }
        }

        /// <summary>
        /// 通过color、elabId、elabAddress、pickCount查询出库明细电子标签数据
        /// </summary>
        /// <param name="color"></param>
        /// <param name="elabId"></param>
        /// <param name="elabAddress"></param>
        /// <param name="pickCount"></param>
        public WmsOutPickLable_tmp(int color, int elabId, int elabAddress, int pickCount)
        {
            // Same pattern, with pickCount added in slot 3 and the query switched to
            // CUST_OP_FLAG_200.
            cmdParameters[0] = color;
            cmdParameters[1] = elabId;
            cmdParameters[2] = elabAddress;
            cmdParameters[3] = pickCount;
            DataTable dt = CustQuery(enumCUST_OP_FLAG.CUST_OP_FLAG_200).Tables[0];
            if (dt.Rows.Count > 0)
            {
                getModel(dt.Rows[0]);
            }
        }
        /// <summary>
        /// Derived objects use WmsOutPickLable_tmp_Imp instead of the base implementation.
        /// </summary>
        protected override void getImp()
        {
            model_imp = new WmsOutPickLable_tmp_Imp();
        }

        /// <summary>
        /// Runs the same CUST_OP_FLAG_100 as the three-argument constructor, with the name in slot
        /// 0, where that constructor puts color. It returns the whole DataSet rather than loading a
        /// row.
        /// </summary>
        public System.Data.DataSet QueryByName(string name)
        {
            cmdParameters[0] = name;
            return CustQuery(enumCUST_OP_FLAG.CUST_OP_FLAG_100);
        }
    }
}
