/*
 * Extends WorkplanDetail_base by plugging in WorkplanDetail_Imp as its implementation. It also
 * exposes QueryByName, which runs custom query 100 with no arguments and returns the resulting
 * DataSet.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model 
{
	[Serializable]
	public  class WorkplanDetail:WorkplanDetail_base
	{
		public WorkplanDetail():base()
		{
		}

		public WorkplanDetail(int id):base(id)
		{
		}
		#region override

		#region	getImp

		protected override void getImp()
		{
			this.model_imp = new WorkplanDetail_Imp();
		}

		#endregion

		#endregion
		#region logic
		public DataSet QueryByName()
		{
			return CustQuery(100);
		}
		#endregion
	}
}
