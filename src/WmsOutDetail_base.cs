/*
 * Holds one outbound detail line as typed fields behind get/set properties, and getImp names
 * WmsOutDetail_base_Imp as the data-access class. The constructors start empty, load by id through
 * getModel, fill from a DataRow, or bind a given connection. Every data field has an internal twin
 * whose name adds an O after the underscore, and no property in this class reads or writes those
 * twins.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using ZalviRo.Data;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// 数据访问类:WmsOutDetail
    /// </summary>
    [Serializable]
     public class WmsOutDetail_base : BaseModel
    {
        /// <summary>
        /// Names of the settable properties in declaration order. createtime, lastmodified and dr
        /// are absent.
        /// </summary>
        public enum fields
        {
            orderNo,
            goodsId,
            skuId,
            skuCode,
            batch,
            lackCount,
            count,
            locationId,
            bulkCount,
            batch1Count,
            batch2Count,
            boxcnt,
            productDate,
            validDate,
            state,
            whtype,
            price,
            priority,
            description,
            operater
        }
        #region Model
        /// <summary>
        /// Each field and its twin share a type; for example, _count and _Ocount are both decimal.
        /// Both start at the same defaults: "" for strings and 0 for numbers.
        /// </summary>
        internal string _orderNo = string.Empty;
        internal string _OorderNo = string.Empty;
        internal string _goodsId = string.Empty;
        internal string _OgoodsId = string.Empty;
        internal int _skuId;
        internal int _OskuId;
        internal string _skuCode = string.Empty;
        internal string _OskuCode = string.Empty;
        internal string _batch = string.Empty;
        internal string _Obatch = string.Empty;
        /// <summary>
        /// The quantity fields lackCount, count, bulkCount, batch1Count and batch2Count are
        /// decimals and may be fractional, while boxcnt is an int and holds whole numbers only.
        /// </summary>
        internal decimal _lackCount;
        internal decimal _OlackCount;
        internal decimal _count;
        internal decimal _Ocount;
        internal string _locationId = string.Empty;
        internal string _OlocationId = string.Empty;
        internal decimal _bulkCount;
        internal decimal _ObulkCount;
        internal decimal _batch1Count;
        internal decimal _Obatch1Count;
        internal decimal _batch2Count;
        internal decimal _Obatch2Count;
        internal int _boxcnt;
        internal int _Oboxcnt;
        /// <summary>
        /// Dates are held as strings, and no parsing or checking of them happens in this class.
        /// </summary>
        internal string _productDate = string.Empty;
        internal string _OproductDate = string.Empty;
        internal string _validDate = string.Empty;
        internal string _OvalidDate = string.Empty;
        internal int _state;
        internal int _Ostate;
        internal int _whtype;
        internal int _Owhtype;
        internal decimal _price;
        internal decimal _Oprice;
        internal int _priority;
        internal int _Opriority;
        internal string _description = string.Empty;
        internal string _Odescription = string.Empty;
        /// <summary>
        /// _Ooperater is the twin for operater, whose own field _operater comes from BaseModel.
        /// lastmodified has no twin here.
        /// </summary>
        internal int _Ooperater;
        internal string _createtime = string.Empty;
        internal string _Ocreatetime = string.Empty;

        #endregion Model
		
		#region constructor
		
		public WmsOutDetail_base() : base() {}
        /// <summary>
        /// _id is set before getModel is called, so the load can use it.
        /// </summary>
        public WmsOutDetail_base(int id) { _id = id; getModel(); }
		public WmsOutDetail_base(DataRow dr) { getModel(dr); }
        public WmsOutDetail_base(SqlConnection _Conn) : base(_Conn) { }
		#endregion
		
		#region method
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		protected override void getImp(){
			model_imp = new WmsOutDetail_base_Imp();
		}
		#endregion

        #region public Propertys
        public string orderNo
        {
            get { return _orderNo; }
            set { _orderNo = value; }
        }
        public string goodsId
        {
            get { return _goodsId; }
            set { _goodsId = value; }
        }
        public int skuId
        {
            get { return _skuId; }
            set { _skuId = value; }
        }
        public string skuCode
        {
            get { return _skuCode; }
            set { _skuCode = value; }
        }
        public string batch
        {
            get { return _batch; }
            set { _batch = value; }
        }
        public decimal lackCount
        {
            get { return _lackCount; }
            set { _lackCount = value; }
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
        public decimal bulkCount
        {
            get { return _bulkCount; }
            set { _bulkCount = value; }
        }
        public decimal batch1Count
        {
            get { return _batch1Count; }
            set { _batch1Count = value; }
        }
        public decimal batch2Count
        {
            get { return _batch2Count; }
            set { _batch2Count = value; }
        }
        public int boxcnt
        {
            get { return _boxcnt; }
            set { _boxcnt = value; }
        }
        public string productDate
        {
            get { return _productDate; }
            set { _productDate = value; }
        }
        public string validDate
        {
            get { return _validDate; }
            set { _validDate = value; }
        }
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        public int whtype
        {
            get { return _whtype; }
            set { _whtype = value; }
        }
        public decimal price
        {
            get { return _price; }
            set { _price = value; }
        }
        /// <summary>
        /// 波次中的值，用于挑选货品，值越大越优先配货位
        /// </summary>
        public int priority
        {
            get { return _priority; }
            set { _priority = value; }
        }
        public string description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// operater, dr and lastmodified read fields inherited from BaseModel, and dr and
        /// lastmodified have no setter.
        /// </summary>
        public int operater
        {
            get { return _operater; }
            set { _operater = value; }
        }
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
        #endregion
    }
}
