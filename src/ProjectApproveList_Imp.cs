/*
 * Supplies the SQL for ProjectApproveList's custom operations on t_ProjectApproveList, picked by
 * _cust_op_flag after the base class has prepared the command. It covers a paged listing and
 * approval lines looked up by pa_id or by employee.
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
    /// 类名：ProjectApproveList_Imp。
	/// 说明：实体类imp，自定义抽象类，抽象详细和基本数据操作，子类实现
    /// 
    /// 自定义字段说明
    /// 无别的字段说明修改就好， 其他关键字replace（暂时不支持如'WP_DATE'的完全匹配）
    /// </summary>
    [Serializable]
    internal class ProjectApproveList_Imp : ProjectApproveList_base_Imp
    {

        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            ProjectApproveList tmpObj = (ProjectApproveList)modelObj;
            switch (_cust_op_flag)
            {
                case 99:
                    // Numbers the active rows newest-first, with CmdParameters[0] appended as
                    // extra WHERE text. The outer query keeps sortNo from @START to @END
                    // inclusive; for example, 1 and 10 give the first ten rows. The COUNT(*)
                    // statement then adds the total as a second table.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_ProjectApproveList  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM t_ProjectApproveList  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    break;
                    //按照id查询数据操作
                case 100:
                    // Returns the active lines for one pa_id in creation order, together with the
                    // employee's name and the department name. The inner joins drop any line whose
                    // employee or department row is missing.
                    _strSql = "SELECT PA.*,EMP.EM_NAME,DEPT.DEP_NAME FROM t_ProjectApproveList PA " +
                              "INNER JOIN T_EMPLOYEE EMP ON PA.PA_EMP = EMP.ID " +
                              "INNER JOIN T_DEPARTMENT DEPT ON DEPT.ID = PA.PA_DEPT " +
                              " WHERE pa_id = @ID AND PA.DR=1 ORDER BY PA.CREATE_TIME " +
                              " ";

                    sqlCmd.CommandText = _strSql;

                    sqlCmd.Parameters.AddWithValue("@ID",tmpObj.CmdParameters[0]);
                    break;
                    
                case 200:
                    // Uses the same joins keyed on pa_emp, but SELECT * returns every column of
                    // all three tables. Column names such as ID and DR therefore appear more than
                    // once.
                    _strSql = "SELECT * FROM t_ProjectApproveList PA " +
                              "INNER JOIN T_EMPLOYEE EMP ON PA.PA_EMP = EMP.ID " +
                              "  INNER JOIN T_DEPARTMENT DEPT ON DEPT.ID = PA.PA_DEPT " +
                              " WHERE pa_emp = @ID AND PA.DR=1 ORDER BY PA.CREATE_TIME ";

                    sqlCmd.CommandText = _strSql;

                    sqlCmd.Parameters.AddWithValue("@ID",tmpObj.CmdParameters[0]);
                    break;

            }

        }

    }
}
