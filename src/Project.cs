/*
 * Model class whose reads all go through Project_Imp as numbered custom queries: each query method
 * loads its arguments into the shared cmdParameters slots in a fixed order and returns the first
 * table of the result. The percent methods build on these. balanceThePercent reads an employee's
 * projects for one month, rescales each project's pj_percent so the set totals about 100, and
 * saves each row. It then calls refineThePercent, which moves any rounding leftover onto a single
 * project.
 */
using System;
using System.Data;
using ZalviRo.Utils;
using ZalviRo.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using System.Collections;
namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public  class Project:Project_base
    {
        /// <summary>
        /// Named op codes for CustQuery. The methods below pass the same numbers as literals, so
        /// GetProjects(emId, year) using 300 corresponds to CUST_OPERATION_QUERYBYINDIVIDUALYEAR.
        /// </summary>
        public const int CUST_OPERATION_QUERYBYINDIVIDUAL = 100, CUST_OPERATION_QUERYMAXID = 200, CUST_OPERATION_QUERYBYINDIVIDUALYEAR = 300,
            CUST_OPERATION_QUERYBYDEPTYEAR = 400, CUST_OPERATION_QUERYBYYEARMONTH = 500, CUST_OPERATION_QUERYBYYEAR = 600,
            CUST_OPERATION_QUERYLOWERDEPTYMPROJECT = 700, CUST_OPERATION_QUERYLOWERDEPTYMPROJECTMONTH = 800,
            CUST_OPERATION_QUERYSCORERANKMONTH = 900, CUST_OPERATION_QUERYSCORERANKYEAR = 1000;
        public Project() : base() { }
        public Project(int id) : base(id) { }
        /// <summary>
        /// Backs PrjMasterName and stays an empty string until something assigns it; protected
        /// internal lets derived types or other code in the assembly fill it.
        /// </summary>
        protected internal string _prjMasterName = "";
        private Employee _prjMaster;

        #region database func
        protected override void getImp()
        {
            this.model_imp = new Project_Imp();
 
        }
        /// <summary>
        /// Slot order is employee id, year, month. Code 100 is the month-level query that both
        /// percent methods use to load their rows.
        /// </summary>
        public DataTable GetProjects(int emId, string year, string month)
        {
            this.cmdParameters[0] = emId;
            this.cmdParameters[1] = year;
            this.cmdParameters[2] = month;
            return this.CustQuery(100).Tables[0];
        }
        public DataTable GetProjects(int emId, string year)
        {
            this.cmdParameters[0] = emId;
            this.cmdParameters[1] = year;
            return this.CustQuery(300).Tables[0];
        }
        public DataTable GetProjectsByDept(int deptID, string year)
        {
            this.cmdParameters[0] = deptID;
            this.cmdParameters[1] = year;
            return this.CustQuery(400).Tables[0];
        }
        #endregion
     
        public string PrjMasterName
        {
            get
            {
                return _prjMasterName;
            }
        }
        public Employee PrjMaster
        {
            get { return _prjMaster; }
        }
        /// <summary>
        /// Hides the base Add with the same signature and returns _id as it stands once base.Add
        /// has finished.
        /// </summary>
        public int Add()
        {
            base.Add();
            return _id;
        }
      
        public void balanceThePercent()
        {
            // Derives the period from the plan start date: a start date in March gives month "3",
            // with no zero padding. The project's pj_master is used as the employee.
            DateTime dt = Convert.ToDateTime(this._pj_planStartDate);
            this.balanceThePercent(this.pj_master,dt.Year.ToString(),dt.Month.ToString());
        }
        /// <summary>
        /// 主要用来在项目调整，中止，增减时调整项目权重
        /// </summary>
        /// <param name="emId">人员ID</param>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        public void balanceThePercent(int emId, string year, string month)
        {
            // The database returns every status for the month. RowFilter then narrows the view in
            // memory, so only the four listed statuses take part in the sum and the rescale.
            DataView dv = this.GetProjects(emId, year, month).DefaultView;
            string filter = "pj_status in('" + ProjectStatus.新增审核通过 + "','"
                            + ProjectStatus.项目完成 + "','"
                            + ProjectStatus.项目已分配 + "','"
                            + ProjectStatus.项目解冻 + "')";
            dv.RowFilter = filter;
            decimal num = 0;
            // Builds the current total. A row whose pj_percent cannot be converted, such as
            // DBNull, whose text is empty, is left out instead of stopping the run.
            for (int i = 0; i < dv.Count; i++)
            {
                try
                {
                    num += Convert.ToDecimal(dv[i]["pj_percent"].ToString());
                }
                catch (Exception) { }
            }
            for (int i = 0; i < dv.Count; i++)
            {
                try
                {
                    decimal currenrPercent;
                    decimal  newPercent;
                    // A zero total means there are no usable weights, so the rows share 100
                    // equally. 100 / dv.Count is integer division before it becomes decimal, so
                    // three rows get 33 each. With no rows neither loop runs, so the division
                    // never sees zero.
                    if (num.Equals(0))
                    {
                        newPercent = 100 / dv.Count;
                    }
                    else
                    {
                        currenrPercent = Convert.ToDecimal(dv[i]["pj_percent"].ToString());
                        // Scales each row to its share of the total: percents 30, 30 and 20 total
                        // 80 and become 37.5, 37.5 and 25.
                        newPercent = (currenrPercent / num) * 100;
                    }

                    Project prj = new Project(Convert.ToInt32(dv[i]["pk_t_project"].ToString()));
                    // Convert.ToInt32 rounds halves to the even neighbour, so the example is saved
                    // as 38, 38 and 25, totalling 101. The score is recomputed from the new
                    // percent only when it was already above zero. Each row is reloaded by
                    // pk_t_project and saved on its own, and a failing row is skipped so the
                    // others still update.
                    prj.pj_percent = Convert.ToInt32(newPercent);
                    if(prj.pj_score>0)prj.pj_score = prj.pj_percent * prj.pj_progress / 100;
                    prj.Update();
                }
                catch (Exception) { }
            }
            // Re-reads the saved rows from the database and moves the leftover, such as the extra
            // 1 in the 101 example, onto one project.
            this.refineThePercent(emId, year, month);
        }
        
        /// <summary>
        /// Brings the month's total to exactly 100 by putting the whole difference on one project.
        /// It filters like balanceThePercent but also counts the status 删减审核通过, so its total can
        /// differ from the one balanceThePercent produced.
        /// </summary>
        public void refineThePercent(int emId, string year, string month)
        {
            DataView dv = this.GetProjects(emId, year, month).DefaultView;
            string filter = "pj_status in('" + ProjectStatus.新增审核通过 + "','"
                            + ProjectStatus.项目完成 + "','"
                            + ProjectStatus.项目已分配 + "','"
                            + ProjectStatus.项目解冻 + "','"
                            + ProjectStatus.删减审核通过  + "')";
            dv.RowFilter = filter;
            decimal num = 0;
            for (int i = 0; i < dv.Count; i++)
            {
                try
                {
                    num += Convert.ToDecimal(dv[i]["pj_percent"].ToString());
                }
                catch (Exception) 
                {
                    
                }
            }
            // With no rows the total is 0, refine becomes -100, and the loop below does not run.
            if (num == 100)
                return;
            // This is positive when over 100 and negative when under: a total of 101 gives 1 to
            // subtract, and a total of 98 gives -2, which adds 2.
            decimal refine = num - 100 ;
            for (int i = 0; i < dv.Count; i++)
            {
                decimal nowpercent=0;
                try
                {
                    decimal currenrPercent = Convert.ToDecimal(dv[i]["pj_percent"].ToString());
                    nowpercent = currenrPercent - refine;
                    // A project that would drop to zero or below is skipped and the next one is
                    // tried, for example a 3 percent project when 5 must be removed.
                    if (nowpercent <= 0)continue;
                    Project prj = new Project(Convert.ToInt32(dv[i]["pk_t_project"].ToString()));
                    prj.pj_percent = Convert.ToInt32(nowpercent);
                    if (prj.pj_score > 0) prj.pj_score = prj.pj_percent * prj.pj_progress / 100;
                    prj.Update();
                }
                catch (Exception)
                {
                    continue;
                }
                // Reached only after one project has been saved, so at most one row absorbs the
                // difference; a skipped or failing row moves on to the next.
                break;
            }
        }
        public DataTable GetProjectsByYearMonth(string year, string month)
        {
            this.cmdParameters[0] = year;
            this.cmdParameters[1] = month;
            return this.CustQuery(500).Tables[0];
        }

        /// <summary>
        /// Code 501 has no named constant above; it reads year and month from slots 0 and 1, the
        /// same slots code 500 uses.
        /// </summary>
        public DataTable GetKaoHeHistoryProjectsByYearMonth(string year, string month)
        {
            this.cmdParameters[0] = year;
            this.cmdParameters[1] = month;
            return this.CustQuery(501).Tables[0];
        }
        public DataTable GetKaoHeHistoryProjectsByYear(string year)
        {
            this.cmdParameters[0] = year;
            return this.CustQuery(502).Tables[0];
        }
        public DataTable GetProjectsByYear(string year)
        {
            this.cmdParameters[0] = year;
            return this.CustQuery(600).Tables[0];
        }
        /// <summary>
        /// An empty department list returns a new DataTable with no columns and runs no query.
        /// Otherwise slot 0 holds whatever Util.buildWhereIntIn returns for the list.
        /// </summary>
        public DataTable Get4ApproveListYear(ArrayList deptList, string year)
        {
            if (deptList.Count == 0)
            {
                return new DataTable();
            }
            this.cmdParameters[0] = Util.buildWhereIntIn(deptList);
            this.cmdParameters[1] = year;
            return this.CustQuery(700).Tables[0];
        }
        public DataTable Get4ApproveListYearMonth(ArrayList deptList, string year, string month)
        {
            if (deptList.Count == 0)
            {
                return new DataTable();
            }
            this.cmdParameters[0] = Util.buildWhereIntIn(deptList);
            this.cmdParameters[1] = year;
            this.cmdParameters[2] = month;
            return this.CustQuery(800).Tables[0];
        }
        public DataTable GetSumProjectsByYearMonth(string year, string month)
        {
            this.cmdParameters[0] = year;
            this.cmdParameters[1] = month;
            return this.CustQuery(900).Tables[0];
        }
        public DataTable GetSumProjectsByYear(string year)
        {
            this.cmdParameters[0] = year;
            return this.CustQuery(1000).Tables[0];
        }
    }
}
