/*
 * Adds custom lesson queries, chosen by _cust_op_flag, on top of the command the base class
 * already prepared. The cases are a filtered, paged lesson search that also returns its total
 * count, lessons by category, the enrolled employees with their departments, and marking a
 * lesson's enrolment rows as removed.
 */
using System;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    class Lesson_Imp : Lesson_base_Imp
    {
        protected override void CmdPrepare(System.Data.SqlClient.SqlCommand sqlCmd)
        {
            // The base preparation runs first. A matching custom case below then replaces its
            // CommandText, while any parameters the base already added stay on sqlCmd.
            base.CmdPrepare(sqlCmd);

            Lesson tmpObj = (Lesson)modelObj;
            switch (_cust_op_flag)
            {
                case (int)DBOP.Search:
                    // CmdParameters[0] is spliced in as raw SQL after DR = 1, in both the page
                    // query and the count query, so both see the same filter. With _rownumStart 11
                    // and _rownumEnd 20, the first result set holds the 11th to 20th lessons by
                    // descending ID.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM T_LESSON  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM T_LESSON  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    break;
                case (int)DBOP.Custom1:
                    _strSql = "SELECT * FROM T_LESSON WHERE LE_CATEGORY = @CAT AND DR=1";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@CAT", tmpObj.CmdParameters[0]);
                    break;
                case (int)DBOP.Custom2: // 根据课程ID查询学员...
                    _strSql = "SELECT * FROM  T_TRAININGDETAIL TR INNER JOIN T_EMPLOYEE EMP ON TR.TRAIN_STUDENT=EMP.ID INNER JOIN T_DEPARTMENT DEPT ON DEPT.ID = EMP.EM_DEPT WHERE TR.TRAIN_LESSON = @LESSON AND TR.DR=1 AND EMP.DR=1 AND DEPT.DR=1";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@LESSON", tmpObj.CmdParameters[0]);
                    break;
                case (int)DBOP.Custom3: // 根据课程ID删除学员...
                    // Sets DR to 0 rather than deleting, and Custom2 above reads only TR.DR = 1
                    // rows.
                    _strSql = "UPDATE T_TRAININGDETAIL SET DR=0 WHERE TRAIN_LESSON=@LESSON";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@LESSON", tmpObj.CmdParameters[0]);
                    break;
            }
        }

    }
}
