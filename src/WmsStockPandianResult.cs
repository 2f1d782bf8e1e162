using System;
using System.Data;
using System.Data.SqlClient;

namespace ZalviRo.wms.Data.Model {
	/// <summary>
	/// Model:WmsStockPandianResult
	/// Description:WmsStockPandianResult 模型类
	/// </summary>
	[Serializable]
	public class  WmsStockPandianResult  : WmsStockPandianResult_base {

		/// <summary>
		/// 构造函数,数据库字段名作为属性名,属性值作为字段值
		/// </summary>
		public WmsStockPandianResult() {}   //构造函数
		
		//按PK构造函数
		public WmsStockPandianResult(string orderNo,string locationId,int skuId)
		{
			// Slots 0 to 2 must match the placeholders of custom query 100 in the _Imp class.
			cmdParameters[0] = orderNo;
			cmdParameters[1] = locationId;
			cmdParameters[2] = skuId;
			// Loads through custom query 100 rather than by id.
			getModel(100);
		}
		
		public WmsStockPandianResult(int id) : base(id){}
		public WmsStockPandianResult(DataRow dr) : base(dr){}
		
		protected override void getImp()
		{
			model_imp = new WmsStockPandianResult_Imp();
		}

		/// <summary>
		/// Reuses query 100 with slots 0 and 1, and no SKU in slot 2: every item counted on the location.
		/// </summary>
		public DataTable getPandianItem(string orderNo,string locationId) {
			cmdParameters[0] = orderNo;
			cmdParameters[1] = locationId;
			cmdParameters[2] = null;
			// Only the first result set is returned.
			return CustQuery(100).Tables[0];
		}
	}
}
