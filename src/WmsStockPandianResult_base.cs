/*
 * Holds one WmsStockPandianResult row in memory: order, location, SKU and goods identifiers, batch
 * and date strings, the decimal avCount, and state. The id constructor loads by key through
 * getModel, and getImp supplies WmsStockPandianResult_base_Imp. WmsStockPandianResult derives from
 * this class, replaces the implementation in its own getImp, and adds a lookup by order, location
 * and SKU.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data.DataAccess;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model {
	/// <summary>
	/// Model:WmsStockPandianResult
	/// Description:WmsStockPandianResult 模型类
	/// </summary>
	[Serializable]
	public class  WmsStockPandianResult_base  : BaseModel {

		#region Model 元素

		internal string _orderNo = string.Empty;
		internal string _locationId = string.Empty;
		internal int _skuId;
		internal string _skuCode = string.Empty;
		internal string _goodsId = string.Empty;
		internal string _batch = string.Empty;
		internal string _productDate = string.Empty;
		internal string _validDate = string.Empty;
		/// <summary>
		/// avCount is a decimal, so fractional quantities such as 2.5 are kept exactly.
		/// </summary>
		internal decimal _avCount;
		internal int _state;
		internal string _createtime = string.Empty;

		#endregion
		
		/// <summary>
		/// 构造函数,数据库字段名作为属性名,属性值作为字段值
		/// </summary>
		public WmsStockPandianResult_base() {}
		
		public WmsStockPandianResult_base(int id)
		{
			// The key is set first, so getModel loads this row.
			_id = id;
			getModel();
		}
		
		public WmsStockPandianResult_base(DataRow dr) { getModel(dr);}
		public WmsStockPandianResult_base(SqlConnection _Conn) : base(_Conn){}
		

		protected override void getImp()
		{
			model_imp = new WmsStockPandianResult_base_Imp();
		}
		
		public string orderNo
		{
			get{ return _orderNo; }
			set{ _orderNo = value; }
		}

		
		public string locationId
		{
			get{ return _locationId; }
			set{ _locationId = value; }
		}

		
		public int skuId
		{
			get{ return _skuId; }
			set{ _skuId = value; }
		}

		
		public string skuCode
		{
			get{ return _skuCode; }
			set{ _skuCode = value; }
		}

		
		public string goodsId
		{
			get{ return _goodsId; }
			set{ _goodsId = value; }
		}

		
		public string batch
		{
			get{ return _batch; }
			set{ _batch = value; }
		}

		
		public string productDate
		{
			get{ return _productDate; }
			set{ _productDate = value; }
		}

		
		public string validDate
		{
			get{ return _validDate; }
			set{ _validDate = value; }
		}

		
		public decimal avCount
		{
			get{ return _avCount; }
			set{ _avCount = value; }
		}

		
		public int state
		{
			get{ return _state; }
			set{ _state = value; }
		}

		public int operater
		{
			get{ return _operater; }
			set{ _operater = value; }
		}

		public string lastmodified
		{
			get{ return _lastmodified; }
		}

		/// <summary>
		/// createtime has a setter, unlike lastmodified and dr.
		/// </summary>
		public string createtime
		{
			get{ return _createtime; }
			set{ _createtime = value; }
		}

		public bool dr
		{
			get{ return _dr; }
		}

		/// <summary>
		/// Eleven names from orderNo to operater; createtime, lastmodified and dr are omitted.
		/// </summary>
		public enum fields{
		orderNo,
		locationId,
		skuId,
		skuCode,
		goodsId,
		batch,
		productDate,
		validDate,
		avCount,
		state,
		operater};
	}
}
