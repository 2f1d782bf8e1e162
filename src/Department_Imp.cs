/*
 * Builds the SQL for Department's custom operations. CmdPrepare first lets the base class prepare
 * the command and casts the owning model to Department. It then picks a statement by _cust_op_flag
 * and binds its parameters from the model's fields or from CmdParameters. A flag with no case
 * leaves the command as the base set it.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// 这是一个可以由自动化工具生成的模板
    /// 类名：Department_Imp。
	/// 说明：实体类imp，自定义抽象类，抽象详细和基本数据操作，子类实现
    /// 
    /// 自定义字段说明
    /// 无别的字段说明修改就好， 其他关键字replace（暂时不支持如'WP_DATE'的完全匹配）
    /// </summary>
    [Serializable]
    internal class Department_Imp : Department_base_Imp
    {

        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            Department tmpObj = (Department )modelObj;
            switch (_cust_op_flag)
            {
                case 99:
                    // Paging works like this: the inner query numbers active departments
                    // newest-first by ID, with CmdParameters[0] appended as-is after WHERE DR = 1,
                    // so it must be empty or a further condition such as AND .... The outer query
                    // keeps rows whose sortNo falls between @START and @END inclusive; for
                    // example, 11 and 20 return the second page of ten. The COUNT(*) statement
                    // repeats the same filter, so the result holds the page and the total as two
                    // tables.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM T_DEPARTMENT  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM T_DEPARTMENT  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    break;
                case 100:
                    _strSql = "SELECT * FROM T_DEPARTMENT WHERE DEP_NAME = @DEPNAME";

                    sqlCmd.CommandText = _strSql;

                    sqlCmd.Parameters.AddWithValue("@DEPNAME", tmpObj._dep_name);
                    break;
                case 200:
                    // Changes DEP_DESC on every row whose DEP_NAME matches, not only on this
                    // record's id.
                    _strSql = "UPDATE T_DEPARTMENT  SET  DEP_DESC = @DESCRIPTION WHERE DEP_NAME = @DEPNAME";

                    sqlCmd.CommandText = _strSql;

                    sqlCmd.Parameters.AddWithValue("@DEPNAME", tmpObj._dep_name);
                    sqlCmd.Parameters.AddWithValue("@DESCRIPTION", tmpObj.dep_desc);
                    break;
                case 300:
                    _strSql = "SELECT * FROM T_DEPARTMENT WHERE DR= @DR";

                    sqlCmd.CommandText = _strSql;

                    // Binds the model's own _dr, so the query returns the departments whose DR
                    // equals this object's flag.
                    sqlCmd.Parameters.AddWithValue("@DR", tmpObj._dr);
                    break;
                case 400:
                    // Lists the employees linked to this department's ID through T_DEPTEMP. It
                    // keeps only rows where the link, the employee and the department are all
                    // active.
                    _strSql = "SELECT emp.* " +
                              "FROM T_DEPTEMP DE " +
                              "INNER JOIN T_EMPLOYEE EMP ON DE.DE_EMPLOYEE = EMP.ID " +
                              "INNER JOIN T_DEPARTMENT DEPT ON DE.DE_DEPT= DEPT.ID " +
                              " WHERE DE.DE_DEPT = @DEPT AND DE.DR=1 AND EMP.DR=1 AND DEPT.DR=1";

                    sqlCmd.CommandText = _strSql;

                    sqlCmd.Parameters.AddWithValue("@DEPT", tmpObj.ID);
                    break;
                case 500:
                    // The LEFT JOIN keeps active departments that have no active manager; their
                    // employee columns come back null.
                    _strSql = "SELECT * " +
                              "FROM T_DEPARTMENT DEPT " +
                              "LEFT JOIN T_EMPLOYEE EMP ON DEPT.DEP_MANAGER  = EMP.ID   " +
                              " and EMP.DR=1 " +
                              " WHERE  DEPT.DR=1";

                    sqlCmd.CommandText = _strSql;

                    break;
                case 600:
                    // Because the manager filter sits in the INNER JOIN condition, only active
                    // departments managed by CmdParameters[0] are returned, and only while that
                    // manager is active.
                    _strSql = "SELECT * " +
                              "FROM T_DEPARTMENT DEPT " +
                              "INNER JOIN T_EMPLOYEE EMP ON DEPT.DEP_MANAGER  = EMP.ID  " +
                              " AND DEPT.DEP_MANAGER=@MANAGER " +
                              " and EMP.DR=1 " +
                              " WHERE  DEPT.DR=1";

                    sqlCmd.Parameters.AddWithValue("@MANAGER", tmpObj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;

                    break;
                case 700:
                    _strSql =
                        "SELECT * FROM T_DEPARTMENT t WHERE DR=1 and DEP_TYPE=@DEPTYPE";
                    _strSql += " and exists(select 1 from T_DEPARTMENT where svradress =@svrAddress ";
                    _strSql += " and id = t.dep_mastdept)";
                    // The command runs this statement. It returns departments of type
                    // CmdParameters[1] whose master department (dep_mastdept) has svradress equal
                    // to CmdParameters[0], and it has no DR condition.
                    _strSql =
                        " SELECT * FROM [t_Department] t where 1=1  and dep_type=@DEPTYPE  and exists(select 1 from T_DEPARTMENT where svradress =@svrAddress and id = t.dep_mastdept)";

                    sqlCmd.Parameters.AddWithValue("@svrAddress", tmpObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@DEPTYPE", tmpObj.CmdParameters[1]);
                    sqlCmd.CommandText = _strSql;

                    break;
            }

        }
    }
}
