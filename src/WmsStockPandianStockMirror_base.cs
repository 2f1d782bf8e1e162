/*
 * Holds one mirror record as plain settable properties over internal fields. An instance is filled
 * by id or from a DataRow, or left empty, and getImp supplies the
 * WmsStockPandianStockMirror_base_Imp object kept in model_imp. Unlike the pick-detail model,
 * these fields have no O-prefixed twins, and operater, dr and lastmodified rely on inherited
 * fields.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// [业务实体层]
	/// </summary>
	[Serializable]
	public class WmsStockPandianStockMirror_base : BaseModel
    {
		#region MODEL
        /// <summary>
        /// Text fields default to string.Empty, so unset values read back as empty strings;
        /// productDate, validDate and createtime are stored as text without parsing.
        /// </summary>
        internal String _orderNo = string.Empty;
        internal String _locationId = string.Empty;
        internal String _plateId = string.Empty;
        internal int _skuId;
        internal String _skuCode = string.Empty;
        internal String _goodsId = string.Empty;
        internal String _batch = string.Empty;
        internal String _productDate = string.Empty;
        internal String _validDate = string.Empty;
        /// <summary>
        /// avCount is the only decimal quantity; state and result are plain ints with no range
        /// check on set.
        /// </summary>
        internal decimal _avCount;
        internal int _state;
        internal int _result;
        internal String _createtime = string.Empty;
		#endregion
		//初始化
		public WmsStockPandianStockMirror_base(){}
		public WmsStockPandianStockMirror_base(int id)
		{
			// _id is set before the argument-less getModel() call, because the field is the only
			// place the id is held.
			_id = id;
			getModel();
		}
		public WmsStockPandianStockMirror_base(DataRow dr)
		{
			getModel(dr);
		}
		public WmsStockPandianStockMirror_base(SqlConnection _Conn) : base(_Conn){}
		protected override void getImp()
		{
			// Each call creates a new WmsStockPandianStockMirror_base_Imp and stores it in
			// model_imp.
			model_imp = new WmsStockPandianStockMirror_base_Imp();
		}
		#region 数据字段属性
			/// <summary>
        /// orderNo
			/// </summary>	
            public String orderNo
			{
				get{ return _orderNo; }
				set{ _orderNo=value; }
			}
			/// <summary>
        /// locationId
			/// </summary>	
            public String locationId
			{
				get{ return _locationId; }
				set{ _locationId=value; }
			}
			/// <summary>
        /// plateId
			/// </summary>	
            public String plateId
			{
				get{ return _plateId; }
				set{ _plateId=value; }
			}
			/// <summary>
        /// skuId
			/// </summary>	
            public int skuId
			{
				get{ return _skuId; }
				set{ _skuId=value; }
			}
			/// <summary>
        /// skuCode
			/// </summary>	
            public String skuCode
			{
				get{ return _skuCode; }
				set{ _skuCode=value; }
			}
			/// <summary>
        /// goodsId
			/// </summary>	
            public String goodsId
			{
				get{ return _goodsId; }
				set{ _goodsId=value; }
			}
			/// <summary>
        /// batch
			/// </summary>	
            public String batch
			{
				get{ return _batch; }
				set{ _batch=value; }
			}
			/// <summary>
        /// productDate
			/// </summary>	
            public String productDate
			{
				get{ return _productDate; }
				set{ _productDate=value; }
			}
			/// <summary>
        /// validDate
			/// </summary>	
            public String validDate
			{
				get{ return _validDate; }
				set{ _validDate=value; }
			}
			/// <summary>
        /// avCount
			/// </summary>	
            public decimal avCount
			{
				get{ return _avCount; }
				set{ _avCount=value; }
			}
			/// <summary>
        /// state
			/// </summary>	
            public int state
			{
				get{ return _state; }
				set{ _state=value; }
			}
			/// <summary>
        /// result
			/// </summary>	
            public int result
			{
				get{ return _result; }
				set{ _result=value; }
			}
			/// <summary>
        /// operater
			/// </summary>	
            public int operater
			{
				// _operater is inherited, not declared here; the same holds for _lastmodified and
				// _dr, which are exposed read-only.
				get{ return _operater; }
				set{ _operater=value; }
			}
			/// <summary>
        /// lastmodified
			/// </summary>	
            public string lastmodified
			{
				get{ return _lastmodified; }
			}
			/// <summary>
        /// createtime
			/// </summary>	
            public String createtime
			{
				get{ return _createtime; }
				set{ _createtime=value; }
			}
			/// <summary>
        /// dr
			/// </summary>	
            public Boolean dr
			{
				get{ return _dr; }
			}
		#endregion
		#region 表字段枚举
		/// <summary>
		/// Thirteen members are valued 0 to 12 in declaration order, from orderNo to operater.
		/// createtime, lastmodified and dr have no entry, and reordering the members shifts the
		/// numbers.
		/// </summary>
		public enum fields
		{
			orderNo,
			locationId,
			plateId,
			skuId,
			skuCode,
			goodsId,
			batch,
			productDate,
			validDate,
			avCount,
			state,
			result,
			operater
		}
		#endregion
	}
}
