/*
 * Builds the SQL for setup commands chosen by a custom operation code: one case sets DR from 1 to
 * 0 on the T_ROLEEMP rows of a given role, and several others clear entire tables with unfiltered
 * deletes.
 */
using System;
using System.Linq;
using ZalviRo.Data.BaseObject;
using System.Data.SqlClient;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    class Setup_Imp : BaseModel_Imp
    {

        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            Setup tmpObj = (Setup)modelObj;
            // Each matching case replaces the command text that the base call set. A code with no
            // case leaves the command exactly as the base call built it.
            switch (_cust_op_flag)
            {
                case 100:
                    _strSql = "UPDATE T_ROLEEMP SET DR=0 WHERE RE_ROLE=@ROLE AND DR=1 ";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@ROLE", tmpObj.CmdParameters[0]);
                    return;
                case 200://初始化项目审批权限
                    _strSql = " delete from t_ProjectApproveList";
                    sqlCmd.CommandText = _strSql;
                    return;
                case 300:
                    _strSql = "delete from t_projectDetail ";
                    sqlCmd.CommandText = _strSql;
                    return;
                case 400:
                    _strSql = "delete from t_project  ";
                    sqlCmd.CommandText = _strSql;
                    return;
                case 500://初始化
                    _strSql = "delete from   t_publicnews  ";
                    sqlCmd.CommandText = _strSql;
                    return;
                case 600://SQL
                    _strSql = tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    return;
            }
        }
    }
}
