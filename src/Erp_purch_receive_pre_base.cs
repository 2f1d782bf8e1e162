/*
 * Entity for a receiving operation row. Internal fields hold the column values, public properties
 * wrap them one to one, and the fields enum numbers the columns from 0 to 10. The constructors
 * choose how an instance is filled: left empty, loaded by id, loaded from a DataRow, or bound to a
 * given SqlConnection without loading.
 */
using System;
using ZalviRo.Data;
using System.Data.SqlClient;
using System.Transactions;
using System.Data;

using BaseObject = ZalviRo.Data.BaseObject;
using Utils = ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// Erp_purch_receive_pre_base:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
    public partial class Erp_purch_receive_pre_base:BaseObject.BaseModel
    {
        public Erp_purch_receive_pre_base(){}
        public Erp_purch_receive_pre_base(int id){
            // The id must be stored in _id before the parameterless getModel() call, which takes
            // no key of its own.
            _id = id;
            getModel();
        }
        public Erp_purch_receive_pre_base(System.Data.DataRow dr){
            // Fills the instance from a row that was already fetched, instead of loading by id.
            getModel(dr);
        }
        /// <summary>
        /// Hands the connection to BaseModel and loads nothing; every field keeps its default until
        /// it is set.
        /// </summary>
        public Erp_purch_receive_pre_base(SqlConnection _Conn):base(_Conn){}

        protected override void getImp(){
            // Default implementation for this entity; Erp_purch_receive_pre overrides getImp with
            // its own.
            model_imp = new Erp_purch_receive_pre_base_Imp();
        }

        #region 字段

        /// <summary>
        /// String fields start as string.Empty rather than null, and the int and decimal fields
        /// start at 0, so an unloaded instance reads as empty values.
        /// </summary>
        internal string _preInOrderNo=string.Empty;
        internal string _pur_order=string.Empty;
        internal int _orderType;
        internal int _purch_d_id;
        internal int _shipId;
        /// <summary>
        /// The four quantities are decimal, so fractional counts are kept exactly as given.
        /// </summary>
        internal decimal _arriveCount;
        internal decimal _receiveCount;
        internal decimal _validCount;
        internal decimal _onShelfCount;
        internal string _mem=string.Empty;
        /// <summary>
        /// createtime has a backing field and a property but no entry in the fields enum, which
        /// stops at operater = 10.
        /// </summary>
        internal string _createtime=string.Empty;
        #endregion


		//--fields begin
		public enum fields{
			/// <summary>
			/// 收货操作单据号
			/// </summary>
			preInOrderNo = 0,
			/// <summary>
			/// 采购订单编号，非必需
			/// </summary>
			pur_order = 1,
			/// <summary>
			/// 订单类型:采购，退货等
			/// </summary>
			orderType = 2,
			/// <summary>
			/// 采购订单编号，Erp_purch_d表ID，非必需
			/// </summary>
			purch_d_id = 3,
			/// <summary>
			/// 厂商发货单id
			/// </summary>
			shipId = 4,
			/// <summary>
			/// 到货数量
			/// </summary>
			arriveCount = 5,
			/// <summary>
			/// 收货数量
			/// </summary>
			receiveCount = 6,
			/// <summary>
			/// 有效数量
			/// </summary>
			validCount = 7,
			/// <summary>
			/// 上架数量
			/// </summary>
			onShelfCount = 8,
			/// <summary>
			/// 备注
			/// </summary>
			mem = 9,
			/// <summary>
			/// 操作员
			/// </summary>
			operater = 10
		}
		//--fields end


		#region 属性

        //~~property Begin
        /// <summary>
        /// 收货操作单据号
        /// </summary>
        public string preInOrderNo
        {
            set{ _preInOrderNo=value;}
            get{return _preInOrderNo;}
        }
        /// <summary>
        /// 采购订单编号，非必需
        /// </summary>
        public string pur_order
        {
            // pur_order keeps string.Empty when no purchase order applies; nothing here requires a
            // value.
            set{ _pur_order=value;}
            get{return _pur_order;}
        }
        /// <summary>
        /// 订单类型:采购，退货等
        /// </summary>
        public int orderType
        {
            set{ _orderType=value;}
            get{return _orderType;}
        }
        /// <summary>
        /// 采购订单编号，Erp_purch_d表ID，非必需
        /// </summary>
        public int purch_d_id
        {
            // purch_d_id stays 0 when unset, since int fields have no empty state.
            set{ _purch_d_id=value;}
            get{return _purch_d_id;}
        }
        /// <summary>
        /// 厂商发货单id
        /// </summary>
        public int shipId
        {
            set{ _shipId=value;}
            get{return _shipId;}
        }
        /// <summary>
        /// 到货数量
        /// </summary>
        public decimal arriveCount
        {
            set{ _arriveCount=value;}
            get{return _arriveCount;}
        }
        /// <summary>
        /// 收货数量
        /// </summary>
        public decimal receiveCount
        {
            set{ _receiveCount=value;}
            get{return _receiveCount;}
        }
        /// <summary>
        /// 有效数量
        /// </summary>
        public decimal validCount
        {
            set{ _validCount=value;}
            get{return _validCount;}
        }
        /// <summary>
        /// 上架数量
        /// </summary>
        public decimal onShelfCount
        {
            set{ _onShelfCount=value;}
            get{return _onShelfCount;}
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string mem
        {
            set{ _mem=value;}
            get{return _mem;}
        }
        /// <summary>
        /// 操作员
        /// </summary>
        public int operater
        {
            set{ _operater=value;}
            get{return _operater;}
        }
        /// <summary>
        /// 是否删除
        /// </summary>
        public bool dr
        {
            // dr has no setter, so this class gives no way to change it; lastmodified below is
            // read-only in the same way.
            get{return _dr;}
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string createtime
        {
            // createtime is a plain string, so no date format is checked here.
            set{ _createtime=value;}
            get{return _createtime;}
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        public string lastmodified
        {
            get{return _lastmodified;}
        }
        //~~property End

		#endregion
    }
}
