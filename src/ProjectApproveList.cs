/*
 * ProjectApproveList adds two lookups, by task id (code 100) and by approving employee (code 200),
 * using ProjectApproveList_Imp as its implementation. Each lookup puts its argument in
 * cmdParameters slot 0 and returns only the first result table.
 */
namespace ZalviRo.wms.Data.Model
{
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;


    
    [Serializable]
    
	public class ProjectApproveList : ProjectApproveList_base
	{
        public ProjectApproveList() { }
        public ProjectApproveList(int id)
            : base(id)
        {

        }
        protected override void getImp()
        {
            model_imp = new ProjectApproveList_Imp();
        }
        public DataTable GetApproveListByTastkId(int taskId)
        {
            cmdParameters[0] = taskId;
            return CustQuery(100).Tables[0];
        }
        public DataTable GetApproveListByApprover(int  empId)
        {
            cmdParameters[0] = empId;
            return CustQuery(200).Tables[0];
        }
	}
	
}
