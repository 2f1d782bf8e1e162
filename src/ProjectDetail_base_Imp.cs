/*
 * Handler for project-detail records in the WMS database. datarowToModel copies columns from a
 * DataRow into the model's internal fields. CmdPrepare picks one SQL text per standard operation
 * in _op_flag, then fillParameters adds the parameters that text names. The two switches share
 * _op_flag and must agree, because a placeholder without a parameter fails when the command runs.
 * Reads filter on DR = 1, while delete removes the row by ID.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    internal class ProjectDetail_base_Imp : BaseModel_Imp
    {
        protected override void Assem_Model(SqlDataReader reader, BaseModel obj)
        {

        }
        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            // A null row leaves the model untouched. Each column is copied only when it is present
            // in the row's table and not DBNull, so a partial SELECT or a null value keeps the
            // field's current value.
            if (dr != null)
            {
                ProjectDetail_base tmpObj = (ProjectDetail_base)obj;
                if (dr.Table.Columns.Contains("pk_projDetail") && !(dr["pk_projDetail"] is DBNull))
                {
                    // Values go through ToString and then Convert. For example, text "85" yields
                    // 85, while non-numeric text throws FormatException out of this method.
                    tmpObj._pk_projDetail = Convert.ToInt32(dr["pk_projDetail"].ToString());
                }
                if (dr.Table.Columns.Contains("pd_project") && !(dr["pd_project"] is DBNull))
                {
                    tmpObj._pd_project = Convert.ToInt32(dr["pd_project"].ToString());
                }
                if (dr.Table.Columns.Contains("pd_year") && !(dr["pd_year"] is DBNull))
                {
                    tmpObj._pd_year = dr["pd_year"].ToString();
                }
                if (dr.Table.Columns.Contains("pd_month") && !(dr["pd_month"] is DBNull))
                {
                    tmpObj._pd_month = dr["pd_month"].ToString();
                }
                if (dr.Table.Columns.Contains("pd_planTarget") && !(dr["pd_planTarget"] is DBNull))
                {
                    tmpObj._pd_planTarget = dr["pd_planTarget"].ToString();
                }
                if (dr.Table.Columns.Contains("pd_finishedTarget") && !(dr["pd_finishedTarget"] is DBNull))
                {
                    tmpObj._pd_finishedTarget = dr["pd_finishedTarget"].ToString();
                }
                if (dr.Table.Columns.Contains("pd_percent") && !(dr["pd_percent"] is DBNull))
                {
                    tmpObj._pd_percent = Convert.ToInt32(dr["pd_percent"].ToString());
                }
                if (dr.Table.Columns.Contains("pd_status") && !(dr["pd_status"] is DBNull))
                {
                    tmpObj._pd_status = dr["pd_status"].ToString();
                }
                if (dr.Table.Columns.Contains("pd_score") && !(dr["pd_score"] is DBNull))
                {
                    // Convert.ToDecimal(string) is called without a format provider, so parsing
                    // follows the current culture's number format.
                    tmpObj._pd_score = Convert.ToDecimal(dr["pd_score"].ToString());
                }
                if (dr.Table.Columns.Contains("pd_mem") && !(dr["pd_mem"] is DBNull))
                {
                    tmpObj._pd_mem = dr["pd_mem"].ToString();
                }
                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull))
                {
                    // Convert.ToBoolean on the text accepts "True" or "False", which is how a bit
                    // column's value prints.
                    tmpObj._dr = Convert.ToBoolean(dr["dr"].ToString());
                }
                if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull))
                {
                    tmpObj._operater = Convert.ToInt32(dr["operater"].ToString());
                }
                if (dr.Table.Columns.Contains("create_time") && !(dr["create_time"] is DBNull))
                {
                    tmpObj._create_time = dr["create_time"].ToString();
                }
                if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull))
                {
                    tmpObj._lastmodified = dr["lastmodified"].ToString();
                }
            }
        }

        protected override void CmdPrepare(SqlCommand oraCmd)
        {
            ProjectDetail_base tmpObj = (ProjectDetail_base)modelObj;
            // Only standard operations are handled here; a flag with no case leaves _strSql as it
            // was before this call.
            switch (_op_flag)
            {
                case (int)ImpOperTypes.insert:
                    // ID, DR, CREATE_TIME and LASTMODIFIED are not listed, so their values on
                    // insert come from the database side.
                    _strSql = "INSERT INTO dbo." + " T_PROJECTDETAIL" + "(PK_PROJDETAIL,PD_PROJECT,PD_YEAR,PD_MONTH,PD_PLANTARGET,PD_FINISHEDTARGET,PD_PERCENT,PD_STATUS,PD_SCORE,PD_MEM,OPERATER) VALUES(@PK_PROJDETAIL,@PD_PROJECT,@PD_YEAR,@PD_MONTH,@PD_PLANTARGET,@PD_FINISHEDTARGET,@PD_PERCENT,@PD_STATUS,@PD_SCORE,@PD_MEM,@OPERATER)";
                    break;
                case (int)ImpOperTypes.update:
                    // LASTMODIFIED takes the server clock on every update. The row is matched on
                    // ID, not on PK_PROJDETAIL, which is rewritten along with the rest.
                    _strSql = "UPDATE dbo." + "T_PROJECTDETAIL" + " SET PK_PROJDETAIL = @PK_PROJDETAIL,PD_PROJECT = @PD_PROJECT,PD_YEAR = @PD_YEAR,PD_MONTH = @PD_MONTH,PD_PLANTARGET = @PD_PLANTARGET,PD_FINISHEDTARGET = @PD_FINISHEDTARGET,PD_PERCENT = @PD_PERCENT,PD_STATUS = @PD_STATUS,PD_SCORE = @PD_SCORE,PD_MEM = @PD_MEM,OPERATER = @OPERATER,LASTMODIFIED = getdate() " + " WHERE ID = @ID";
                    break;
                case (int)ImpOperTypes.delete:
                    // This is a physical delete, unlike the DR = 1 filter that the reads apply.
                    _strSql = "delete from dbo." + "T_PROJECTDETAIL" + " " + " WHERE ID = @ID";
                    break;
                case (int)ImpOperTypes.getOneRow:
                    _strSql = "SELECT * FROM dbo." + "T_PROJECTDETAIL" + " " + " WHERE ID = @ID";
                    break;
                case (int)ImpOperTypes.getPagedRows:
                    _strSql = "SELECT * FROM dbo." + "T_PROJECTDETAIL" + " " + " WHERE DR =1 ";
                    // When rownumEnd > 0, the query switches to a window over active rows ordered
                    // by ID descending; for @START 11 and @END 20 it returns the 11th to 20th
                    // newest rows. Otherwise every active row comes back.
                    if (rownumEnd > 0)
                    {
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo." + "T_PROJECTDETAIL" + " WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    }
                    // This is appended in both branches, so the result always carries a second
                    // table with the total count of active rows.
                    _strSql += ";SELECT COUNT(*) FROM " + "T_PROJECTDETAIL" + " " + " WHERE DR =1";
                    break;
                case (int)ImpOperTypes.getAllRows:
                    _strSql = "SELECT * FROM dbo." + "T_PROJECTDETAIL" + " " + "  WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM " + "T_PROJECTDETAIL" + " " + " WHERE DR =1";
                    break;
                case (int)ImpOperTypes.getLastId:
                    _strSql = "SELECT MAX(ID)  FROM dbo." + "T_PROJECTDETAIL" + " " + "  WHERE DR =1";
                    break;
                case (int)ImpOperTypes.getRecordsCount:
                    _strSql = "SELECT COUNT(*) FROM " + "T_PROJECTDETAIL" + " " + " WHERE DR =1";
                    break;
            }
            oraCmd.CommandText = _strSql;
            // fillParameters adds parameters by the same _op_flag, so it must stay in step with
            // the text just set.
            fillParameters(oraCmd, tmpObj);
        }

        private void fillParameters(SqlCommand oraCmd, ProjectDetail_base tmpObj)
        {
            switch (_op_flag)
            {
                case (int)ImpOperTypes.delete:
                case (int)ImpOperTypes.getOneRow:
                    // delete and getOneRow both bind @ID from the model's ID.
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case (int)ImpOperTypes.getLastId:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case (int)ImpOperTypes.getPagedRows:
                    // This must test the same rownumEnd condition as CmdPrepare, so @START and
                    // @END are added only when the windowed SQL uses them.
                    if (rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    }
                    break;
                case (int)ImpOperTypes.getAllRows:
                case (int)ImpOperTypes.getRecordsCount:
                    break;
                case (int)ImpOperTypes.update:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
            }
            // insert and update bind every data column, and update also got @ID in the switch
            // above. Each value passes through VerifyDbnull before binding.
            if (_op_flag == (int)ImpOperTypes.update || _op_flag == (int)ImpOperTypes.insert)
            {
                oraCmd.Parameters.AddWithValue("@PK_PROJDETAIL", VerifyDbnull(tmpObj._pk_projDetail));
                oraCmd.Parameters.AddWithValue("@PD_PROJECT", VerifyDbnull(tmpObj._pd_project));
                oraCmd.Parameters.AddWithValue("@PD_YEAR", VerifyDbnull(tmpObj._pd_year));
                oraCmd.Parameters.AddWithValue("@PD_MONTH", VerifyDbnull(tmpObj._pd_month));
                oraCmd.Parameters.AddWithValue("@PD_PLANTARGET", VerifyDbnull(tmpObj._pd_planTarget));
                oraCmd.Parameters.AddWithValue("@PD_FINISHEDTARGET", VerifyDbnull(tmpObj._pd_finishedTarget));
                oraCmd.Parameters.AddWithValue("@PD_PERCENT", VerifyDbnull(tmpObj._pd_percent));
                oraCmd.Parameters.AddWithValue("@PD_STATUS", VerifyDbnull(tmpObj._pd_status));
                oraCmd.Parameters.AddWithValue("@PD_SCORE", VerifyDbnull(tmpObj._pd_score));
                oraCmd.Parameters.AddWithValue("@PD_MEM", VerifyDbnull(tmpObj._pd_mem));
                oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
            }
        }
        protected override enumDbInstance instance
        {
            get
            {
                // Names the WMS database instance for this handler.
                return enumDbInstance.WMS;
            }
        }
    }
}
