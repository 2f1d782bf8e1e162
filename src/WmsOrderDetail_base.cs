using System;
using System.Data;
using System.Data.SqlClient;  
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model  {
	/// <summary>
	/// 订单明细表WmsOrderDetail_base
	/// </summary>
	[Serializable] 
	public class WmsOrderDetail_base:BaseModel
	{ 
		#region properties define:
		    /// <summary>
		    /// Sizes give the column widths that the string values must fit.
		    /// </summary>
		    internal string _orderNo=string.Empty; // size:100 订单编号 for  alter cmd use, variabl; defindes by javabean creator utils
			internal int	_skuId; // size:4 存货id 
			internal string _skuCode=string.Empty; // size:30 存货编码 for  alter cmd use, variabl; defindes by javabean creator utils
			internal string _goodsId=string.Empty; // size:40 品牌 for  alter cmd use, variabl; defindes by javabean creator utils
			internal string _batch=string.Empty; // size:50 批号 for  alter cmd use, variabl; defindes by javabean creator utils
			internal string _productDate=string.Empty; // size:20 生产日期 for  alter cmd use, variabl; defindes by javabean creator utils
			internal string _validDate=string.Empty; // size:20 有效期至 for  alter cmd use, variabl; defindes by javabean creator utils
			internal decimal	_count; // size:9 数量 
			internal decimal	_price; // size:9 价格 
			internal int	_state; // size:2 状态 
			internal int	_whtype; // size:2 仓库类型-来源 
			internal int	_toWhType; // size:2 目的地仓库 
			internal string _locationId=string.Empty; // size:100 库位ID for  alter cmd use, variabl; defindes by javabean creator utils
			internal int	_partion; // size:2 品质 
			internal string _description=string.Empty; // size:500 描述信息 for  alter cmd use, variabl; defindes by javabean creator utils
			
			internal string _createtime = string.Empty; 

			/// <summary>
			/// The O-prefixed fields mirror the current fields and are meant to hold the earlier
			/// values.
			/// </summary>
			internal int	_OskuId; // size:4 存货id  - for old value ; 
			internal string _OorderNo=string.Empty; // size:100 订单编号  - for old value ; for  alter cmd use 
			internal string _OskuCode=string.Empty; // size:30 存货编码  - for old value ; for  alter cmd use 
			internal string _OgoodsId=string.Empty; // size:40 品牌  - for old value ; for  alter cmd use 
			internal string _Obatch=string.Empty; // size:50 批号  - for old value ; for  alter cmd use 
			internal string _OproductDate=string.Empty; // size:20 生产日期  - for old value ; for  alter cmd use 
			internal string _OvalidDate=string.Empty; // size:20 有效期至  - for old value ; for  alter cmd use 
			internal decimal	_Ocount; // size:9 数量  - for old value ; 
			internal decimal	_Oprice; // size:9 价格  - for old value ; 
			internal int	_Ostate; // size:2 状态  - for old value ; 
			internal int	_Owhtype; // size:2 仓库类型-来源  - for old value ; 
			internal int	_OtoWhType; // size:2 目的地仓库  - for old value ; 
			internal string _OlocationId=string.Empty; // size:100 库位ID  - for old value ; for  alter cmd use 
			internal int	_Opartion; // size:2 品质  - for old value ; 
			internal string _Odescription=string.Empty; // size:500 描述信息  - for old value ; for  alter cmd use 
			internal int	_Ooperater; // size:2 操作人  - for old value ; 
			internal string _Ocreatetime = string.Empty; 

		#endregion 
		public WmsOrderDetail_base(){		
		}
		public WmsOrderDetail_base(int id)
		{
			// The id must be set before getModel loads the row by it.
			this._id = id;
			getModel(); 
		}
		//construct for DataRow
		public WmsOrderDetail_base(DataRow dr) 
		{
			getModel(dr);
		} 

		public WmsOrderDetail_base(SqlConnection _Conn):base(_Conn) 
		{
		}
		/// <summary>
		/// 新增/修改对象获得具体的行为实现
		/// </summary>
		protected override void getImp() 
		{
			// Binds this entity to WmsOrderDetail_base_Imp for its SQL and row mapping.
			model_imp = new WmsOrderDetail_base_Imp();
		} 
				
		/// <summary>
		///  订单编号
		/// </summary>
		public string orderNo
		{
			set {this._orderNo=value;}
			get {return this._orderNo;}
		} 		
		/// <summary>
		///  存货id
		/// </summary>
		public int skuId
		{
			set {this._skuId=value;}
			get {return this._skuId;}
		} 		
		/// <summary>
		///  存货编码
		/// </summary>
		public string skuCode
		{
			set {this._skuCode=value;}
			get {return this._skuCode;}
		} 		
		/// <summary>
		///  品牌
		/// </summary>
		public string goodsId
		{
			set {this._goodsId=value;}
			get {return this._goodsId;}
		} 		
		/// <summary>
		///  批号
		/// </summary>
		public string batch
		{
			set {this._batch=value;}
			get {return this._batch;}
		} 		
		/// <summary>
		///  生产日期
		/// </summary>
		public string productDate
		{
			set {this._productDate=value;}
			get {return this._productDate;}
		} 		
		/// <summary>
		///  有效期至
		/// </summary>
		public string validDate
		{
			set {this._validDate=value;}
			get {return this._validDate;}
		} 		
		/// <summary>
		///  数量
		/// </summary>
		public decimal count
		{
			set {this._count=value;}
			get {return this._count;}
		} 		
		/// <summary>
		///  价格
		/// </summary>
		public decimal price
		{
			set {this._price=value;}
			get {return this._price;}
		} 		
		/// <summary>
		///  状态
		/// </summary>
		public int state
		{
			set {this._state=value;}
			get {return this._state;}
		} 		
		/// <summary>
		///  仓库类型-来源
		/// </summary>
		public int whtype
		{
			set {this._whtype=value;}
			get {return this._whtype;}
		} 		
		/// <summary>
		///  目的地仓库
		/// </summary>
		public int toWhType
		{
			set {this._toWhType=value;}
			get {return this._toWhType;}
		} 		
		/// <summary>
		///  库位ID
		/// </summary>
		public string locationId
		{
			set {this._locationId=value;}
			get {return this._locationId;}
		} 		
		/// <summary>
		///  品质
		/// </summary>
		public int partion
		{
			set {this._partion=value;}
			get {return this._partion;}
		} 		
		/// <summary>
		///  描述信息
		/// </summary>
		public string description
		{
			set {this._description=value;}
			get {return this._description;}
		} 		
		/// <summary>
		///  操作人
		/// </summary>
		public int operater
		{
			set {this._operater=value;}
			get {return this._operater;}
		} 	
		/// <summary>
		/// Read-only. It is set only from a loaded row.
		/// </summary>
		public bool dr
		{			
			get {return this._dr;}
		} 		
		public string createtime
		{
			set {this._createtime=value;}
			get {return this._createtime;}
		} 
		public string lastmodified
		{			
			get {return this._lastmodified;}
		} 						

		#region obj Operation fields define:
		/// <summary>
		/// Lists only the current-value fields. The O-prefixed old values and the read-only columns
		/// are not included.
		/// </summary>
		public enum fields
		{		    
			    orderNo,
			    skuId,
			    skuCode,
			    goodsId,
			    batch,
			    productDate,
			    validDate,
			    count,
			    price,
			    state,
			    whtype,
			    toWhType,
			    locationId,
			    partion,
			    description,
			    operater
		} 
		#endregion
		
	}
} 
