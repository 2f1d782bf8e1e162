/*
 * Builds the SQL for employee operations, chosen by the operation flag after base preparation. The
 * cases cover paging, lookups by department, name, account and password, account existence and
 * token, training and department joins, and online accounts. Values come from the model's
 * `CmdParameters`, except the name lookup, which reads `_em_name`.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using ZalviRo.Utils;
namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    internal class Employee_Imp : Employee_base_Imp
    {
         protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            // Flags not handled below keep the command the base preparation produced.
            base.CmdPrepare(sqlCmd);
            var tmpObj = modelObj as Employee;
            
            switch (_cust_op_flag)
            {
                case 99:
                    // `CmdParameters[0]` is appended as raw text after `DR = 1`, so it must be
                    // empty or start with a clause like `AND`.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM T_EMPLOYEE  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    // The count uses the same filter text, so the reader gets the page first and
                    // then the matching total.
                    _strSql += ";SELECT COUNT(*) FROM T_EMPLOYEE  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    break;
                case 100:
                    _strSql = "SELECT * FROM v_deptEmp WHERE DE_DEPT = @DEPT";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@DEPT", tmpObj.CmdParameters[0]);
                    break;
                case 110:
                    // This returns at most 100 rows, and the name comes from the `_em_name` field
                    // rather than `CmdParameters`.
                    _strSql = "SELECT TOP 100 * FROM T_EMPLOYEE WHERE EM_NAME = @NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", tmpObj._em_name);
                    break;
                case 200:
                    // `CmdParameters[1]` is compared directly with `EM_PASSWD`, so a row comes
                    // back only when account, password and `DR=1` all match.
                    _strSql = "SELECT * FROM T_EMPLOYEE WHERE EM_ACCOUNT = @ACCOUNT AND DR=1 AND EM_PASSWD=@PASSWD";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@ACCOUNT", tmpObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@PASSWD", tmpObj.CmdParameters[1]);
                    break;
                case 201:
                    // This returns one row holding 1 per matching account, so the caller can test
                    // existence by whether any row comes back.
                    _strSql = "SELECT 1 FROM T_EMPLOYEE WHERE EM_ACCOUNT = @ACCOUNT AND DR=1  ";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@ACCOUNT", tmpObj.CmdParameters[0]);
                    break;
                case 210:
                    _strSql = "SELECT * FROM T_EMPLOYEE WHERE token =@token AND DR=1";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@token", tmpObj.CmdParameters[0]);
                    break;
                case 300:
                    // This joins training details to lessons for the employee id in
                    // `CmdParameters[0]`, keeping only rows where both sides have `DR=1`.
                    _strSql = "SELECT * FROM T_TRAININGDETAIL TR INNER JOIN T_LESSON LE ON TR.TRAIN_LESSON = LE.ID  WHERE TRAIN_STUDENT = @EMP AND TR.DR=1 AND LE.DR=1";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@EMP", tmpObj.CmdParameters[0]);
                    break;
                case 400:
                    // This lists the departments linked to the employee, again keeping only rows
                    // where both tables have `DR=1`.
                    _strSql = "SELECT * FROM T_DEPTEMP DE INNER JOIN T_DEPARTMENT DEPT ON DE.DE_DEPT = DEPT.ID  WHERE DE.DE_EMPLOYEE = @EMP AND DE.DR=1 AND DEPT.DR=1";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@EMP", tmpObj.CmdParameters[0]);
                    break;
                case 500:
                    // This takes no parameters and returns the account of every employee with
                    // `EM_ISONLINE=1` and `DR=1`.
                    _strSql = "SELECT EM_ACCOUNT  FROM T_EMPLOYEE WHERE EM_ISONLINE=1 AND  DR=1";
                    sqlCmd.CommandText = _strSql;
                    break;
                default:
                    break;
            }
        }
    }
}
