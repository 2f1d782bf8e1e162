/*
 * Supplies the SQL for ProjectDetail's custom operations. After base.CmdPrepare it reads the
 * model's slots or ID and rewrites the command for codes 99, 100 and 200; any other code keeps
 * what the base set.
 */
using System;
using System.Data.SqlClient;
using ZalviRo.Utils;
namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    class ProjectDetail_Imp : ProjectDetail_base_Imp
    {
        protected override void CmdPrepare(System.Data.SqlClient.SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            wms.Data.Model.ProjectDetail tmpModelobj = ((wms.Data.Model.ProjectDetail)(this.modelObj));
            switch (_cust_op_flag)
            {
                // Returns two result sets: DR = 1 rows numbered by descending ID within the
                // inclusive _rownumStart.._rownumEnd window, then the total. Slot 0 is appended as
                // raw SQL after "WHERE DR = 1 ".
                case 99:
                    this._strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_ProjectDetail  WHERE DR = 1 " + tmpModelobj.CmdParameters[0].ToString();
                    this._strSql = "SELECT * FROM (" + this._strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    this._strSql += ";SELECT COUNT(*) FROM t_ProjectDetail  WHERE DR = 1 " + tmpModelobj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    break;
                case 100:
                    this._strSql = "SELECT  * FROM t_ProjectDetail WHERE pd_project=@ID";
                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@ID", tmpModelobj.CmdParameters[0]);
                    break;
                case 200:
                    this._strSql = "SELECT  * FROM t_Filesmgr WHERE File_ProjectDetail=@ID and dr=1";
                    sqlCmd.CommandText = this._strSql;
                    // Uses the model's own ID, not a parameter slot, and only returns files with
                    // dr=1.
                    sqlCmd.Parameters.AddWithValue("@ID", tmpModelobj.ID);
                    break;          
            }
            
        }
    }
}
