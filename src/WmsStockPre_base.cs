using System;
using System.Data;
using System.Data.SqlClient;  
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model  {
	/// <summary>
	/// WmsStockPre_base
	/// </summary>
	[Serializable] 
	public class WmsStockPre_base:BaseModel
	{ 
		#region properties define:
		    /// <summary>
		    /// Sizes in these notes give the column widths. Longer strings would be rejected or cut
		    /// by the database.
		    /// </summary>
		    internal string _orderno=string.Empty; // size:100 for  alter cmd use, variabl; defindes by javabean creator utils
			internal int	_orderDetailId; // size:4
			internal int	_skuId; // size:4
			internal string _skuCode=string.Empty; // size:30 for  alter cmd use, variabl; defindes by javabean creator utils
			internal string _goodsId=string.Empty; // size:100 for  alter cmd use, variabl; defindes by javabean creator utils
			internal string _productDate=string.Empty; // size:20 for  alter cmd use, variabl; defindes by javabean creator utils
			internal string _validDate=string.Empty; // size:20 for  alter cmd use, variabl; defindes by javabean creator utils
			internal string _batch=string.Empty; // size:50 for  alter cmd use, variabl; defindes by javabean creator utils
			internal int	_partion; // size:2
			/// <summary>
			/// count and preLockOut are decimals, so fractional quantities are allowed.
			/// </summary>
			internal decimal	_count; // size:9
			internal decimal	_preLockOut; // size:9
			internal int	_state; // size:2
			internal string _description=string.Empty; // size:500 for  alter cmd use, variabl; defindes by javabean creator utils
			internal string _createtime = string.Empty; 

		#endregion 
		public WmsStockPre_base(){		
		}
		/// <summary>
		/// The id is assigned before getModel, which uses it to load the row.
		/// </summary>
		public WmsStockPre_base(int id)
		{
			this._id = id;
			getModel(); 
		}
		//construct for DataRow
		public WmsStockPre_base(DataRow dr) 
		{
			getModel(dr);
		} 

		public WmsStockPre_base(SqlConnection _Conn):base(_Conn) 
		{
		}
		/// <summary>
		/// 新增/修改对象获得具体的行为实现
		/// </summary>
		protected override void getImp() 
		{
			// WmsStockPre overrides this choice with its own implementation.
			model_imp = new WmsStockPre_base_Imp();
		} 
				
		public string orderno
		{
			set {this._orderno=value;}
			get {return this._orderno;}
		} 		
		public int orderDetailId
		{
			set {this._orderDetailId=value;}
			get {return this._orderDetailId;}
		} 		
		public int skuId
		{
			set {this._skuId=value;}
			get {return this._skuId;}
		} 		
		public string skuCode
		{
			set {this._skuCode=value;}
			get {return this._skuCode;}
		} 		
		public string goodsId
		{
			set {this._goodsId=value;}
			get {return this._goodsId;}
		} 		
		public string productDate
		{
			set {this._productDate=value;}
			get {return this._productDate;}
		} 		
		public string validDate
		{
			set {this._validDate=value;}
			get {return this._validDate;}
		} 		
		public string batch
		{
			set {this._batch=value;}
			get {return this._batch;}
		} 		
		public int partion
		{
			set {this._partion=value;}
			get {return this._partion;}
		} 		
		public decimal count
		{
			set {this._count=value;}
			get {return this._count;}
		} 		
		public decimal preLockOut
		{
			set {this._preLockOut=value;}
			get {return this._preLockOut;}
		} 		
		public int state
		{
			set {this._state=value;}
			get {return this._state;}
		} 		
		public string description
		{
			set {this._description=value;}
			get {return this._description;}
		} 		
		public int operater
		{
			set {this._operater=value;}
			get {return this._operater;}
		} 	
		/// <summary>
		/// No setter exists. The value is only read back from the database.
		/// </summary>
		public string lastmodified
		{			
			get {return this._lastmodified;}
		} 						
		public string createtime
		{
			set {this._createtime=value;}
			get {return this._createtime;}
		} 
		/// <summary>
		/// Read-only. It reflects the row's dr flag after loading.
		/// </summary>
		public bool dr
		{			
			get {return this._dr;}
		} 						

		#region obj Operation fields define:
		/// <summary>
		/// Lists the settable columns. dr, createtime and lastmodified are excluded.
		/// </summary>
		public enum fields
		{		    
			    orderno,
			    orderDetailId,
			    skuId,
			    skuCode,
			    goodsId,
			    productDate,
			    validDate,
			    batch,
			    partion,
			    count,
			    preLockOut,
			    state,
			    description,
			    operater
		} 
		#endregion
		
	}
} 
