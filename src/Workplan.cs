/*
 * Workplan adds lookups of an employee's plan and plan details by date, plus detail numbering,
 * served by Workplan_Imp codes 100 to 300.
 */
namespace ZalviRo.wms.Data.Model
{
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;


    
    [Serializable]
    
	public class Workplan : Workplan_base
	{
        public Workplan() { }
        public Workplan(int id)
            : base(id)
        {

        }
        protected override void getImp()
        {
            model_imp = new Workplan_Imp();
        }
        public DataTable getWorkplanDetails(int empId, string date)
        {
            cmdParameters[0] = empId;
            cmdParameters[1] = date;
            return CustQuery(100).Tables[0];
        }
        public DataTable getWorkplanByDate(int empId, string date)
        {
            cmdParameters[0] = empId;
            cmdParameters[1] = date;
            DataTable dt = CustQuery(200).Tables[0];
            if (dt.Rows.Count > 0)
            {
                // If a plan exists, this object takes the first row's ID and reloads itself
                // through getModel; with no rows its state stays unchanged.
                this._id = Convert.ToInt32(dt.Rows[0]["ID"].ToString());
                getModel();
            }
            return dt;
        }
        public int getNextNumber(int workplanId)
        {
            cmdParameters[0] = workplanId;
            // Adds one to the detail count: a plan with 3 detail rows yields 4, and an empty plan
            // yields 1.
            return Convert.ToInt32(CustQuery(300).Tables[0].Rows[0][0].ToString())+1;
        }
	}
	
}
