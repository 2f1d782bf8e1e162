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
                case 100:
                    this._strSql = "SELECT  * FROM t_ProjectDetail WHERE pd_project=@ID";
                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@ID", tmpModelobj.CmdParameters[0]);
                    break;
                case 200:
                    this._strSql = "SELECT  * FROM t_Filesmgr WHERE File_ProjectDetail=@ID and dr=1";
                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@ID", tmpModelobj.ID);
                    break;          
            }
            
        }
    }
}
