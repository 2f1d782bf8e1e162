/*
 * Holds a warehouse record: box id, flow, pre-order, job and order numbers, SKU and batch,
 * production and expiry dates, location, partition, quantities and state. Constructors either
 * leave it empty, load by id through getModel, fill it from a DataRow, or hand a connection to
 * BaseModel; WmsInUpPort_base_Imp, supplied by getImp, does the storage work. Each stored field
 * has a public read-write property. dr and lastmodified only read base fields, and operater wraps
 * the inherited _operater. A second group of fields with an O prefix repeats the main field list.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using ZalviRo.Data.BaseObject;
using System;
namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    ///  实体类 WmsInUpPort_base
    /// </summary>
    [Serializable]
    public class WmsInUpPort_base: BaseModel
    {
	
	     /// <summary>
	     /// Strings start empty and numbers start at 0, so a fresh instance returns empty strings
	     /// rather than null until a property is set.
	     /// </summary>
	     internal string _id128=string.Empty;
	     internal string _flowNo=string.Empty;
	     internal string _inPreOrder=string.Empty;
	     internal string _jobNo=string.Empty;
	     internal string _orderNo=string.Empty;
	     /// <summary>
	     /// The int ids default to 0, which cannot be told apart from a stored 0.
	     /// </summary>
	     internal int _recType;
	     internal int _recordId;
	     internal int _detailId;
	     /// <summary>
	     /// skuId and skuCode are separate fields; nothing in this class keeps them in step.
	     /// </summary>
	     internal int _skuId;
	     internal string _skuCode=string.Empty;
	     internal string _batch=string.Empty;
	     internal string _goodsId=string.Empty;
	     /// <summary>
	     /// Production and expiry dates are strings, so any date text is stored as given and is not
	     /// checked here.
	     /// </summary>
	     internal string _productDate=string.Empty;
	     internal string _validDate=string.Empty;
	     /// <summary>
	     /// Quantities use decimal, so fractional counts are kept exactly.
	     /// </summary>
	     internal decimal _count;
	     internal string _locationId=string.Empty;
	     internal int _partion;
	     internal int _volType;
	     /// <summary>
	     /// Status is a plain int; this class gives no meaning to its values and accepts any of
	     /// them.
	     /// </summary>
	     internal int _state;
	     /// <summary>
	     /// The put-away quantity is a decimal like count; nothing in this class keeps it at or
	     /// below count.
	     /// </summary>
	     internal decimal _upCount;
	     internal string _description=string.Empty;
	     internal string _createtime=string.Empty;
	     /// <summary>
	     /// The O-prefixed group repeats the fields above with the same types and defaults. It adds
	     /// _Ooperater, while the main group takes the operator from the base class.
	     /// </summary>
	     internal string _Oid128=string.Empty;
	     internal string _OflowNo=string.Empty;
	     internal string _OinPreOrder=string.Empty;
	     internal string _OjobNo=string.Empty;
	     internal string _OorderNo=string.Empty;
	     internal int _OrecType ;
	     internal int _OrecordId ;
	     internal int _OdetailId ;
	     internal int _OskuId ;
	     internal string _OskuCode=string.Empty;
	     internal string _Obatch=string.Empty;
	     internal string _OgoodsId=string.Empty;
	     internal string _OproductDate=string.Empty;
	     internal string _OvalidDate=string.Empty;
	     internal decimal _Ocount ;
	     internal string _OlocationId=string.Empty;
	     internal int _Opartion ;
	     internal int _OvolType ;
	     internal int _Ostate ;
	     internal decimal _OupCount ;
	     internal string _Odescription=string.Empty;
	     internal int _Ooperater ;
	     internal string _Ocreatetime=string.Empty;
		
		
		#region 构造函数
        /// <summary>
        /// Leaves every field at its default and loads nothing.
        /// </summary>
        public WmsInUpPort_base()
        {
        }
		
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id">编号</param>
        public WmsInUpPort_base(int id)
        {
            // The id is stored before getModel runs, so loading sees the requested id.
            _id = id;
            getModel();
        }
		
		/// <summary>
        /// 构造函数(通过DataRow构造)
        /// </summary>
        public WmsInUpPort_base(DataRow dr)
        {
            // Fills the object from the given row through getModel(dr); _id is not set first.
            getModel(dr);
        }
		
    	/// <summary>
    	/// Hands the connection to BaseModel and loads nothing.
    	/// </summary>
    	public WmsInUpPort_base(System.Data.SqlClient.SqlConnection _Conn):base(_Conn)
    	{
    	}
		#endregion

		/// <summary>
		/// Supplies WmsInUpPort_base_Imp as this entity's implementation object.
		/// </summary>
		protected override void getImp(){
			model_imp= new WmsInUpPort_base_Imp();
		}
		
		#region 属性
        /// <summary>
        /// 包装箱ID
        /// </summary>
        public string id128
        {
        	get { return _id128; }
            set{  _id128 = value;}
        }
        
        
        /// <summary>
        /// 流水号
        /// </summary>
        public string flowNo
        {
        	get { return _flowNo; }
            set{  _flowNo = value;}
        }
        
        
        /// <summary>
        /// 预入库单号
        /// </summary>
        public string inPreOrder
        {
        	get { return _inPreOrder; }
            set{  _inPreOrder = value;}
        }
        
        
        /// <summary>
        /// 作业单号
        /// </summary>
        public string jobNo
        {
        	get { return _jobNo; }
            set{  _jobNo = value;}
        }
        
        
        /// <summary>
        /// 订单号
        /// </summary>
        public string orderNo
        {
        	get { return _orderNo; }
            set{  _orderNo = value;}
        }
        
        
        /// <summary>
        /// 记录类型
        /// </summary>
        public int recType
        {
            // A plain int with no range check; the meaning of each value is not defined here.
            get { return _recType; }
            set{  this._recType = value;}
        }
        
        
        /// <summary>
        /// 对收记录ID
        /// </summary>
        public int recordId
        {
            get { return _recordId; }
            set{  this._recordId = value;}
        }
        
        
        /// <summary>
        /// 明细ID
        /// </summary>
        public int detailId
        {
            get { return _detailId; }
            set{  this._detailId = value;}
        }
        
        
        /// <summary>
        /// skuId
        /// </summary>
        public int skuId
        {
            get { return _skuId; }
            set{  this._skuId = value;}
        }
        
        
        /// <summary>
        /// sku代码
        /// </summary>
        public string skuCode
        {
        	get { return _skuCode; }
            set{  _skuCode = value;}
        }
        
        
        /// <summary>
        /// 批次
        /// </summary>
        public string batch
        {
        	get { return _batch; }
            set{  _batch = value;}
        }
        
        
        /// <summary>
        /// 货主
        /// </summary>
        public string goodsId
        {
        	get { return _goodsId; }
            set{  _goodsId = value;}
        }
        
        
        /// <summary>
        /// 生产日期
        /// </summary>
        public string productDate
        {
        	get { return _productDate; }
            set{  _productDate = value;}
        }
        
        
        /// <summary>
        /// 有效期至
        /// </summary>
        public string validDate
        {
        	get { return _validDate; }
            set{  _validDate = value;}
        }
        
        
        /// <summary>
        /// 数量
        /// </summary>
        public decimal count
        {
        	// The setter accepts any decimal, including negatives.
        	get { return _count; }
            set{  this._count = value;}
        }
        
        
        /// <summary>
        /// 仓位
        /// </summary>
        public string locationId
        {
        	get { return _locationId; }
            set{  _locationId = value;}
        }
        
        
        /// <summary>
        /// 分区
        /// </summary>
        public int partion
        {
            get { return _partion; }
            set{  this._partion = value;}
        }
        
        
        /// <summary>
        /// 体积类型
        /// </summary>
        public int volType
        {
            get { return _volType; }
            set{  this._volType = value;}
        }
        
        
        /// <summary>
        /// 状态
        /// </summary>
        public int state
        {
            get { return _state; }
            set{  this._state = value;}
        }
        
        
        /// <summary>
        /// 已上架数量
        /// </summary>
        public decimal upCount
        {
        	get { return _upCount; }
            set{  this._upCount = value;}
        }
        
        
        /// <summary>
        /// 备注
        /// </summary>
        public string description
        {
        	get { return _description; }
            set{  _description = value;}
        }
        
        
        /// <summary>
        /// 操作员
        /// </summary>
        public int operater
        {
        	// Backed by _operater, which this class does not declare, so it comes from BaseModel.
        	get { return _operater; }
            set{  this._operater = value;}
        }
        
        
        /// <summary>
        /// 是否删除，0:未删除 1:已删除
        /// </summary>
        public bool dr
        {
        	// Read-only; the value changes only when the base field _dr is written, for example by
        	// row mapping.
        	get { return _dr; }
        }
        
        
        /// <summary>
        /// 创建时间
        /// </summary>
        public string createtime
        {
        	// Creation time as a string; unlike lastmodified, it can be set.
        	get { return _createtime; }
            set{  _createtime = value;}
        }
        
        
        /// <summary>
        /// 最后修改时间
        /// </summary>
        public string lastmodified
        {
        	// Read-only view of the base field _lastmodified.
        	get { return _lastmodified; }
        }
        
        
		#endregion
        
        #region 字段名（同时只可用于WFC List）
        /// <summary>
        /// Lists 22 members in property order, one for each settable property except createtime;
        /// the read-only dr and lastmodified are also left out.
        /// </summary>
        public enum fields
		{
            /// <summary>
			/// 包装箱ID
			/// </summary>
       		id128,            
			/// <summary>
			/// 流水号
			/// </summary>
       		flowNo,            
			/// <summary>
			/// 预入库单号
			/// </summary>
       		inPreOrder,            
			/// <summary>
			/// 作业单号
			/// </summary>
       		jobNo,            
			/// <summary>
			/// 订单号
			/// </summary>
       		orderNo,            
			/// <summary>
			/// 记录类型
			/// </summary>
       		recType,            
			/// <summary>
			/// 对收记录ID
			/// </summary>
       		recordId,            
			/// <summary>
			/// 明细ID
			/// </summary>
       		detailId,            
			/// <summary>
			/// skuId
			/// </summary>
       		skuId,            
			/// <summary>
			/// sku代码
			/// </summary>
       		skuCode,            
			/// <summary>
			/// 批次
			/// </summary>
       		batch,            
			/// <summary>
			/// 货主
			/// </summary>
       		goodsId,            
			/// <summary>
			/// 生产日期
			/// </summary>
       		productDate,            
			/// <summary>
			/// 有效期至
			/// </summary>
       		validDate,            
			/// <summary>
			/// 数量
			/// </summary>
       		count,            
			/// <summary>
			/// 仓位
			/// </summary>
       		locationId,            
			/// <summary>
			/// 分区
			/// </summary>
       		partion,            
			/// <summary>
			/// 体积类型
			/// </summary>
       		volType,            
			/// <summary>
			/// 状态
			/// </summary>
       		state,            
			/// <summary>
			/// 已上架数量
			/// </summary>
       		upCount,            
			/// <summary>
			/// 备注
			/// </summary>
       		description,            
			/// <summary>
			/// 操作员
			/// </summary>
       		operater,            
       }
       #endregion
    }
}
