/*
 * Extends WmsStockPre_base with a name query, and uses WmsStockPre_Imp for data access in place of
 * the base implementation.
 */
using System;
using System.Data;
using System.Data.SqlClient;  
using ZalviRo.Data.BaseObject;
using ZalviRo.wms.Data.Model;
namespace ZalviRo.wms.Data.Model  {
	/// <summary>
	/// WmsStockPre 对象
	/// </summary>
	[Serializable] 
	public class WmsStockPre:WmsStockPre_base
	{ 
		public WmsStockPre(){}
		public WmsStockPre(int id):base(id){}
		public WmsStockPre(DataRow dr):base(dr){}
		/// <summary>
		/// 新增/修改对象获得具体的行为实现
		/// </summary>
		protected override void getImp() 
		{
			model_imp = new WmsStockPre_Imp();
		} 
		#region 数据操作方法

		/// <summary>
		/// 按名称查询
		/// </summary>
		/// <param name="name">名称</param>
		/// <returns>返回查询结果数据集</returns>
		public DataSet QueryByName(string name)
		{
			// Slot 0 must be filled before CustQuery, because code 100 picks the query in
			// WmsStockPre_Imp that reads it.
			cmdParameters[0]	= name;
			return this.CustQuery(100);
		}
		#endregion
	}
} 
