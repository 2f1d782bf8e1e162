/*
 * Builds the SQL text and parameters for the custom operations of the Authority model. After the
 * base preparation runs, the switch on _cust_op_flag picks one statement against T_AUTHORITY and
 * binds values taken from the Authority object held in modelObj. Callers choose a case by its flag
 * number and place any extra input in CmdParameters before the command runs. A flag that matches
 * no case keeps whatever the base preparation set.
 */
using System;
using System.Data.SqlClient;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    class Authority_Imp : Authority_base_Imp
    {
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            // The base call runs first, and any case below then replaces CommandText with its own
            // statement.
            base.CmdPrepare(sqlCmd);
            Authority tmpObj=(Authority)this.modelObj;
            switch (_cust_op_flag)
            {
                case 99:
                    // Case 99 pages over live rows. CmdParameters[0] is appended as-is after WHERE
                    // DR = 1, so it must be empty or a fragment that continues the WHERE clause,
                    // such as one starting with AND.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM T_AUTHORITY  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    // Only rows whose sortNo lies from @START to @END inclusive come back, newest
                    // ID first. For example, 11 and 20 return the second page of ten.
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    // A second statement counts the rows under the same filter, so the result
                    // holds two tables: the page and its total.
                    _strSql += ";SELECT COUNT(*) FROM T_AUTHORITY  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    break;
                case 100:               /*按名称查询权限*/
                    _strSql = @"SELECT * FROM T_AUTHORITY WHERE AUTH_NAME = @AUNAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@AUNAME", tmpObj._auth_name);
                    break;
                case 200:               /*更新权限描述*/
                    _strSql = @"UPDATE T_AUTHORITY  SET  AUTH_DESC = @DESCRIPTION WHERE AUTH_NAME = @AUTHNAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@AUTHNAME", tmpObj._auth_name);
                    sqlCmd.Parameters.AddWithValue("@DESCRIPTION", tmpObj._auth_desc);
                    break; 
                case 300:               //权限显示查询
                    _strSql = "SELECT * FROM T_AUTHORITY WHERE DR= @DR";
                    sqlCmd.CommandText = _strSql;
                    // Case 300 filters on the object's own _dr value, while cases 400 to 600 take
                    // DR from CmdParameters[0].
                    sqlCmd.Parameters.AddWithValue("@DR", tmpObj._dr);
                    break;
                case 400://除系统权限外的所有权限
                    _strSql = "SELECT * FROM T_AUTHORITY WHERE DR= @DR AND AUTH_PUBLIC=0 ";
                    sqlCmd.CommandText = _strSql;
                    // Rows with AUTH_PUBLIC set to a value other than 0 are left out of this list.
                    sqlCmd.Parameters.AddWithValue("@DR", tmpObj.CmdParameters[0]);
                    break;
                case 500://公共资料权限
                    _strSql = "SELECT * FROM T_AUTHORITY WHERE DR= @DR AND  auth_publicInfomation=1";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@DR", tmpObj.CmdParameters[0]);
                    break;
                case 600://下级权限
                    // Rows come back in auth_order rather than by ID.
                    _strSql = "SELECT * FROM T_AUTHORITY WHERE DR= @DR AND  auth_uplevel =0 order by auth_order";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@DR", tmpObj.CmdParameters[0]);
                    break;
               
            }
        }
    }
}
