/*
 * Adds custom operations to the generated role–employee commands. The base CmdPrepare runs first.
 * Then, for a recognised _cust_op_flag, this code replaces the command text and adds any extra
 * parameters. A code with no case here keeps the base command unchanged.
 */
using System;
using System.Data.SqlClient;


using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;


namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    internal class RoleEmp_Imp : RoleEmp_base_Imp
    {

        #region --自动增加custom方法的SqlCommand相应--
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            RoleEmp modelData = (RoleEmp)modelObj;
            switch (_cust_op_flag)
            {

                // This is a paged listing. The text in slot 0 of CmdParameters is appended to both
                // WHERE clauses, so the page and the count use the same filter. Rows are numbered
                // newest first by ID, and the inclusive sortNo range @START..@END is kept; for
                // example, start 1 and end 10 return the ten highest IDs.
                case 99:
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM T_ROLEEMP  WHERE DR = 1 " + modelData.CmdParameters[0].ToString();
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM T_ROLEEMP  WHERE DR = 1 " + modelData.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    break;
                // Although the code is the query code, this runs an UPDATE. It sets DR to 0 on
                // every active link whose role equals slot 0.
                case (int)OpType.CustQuery:
                    _strSql = "UPDATE T_ROLEEMP SET DR=0 WHERE RE_ROLE=@ROLE AND DR=1 ";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@ROLE", modelData.CmdParameters[0]);
                    break;

                case (int)OpType.CustQuery + 100:
                    _strSql = " delete from t_ProjectApproveList";
                    sqlCmd.CommandText = _strSql;
                    break;

                case (int)OpType.CustQuery + 200:
                    _strSql = "delete from t_projectDetail ";
                    sqlCmd.CommandText = _strSql;
                    break;

                case (int)OpType.CustQuery + 300:
                    _strSql = "delete from t_project  ";
                    sqlCmd.CommandText = _strSql;
                    break;
                case (int)OpType.CustQuery + 400:
                    _strSql = "delete from   t_publicnews  ";
                    sqlCmd.CommandText = _strSql;
                    break;
                case (int)OpType.CustQuery + 500:
                    _strSql = "delete from   t_publicnews  ";
                    sqlCmd.CommandText = _strSql;
                    break;
            }
        }
        #endregion
    }
}
