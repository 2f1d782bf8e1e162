using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// 
	/// 实体类Authority 。
	/// 说明：发挥基础表字段+自定义字段+操作方法（基础操作+自定义操作）+详细数据方法（如明细表的,只能对应一张表）
	/// 
	/// </summary>
	[Serializable]
	public partial class Authority:Authority_base
	{
		/// <summary>
		/// 构造函数，初始化。如milk.ml_fish_head_rate = 0.9;
		/// </summary>
		public Authority()
		{
		}

		/// <summary>
		/// 构造函数，
		/// </summary>
		public Authority(DataRow dr)
			: base(dr)
		{
		}

		/// <summary>
		/// 构造函数，主键id
		/// 如YkjyLabData tmp = new YkjyLabData(1);
		/// </summary>
		/// <param name="id">自动增长的主键id</param>
		public Authority(int id):base(id)
		{
		}

		/// <summary>
		/// Binds this entity to Authority_Imp, which resolves the custom operation codes passed to
		/// CustQuery and CustOper below.
		/// </summary>
		protected override void getImp()
		{
			model_imp = new Authority_Imp();
		}
  
		#region 自定义基本操作

		/// <summary>
		/// 按名字查询，前100条
		/// </summary>
		/// <returns></returns>
		public DataSet QueryByName()
		{
			// Runs custom query 100 with the model fields as they are; no parameter slot is set
			// here.
			return CustQuery (100);
		}

		/// <summary>
		/// 更新分配的权限
		/// </summary>
		/// <returns></returns>
		public int UpdateByDept()
		{
			return CustOper (200);
		}

		/// <summary>
		/// 查询所有有效的权限
		/// </summary>
		/// <returns></returns>
		public DataTable QueryValidAuthority()
		{
			return CustQuery (300).Tables [0];
		}

		/// <summary>
		/// 查询公共权限
		/// </summary>
		/// <returns></returns>
		public DataTable QueryNonePublicAuthority()
		{
			// Codes 400, 500 and 600 all read slot 0, so each method sets it to "1" itself rather
			// than relying on an earlier call.
			cmdParameters[0] = "1";
			return CustQuery (400).Tables [0];
		}

		/// <summary>
		/// 查询公共资料
		/// </summary>
		/// <returns></returns>
		public DataTable QueryPublicInfomation()
		{
			cmdParameters [0] = "1";
			return CustQuery (500).Tables [0];
		}

		/// <summary>
		/// 查询常规权限
		/// </summary>
		/// <returns></returns>
		public DataTable queryCateAuths()
		{
			cmdParameters [0] = "1";
			return CustQuery (600).Tables [0];
		}

		#endregion 自定义基本操作
	}
}
