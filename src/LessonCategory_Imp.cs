/*
 * Maps T_LESSONCATEGORY rows to LessonCategory_base objects and builds the SqlCommand for each
 * standard data operation. CmdPrepare picks the SQL text by _op_flag, and fillParameters then adds
 * exactly the parameters that text names, so a new case must be added to both switches.
 * datarowToModel copies a loaded row back into the fields. LessonCategory_Imp runs the standard
 * preparation first and, for a custom flag, swaps in a paged filtered list or a lookup of active
 * lessons in one category.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// 实现类LessonCategory_Imp。
    /// </summary>
    [Serializable]
    internal class LessonCategory_base_Imp : BaseModel_Imp
    {

        /// <summary>
        /// Empty, so a load through this reader path leaves every field of obj unchanged.
        /// </summary>
        protected override void Assem_Model(System.Data.SqlClient.SqlDataReader reader, BaseModel obj)
        {
        }

        /// <summary>
        /// Fills fields column by column; a column missing from the row's table or holding DBNull
        /// leaves its field untouched. lc_uplevel is converted through its text, e.g. 4 becomes
        /// "4", then 4. A value outside the Int32 range throws OverflowException.
        /// </summary>
        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            if (dr != null)
            {
                LessonCategory_base tmpObj = (LessonCategory_base)obj;

                if (dr.Table.Columns.Contains("id") && dr["id"] != DBNull.Value)
                {
                    tmpObj.ID = System.Convert.ToInt32(dr["id"].ToString());
                }
                if (dr.Table.Columns.Contains("lc_uplevel") && dr["lc_uplevel"] != DBNull.Value)
                {
                    tmpObj._lc_uplevel = System.Convert.ToInt32(dr["lc_uplevel"].ToString());
                }

                if (dr.Table.Columns.Contains("lc_name") && dr["lc_name"] != DBNull.Value)
                {
                    tmpObj._lc_name = dr["lc_name"].ToString();
                }

                if (dr.Table.Columns.Contains("lc_desc") && dr["lc_desc"] != DBNull.Value)
                {
                    tmpObj._lc_desc = dr["lc_desc"].ToString();
                }

                if (dr.Table.Columns.Contains("dr") && dr["dr"] != DBNull.Value)
                {
                    // Expects the bool text of a bit column, "True" or "False".
                    tmpObj._dr = System.Convert.ToBoolean(dr["dr"].ToString());
                }

                if (dr.Table.Columns.Contains("operater") && dr["operater"] != DBNull.Value)
                {
                    tmpObj._operater = System.Convert.ToInt32(dr["operater"].ToString());
                }

                if (dr.Table.Columns.Contains("create_time") && dr["create_time"] != DBNull.Value)
                {
                    // Timestamps are stored as culture-formatted strings.
                    tmpObj._create_time = dr["create_time"].ToString();
                }

                if (dr.Table.Columns.Contains("lastmodified") && dr["lastmodified"] != DBNull.Value)
                {
                    tmpObj._lastmodified = dr["lastmodified"].ToString();
                }

            }
        }

        /// <summary>
        /// 生成Command对象
        /// </summary>
        /// <param name="oraCmd"></param>
        protected override void CmdPrepare(SqlCommand oraCmd)
        {
            LessonCategory_base tmpObj = (LessonCategory_base)modelObj; ;

            // An unmatched flag leaves _strSql holding its previous text, which is still assigned
            // below.
            switch (_op_flag)
            {
                case enumOP_FLAG.INSERT:
                    // Writes only the parent, name, description and operator; other columns are
                    // not set here.
                    _strSql = "INSERT INTO dbo. T_LESSONCATEGORY(LC_UPLEVEL,LC_NAME,LC_DESC,OPERATER) VALUES(@LC_UPLEVEL,@LC_NAME,@LC_DESC,@OPERATER)";
                    break;

                case enumOP_FLAG.UPDATE:
                    // getdate() stamps LASTMODIFIED on the server at update time.
                    _strSql = "UPDATE dbo.T_LESSONCATEGORY SET LC_UPLEVEL = @LC_UPLEVEL,LC_NAME = @LC_NAME,LC_DESC = @LC_DESC,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;

                case enumOP_FLAG.DELETE:
                    // Deletes the row itself rather than clearing DR.
                    _strSql = "delete from dbo.T_LESSONCATEGORY  WHERE ID = @ID";
                    break;

                case enumOP_FLAG.GETBYKEY:
                    // Finds the row by key whatever its DR value.
                    _strSql = "SELECT * FROM dbo.T_LESSONCATEGORY  WHERE ID = @ID";
                    break;

                case enumOP_FLAG.FIND:
                    _strSql = "SELECT * FROM dbo.T_LESSONCATEGORY  WHERE DR =1 ";
                    // An end row of 0 or less returns every active row. A positive end pages by ID
                    // descending: start 1 and end 10 give the ten highest active IDs.
                    if (rownumEnd > 0)
                    {
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_LESSONCATEGORY WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    }
                    // Both branches append the full active count as a second result set.
                    _strSql += ";SELECT COUNT(*) FROM T_LESSONCATEGORY  WHERE DR =1";
                    break;

                case enumOP_FLAG.FIND_ALL:
                    _strSql = "SELECT * FROM dbo.T_LESSONCATEGORY   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_LESSONCATEGORY  WHERE DR =1";
                    break;

                case enumOP_FLAG.GET_MAX:
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_LESSONCATEGORY   WHERE DR =1";
                    break;

                case enumOP_FLAG.GETROWCOUNT:
                    _strSql = "SELECT COUNT(*) FROM T_LESSONCATEGORY  WHERE DR =1";
                    break;
            }


            oraCmd.CommandText = _strSql;
            // The text is already in place, so fillParameters adds only the values that text
            // references.
            fillParameters(oraCmd, tmpObj);
        }


        private void fillParameters(SqlCommand oraCmd, LessonCategory_base tmpObj)
        {

            switch (_op_flag)
            {
                case enumOP_FLAG.DELETE:
                case enumOP_FLAG.GETBYKEY:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    return;
                case enumOP_FLAG.GET_MAX:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    return;
                case enumOP_FLAG.FIND:
                    // Matches the paging check in CmdPrepare, so @START and @END line up with the
                    // text.
                    if (rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    }
                    return;
                case enumOP_FLAG.FIND_ALL:
                case enumOP_FLAG.GETROWCOUNT:
                    return;
            }

            // business data

            if (_op_flag == enumOP_FLAG.UPDATE)
            {
                oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
            }

            if (_op_flag != enumOP_FLAG.UPDATE && _op_flag != enumOP_FLAG.INSERT)
                return;

            oraCmd.Parameters.AddWithValue("@LC_UPLEVEL", VerifyDbnull(tmpObj._lc_uplevel));
            oraCmd.Parameters.AddWithValue("@LC_NAME", VerifyDbnull(tmpObj._lc_name));
            oraCmd.Parameters.AddWithValue("@LC_DESC", VerifyDbnull(tmpObj._lc_desc));
            oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
        }

        /// <summary>
        /// 获取instance
        /// </summary>
        protected override enumDbInstance instance
        {
            get { return enumDbInstance.SLIS; }
        }


    }


    /// <summary>
    /// 实现类LessonCategory_Imp。
    /// </summary>
    [Serializable]
    internal class LessonCategory_Imp : LessonCategory_base_Imp
    {
        /// <summary>
        /// Standard preparation runs first. A custom flag then replaces CommandText and adds its
        /// parameters to the same command.
        /// </summary>
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            LessonCategory tmpObj = (LessonCategory)modelObj; ;
            switch (_cust_op_flag)
            {
                case enumCUST_OP_FLAG.CUST_OP_FLAG_99:
                    // The filter fragment from CmdParameters[0] is appended as SQL text, so it has
                    // to start with a connector, e.g. "AND LC_UPLEVEL = 2". It is repeated in the
                    // count below.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM T_LESSONCATEGORY  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    // The outer query pages on the sortNo computed inside and returns the page by
                    // ID descending.
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM T_LESSONCATEGORY  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    break;
                case enumCUST_OP_FLAG.CUST_OP_FLAG_100:
                    // Queries T_LESSON, not this table: it returns active lessons whose
                    // LE_CATEGORY equals the category id in CmdParameters[0].
                    _strSql = "SELECT * FROM T_LESSON WHERE LE_CATEGORY = @CAT AND DR=1";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@CAT", tmpObj.CmdParameters[0]);
                    break;
            }
        }

    }
}
