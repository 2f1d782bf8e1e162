/*
 * Builds the SQL for the project queries that the base mapping does not cover, chosen by the
 * custom operation flag. CmdPrepare lets the base class prepare the command first. Then, for each
 * listed custom flag, it replaces the command text and adds named parameters taken from the
 * model's CmdParameters slots or its own fields. Most queries join projects to their details, the
 * master employee, the department and the department–employee link, and sort by department name
 * and then employee name. For the lower-department queries, buildInParameters turns a
 * comma-separated value into one parameter per item for an IN list.
 */
using System;
using System.Data.SqlClient;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    class Project_Imp : Project_base_Imp
    {
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            // The base runs first and may already set text and add parameters for _op_flag. Every
            // case below assigns CommandText again, so for a listed custom flag the text built
            // here is the one that runs.
            base.CmdPrepare(sqlCmd);
            Project model = (Project)modelObj;

            switch (_cust_op_flag)
            {
                case 99:
                    // CmdParameters[0] is appended after "WHERE DR = 1 " in both the page query
                    // and the count query. It must therefore be empty or a continuation such as an
                    // AND clause, and the same filter applies to both results so the count matches
                    // the pages.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_Project  WHERE DR = 1 " + model.CmdParameters[0].ToString();
                    // Keeps only rows whose sortNo falls between @START and @END. For example, 21
                    // and 40 return the third page of twenty, newest ID first.
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    // A second statement returns the total row count as a second result set.
                    _strSql += ";SELECT COUNT(*) FROM t_Project  WHERE DR = 1 " + model.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    break;
                case Project.CUST_OPERATION_QUERYBYINDIVIDUAL:
                    // Slots 0, 1 and 2 hold the employee id, year and month. The DE join keeps a
                    // row only when the master is linked to the project's department, and DISTINCT
                    // removes duplicate rows.
                    _strSql = @"SELECT DISTINCT  em.em_name ,pd.* , pj.*,DEPT.*  FROM t_Project pj INNER JOIN t_ProjectDetail pd ON pj.pk_t_project = pd.pd_project  INNER JOIN t_Employee em ON pj.pj_master = em.id INNER JOIN t_department dept   ON PJ.PJ_DEPT= dept.id  INNER JOIN T_DEPTEMP DE ON DEPT.id = DE.DE_DEPT AND DE.DE_EMPLOYEE = PJ.PJ_MASTER  WHERE em.id =@emid and pd.pd_year =@year and pd.pd_month=@month and pj.dr=1 AND DEPT.DR=1   ORDER BY DEPT.DEP_NAME,EM.EM_NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@emid", model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@year", model.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@month", model.CmdParameters[2]);
                    break; 
                case Project.CUST_OPERATION_QUERYMAXID:
                    // Returns the highest pk_t_project among rows with DR = 1 that match this
                    // name, master and status, read from the model's fields rather than
                    // CmdParameters. It yields NULL when no row matches.
                    _strSql = @"select max(pk_t_project) from t_project where pj_name =@name and pj_master=@master and dr=1 and pj_status=@status";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@name", model._pj_name);
                    sqlCmd.Parameters.AddWithValue("@master", model._pj_master);
                    sqlCmd.Parameters.AddWithValue("@status", model._pj_status);
                    break;
                case Project.CUST_OPERATION_QUERYBYINDIVIDUALYEAR:
                    // Uses the same joins as the monthly individual query but filters only by
                    // employee id in slot 0 and year in slot 1, so every month of that year comes
                    // back.
                    _strSql = @"SELECT  DISTINCT em.em_name ,  pd.* , pj.*, DEPT.*    FROM t_Project pj INNER JOIN t_ProjectDetail pd ON pj.pk_t_project = pd.pd_project  INNER JOIN t_Employee em ON pj.pj_master = em.id INNER JOIN t_department dept   ON PJ.PJ_DEPT= dept.id INNER JOIN T_DEPTEMP DE ON DEPT.id = DE.DE_DEPT AND DE.DE_EMPLOYEE = PJ.PJ_MASTER  WHERE em.id =@emid and pd.pd_year =@year  and pj.dr=1 AND DEPT.DR=1 ORDER BY DEPT.DEP_NAME,EM.EM_NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@emid", model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@year", model.CmdParameters[1]);
                    break;
                case Project.CUST_OPERATION_QUERYBYDEPTYEAR:
                    // Slot 0 is a department id and slot 1 is the year. This query also requires
                    // the department–employee link row itself to have DR = 1.
                    _strSql = @"SELECT DISTINCT em.em_name ,  pd.* , pj.*, DEPT.*  FROM t_Project pj INNER JOIN t_ProjectDetail pd ON pj.pk_t_project = pd.pd_project  INNER JOIN T_EMPLOYEE EM ON EM.id = PJ.PJ_MASTER   INNER JOIN t_department dept   ON PJ.PJ_DEPT= dept.id INNER JOIN T_DEPTEMP DE ON DEPT.id = DE.DE_DEPT AND DE.DE_EMPLOYEE = PJ.PJ_MASTER  WHERE dept.id =@dept and pd.pd_year =@year  and pj.dr=1 AND DE.DR=1AND DEPT.DR=1 ORDER BY DEPT.DEP_NAME,EM.EM_NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@dept", model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@year", model.CmdParameters[1]);
                    break;
                case Project.CUST_OPERATION_QUERYBYYEARMONTH:
                    // Spans all departments, with the year in slot 0 and the month in slot 1, and
                    // includes the link columns de.* in the result.
                    _strSql = @"SELECT DISTINCT em.em_name , pd.* , pj.*, dept.*,de.*   FROM t_Project pj INNER JOIN t_ProjectDetail pd ON pj.pk_t_project = pd.pd_project  INNER JOIN t_Employee em ON pj.pj_master = em.id INNER JOIN t_department dept   ON PJ.PJ_DEPT= dept.id INNER JOIN T_DEPTEMP DE ON DEPT.id = DE.DE_DEPT AND DE.DE_EMPLOYEE = PJ.PJ_MASTER  WHERE   pd.pd_year =@year  and pd.pd_month=@month and pj.dr=1 AND DE.DR=1 AND DEPT.DR=1 ORDER BY DEPT.DEP_NAME,EM.EM_NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@year", model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@month", model.CmdParameters[1]);
                    break;
                case Project.CUST_OPERATION_QUERYBYYEAR:
                    _strSql = @"SELECT DISTINCT em.em_name ,  pd.* , pj.* ,dept.* ,de.*    FROM t_Project pj INNER JOIN t_ProjectDetail pd ON pj.pk_t_project = pd.pd_project  INNER JOIN t_Employee em ON pj.pj_master = em.id INNER JOIN t_department dept ON PJ.PJ_DEPT = dept.id INNER JOIN T_DEPTEMP DE ON DEPT.id = DE.DE_DEPT AND DE.DE_EMPLOYEE = PJ.PJ_MASTER   WHERE     pd.pd_year =@year  and pj.dr=1 AND DE.DR=1 AND DEPT.DR=1 ORDER BY DEPT.DEP_NAME,EM.EM_NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@year", model.CmdParameters[0]);
                    break;
                case Project.CUST_OPERATION_QUERYLOWERDEPTYMPROJECT:
                    // The IN list comes from slot 0 through buildInParameters, which adds its
                    // @nextDept parameters while the string is being built. Slot 1 is the year.
                    // Only dep_name is taken from the department.
                    _strSql = @"SELECT DISTINCT em.em_name , pd.* , pj.*, dept.dep_name  FROM t_Project pj INNER JOIN t_ProjectDetail pd ON pj.pk_t_project = pd.pd_project  INNER JOIN t_Employee em ON pj.pj_master = em.id INNER JOIN t_department dept ON PJ.PJ_DEPT = dept.id INNER JOIN T_DEPTEMP DE ON DEPT.id = DE.DE_DEPT AND DE.DE_EMPLOYEE = PJ.PJ_MASTER   WHERE  PJ.PJ_NEXTDEPT IN (" + buildInParameters(sqlCmd, model.CmdParameters[0]) + @" )  and pj.dr=1 AND DE.DR=1 AND pd.pd_year =@year  AND DEPT.DR=1 ORDER BY DEPT.DEP_NAME,EM.EM_NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@year", model.CmdParameters[1]);
                    break;
                case Project.CUST_OPERATION_QUERYLOWERDEPTYMPROJECTMONTH:
                    // Same as the previous case, plus a month filter from slot 2.
                    _strSql = @"SELECT DISTINCT em.em_name , pd.*, pj.*,   dept.dep_name  FROM t_Project pj INNER JOIN t_ProjectDetail pd ON pj.pk_t_project = pd.pd_project  INNER JOIN t_Employee em ON pj.pj_master = em.id INNER JOIN t_department dept ON PJ.PJ_DEPT = dept.id INNER JOIN T_DEPTEMP DE ON DEPT.id = DE.DE_DEPT AND DE.DE_EMPLOYEE = PJ.PJ_MASTER   WHERE    PJ.PJ_NEXTDEPT IN (" + buildInParameters(sqlCmd, model.CmdParameters[0]) + @" )  and pj.dr=1 AND DE.DR=1 AND pd.pd_year =@year  and pd.pd_month=@month  AND DEPT.DR=1 ORDER BY DEPT.DEP_NAME,EM.EM_NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@year", model.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@month", model.CmdParameters[2]);
                    break;
                case Project.CUST_OPERATION_QUERYSCORERANKMONTH:
                    // Returns one row per employee, department and title, with the sum of pj_score
                    // as total_score. The period label is pd_month with a month suffix appended;
                    // it appears in both the select list and the group by, which must match. Slots
                    // 0 and 1 are the year and month.
                    _strSql = @"SELECT  em.em_name , em.id,dep_name ,de_title, Pd_month +'月' pd_period,em.id, sum(pj_score) total_score FROM t_Project pj INNER JOIN t_ProjectDetail pd ON pj.pk_t_project = pd.pd_project  INNER JOIN t_Employee em ON pj.pj_master = em.id INNER JOIN t_department dept   ON PJ.PJ_DEPT= dept.id INNER JOIN T_DEPTEMP DE ON DEPT.id = DE.DE_DEPT AND DE.DE_EMPLOYEE = PJ.PJ_MASTER  WHERE   pd.pd_year =@year  and pd.pd_month=@month and pj.dr=1 AND DE.DR=1 AND DEPT.DR=1  group by  em.em_name , em.id,dep_name ,de_title, Pd_month + '月' ,em.id ORDER BY DEPT.DEP_NAME,EM.EM_NAME ";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@year", model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@month", model.CmdParameters[1]);
                    break;
                case Project.CUST_OPERATION_QUERYSCORERANKYEAR:
                    // Yearly version of the ranking: slot 0 is the year, and the label appends a
                    // year suffix to pd_year.
                    _strSql = @"SELECT  em.em_name , em.id,dep_name ,de_title, pd_year +'年' pd_period,  em.id, sum(pj_score) total_score FROM t_Project pj INNER JOIN t_ProjectDetail pd ON pj.pk_t_project = pd.pd_project  INNER JOIN t_Employee em ON pj.pj_master = em.id INNER JOIN t_department dept ON PJ.PJ_DEPT = dept.id INNER JOIN T_DEPTEMP DE ON DEPT.id = DE.DE_DEPT AND DE.DE_EMPLOYEE = PJ.PJ_MASTER   WHERE     pd.pd_year =@year  and pj.dr=1 AND DE.DR=1 AND DEPT.DR=1  group by  em.em_name , em.id,dep_name ,de_title, pd_year +'年', em.id ORDER BY DEPT.DEP_NAME,EM.EM_NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@year", model.CmdParameters[0]);
                    break;
            }
        }

        private string buildInParameters(SqlCommand sqlCmd, object values)
        {
            string[] items = Convert.ToString(values).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string clause = "";
            for (int i = 0; i < items.Length; i++)
            {
                string name = "@nextDept" + i;
                sqlCmd.Parameters.AddWithValue(name, items[i].Trim().Trim('\''));
                clause += (i > 0 ? "," : "") + name;
            }
            return clause.Length > 0 ? clause : "NULL";
        }
    }
}
