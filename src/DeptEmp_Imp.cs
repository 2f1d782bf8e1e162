/*
 * Maps T_DEPTEMP rows to DeptEmp_base objects and builds the SqlCommand for each standard data
 * operation. CmdPrepare picks the SQL text by _op_flag and hands the same command to
 * fillParameters, which adds the parameters that text names, so the two switches must change
 * together. datarowToModel copies a loaded row back into the object's fields. DeptEmp_Imp runs the
 * standard preparation first. For a custom _cust_op_flag it then replaces CommandText with its own
 * query or soft delete.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// 实现类DeptEmp_Imp。
    /// </summary>
    [Serializable]
    internal class DeptEmp_base_Imp : BaseModel_Imp
    {

        /// <summary>
        /// Does nothing, so a load through this reader path leaves every field of obj unchanged.
        /// </summary>
        protected override void Assem_Model(System.Data.SqlClient.SqlDataReader reader, BaseModel obj)
        {
        }

        /// <summary>
        /// Copies a column into its field only when the row's table has that column and the value
        /// is not DBNull, so a partial SELECT or a NULL leaves the field at its earlier value.
        /// Column lookup ignores case, so the upper-case names from SELECT * still match. Numbers
        /// pass through their text: 7 becomes "7", then 7. Text that is not an integer throws
        /// FormatException.
        /// </summary>
        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            // A null row is ignored and the object is left as it was.
            if (dr != null)
            {
                // The cast throws InvalidCastException when obj is not a DeptEmp_base.
                DeptEmp_base tmpObj = (DeptEmp_base)obj;

                if (dr.Table.Columns.Contains("id") && dr["id"] != DBNull.Value)
                {
                    tmpObj.ID = System.Convert.ToInt32(dr["id"].ToString());
                }
                if (dr.Table.Columns.Contains("de_dept") && dr["de_dept"] != DBNull.Value)
                {
                    tmpObj._de_dept = System.Convert.ToInt32(dr["de_dept"].ToString());
                }

                if (dr.Table.Columns.Contains("de_employee") && dr["de_employee"] != DBNull.Value)
                {
                    tmpObj._de_employee = System.Convert.ToInt32(dr["de_employee"].ToString());
                }

                if (dr.Table.Columns.Contains("de_title") && dr["de_title"] != DBNull.Value)
                {
                    tmpObj._de_title = dr["de_title"].ToString();
                }

                if (dr.Table.Columns.Contains("operater") && dr["operater"] != DBNull.Value)
                {
                    tmpObj._operater = System.Convert.ToInt32(dr["operater"].ToString());
                }

                if (dr.Table.Columns.Contains("dr") && dr["dr"] != DBNull.Value)
                {
                    // A bit column arrives as bool, whose text "True" or "False" Convert.ToBoolean
                    // parses back; text such as "1" would throw.
                    tmpObj._dr = System.Convert.ToBoolean(dr["dr"].ToString());
                }

                if (dr.Table.Columns.Contains("create_time") && dr["create_time"] != DBNull.Value)
                {
                    // Timestamps are kept as text in the current culture's format, not as
                    // DateTime.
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
            DeptEmp_base tmpObj = (DeptEmp_base)modelObj; ;

            // When _op_flag matches no case, _strSql keeps the text it held before, and that text
            // is still assigned below.
            switch (_op_flag)
            {
                case enumOP_FLAG.INSERT:
                    // Only the four business columns are written; ID, DR and the timestamps are
                    // not set by this statement.
                    _strSql = "INSERT INTO dbo. T_DEPTEMP(DE_DEPT,DE_EMPLOYEE,DE_TITLE,OPERATER) VALUES(@DE_DEPT,@DE_EMPLOYEE,@DE_TITLE,@OPERATER)";
                    break;

                case enumOP_FLAG.UPDATE:
                    // LASTMODIFIED takes the database server's clock through getdate(), not a
                    // value from the client.
                    _strSql = "UPDATE dbo.T_DEPTEMP SET DE_DEPT = @DE_DEPT,DE_EMPLOYEE = @DE_EMPLOYEE,DE_TITLE = @DE_TITLE,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;

                case enumOP_FLAG.DELETE:
                    // Removes the row outright, unlike the DR = 1 filter that the list queries
                    // use.
                    _strSql = "delete from dbo.T_DEPTEMP  WHERE ID = @ID";
                    break;

                case enumOP_FLAG.GETBYKEY:
                    // No DR filter here, so a row whose DR is 0 is still found by its key.
                    _strSql = "SELECT * FROM dbo.T_DEPTEMP  WHERE ID = @ID";
                    break;

                case enumOP_FLAG.FIND:
                    _strSql = "SELECT * FROM dbo.T_DEPTEMP  WHERE DR =1 ";
                    // Paging numbers active rows newest ID first. For example, start 11 and end 20
                    // return the 11th to 20th newest rows.
                    if (rownumEnd > 0)
                    {
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_DEPTEMP WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    }
                    // A second result set carries the total active count, the same for every page,
                    // so a caller can work out page numbers.
                    _strSql += ";SELECT COUNT(*) FROM T_DEPTEMP  WHERE DR =1";
                    break;

                case enumOP_FLAG.FIND_ALL:
                    _strSql = "SELECT * FROM dbo.T_DEPTEMP   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_DEPTEMP  WHERE DR =1";
                    break;

                case enumOP_FLAG.GET_MAX:
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_DEPTEMP   WHERE DR =1";
                    break;

                case enumOP_FLAG.GETROWCOUNT:
                    _strSql = "SELECT COUNT(*) FROM T_DEPTEMP  WHERE DR =1";
                    break;
            }


            oraCmd.CommandText = _strSql;
            // The text is already set, so the parameters added next follow the same _op_flag as
            // the SQL.
            fillParameters(oraCmd, tmpObj);
        }


        private void fillParameters(SqlCommand oraCmd, DeptEmp_base tmpObj)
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
                    // This is the same check CmdPrepare used, so @START and @END exist exactly
                    // when the paged text refers to them.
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

            oraCmd.Parameters.AddWithValue("@DE_DEPT", VerifyDbnull(tmpObj._de_dept));
            oraCmd.Parameters.AddWithValue("@DE_EMPLOYEE", VerifyDbnull(tmpObj._de_employee));
            oraCmd.Parameters.AddWithValue("@DE_TITLE", VerifyDbnull(tmpObj._de_title));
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
    /// 实现类DeptEmp_Imp。
    /// </summary>
    [Serializable]
    internal class DeptEmp_Imp : DeptEmp_base_Imp
    {
        /// <summary>
        /// Base preparation runs first. When _cust_op_flag names one of the cases below, this
        /// method overwrites CommandText and adds its own parameters to the same command.
        /// </summary>
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            DeptEmp tmpObj = (DeptEmp)modelObj; ;
            switch (_cust_op_flag)
            {
                case enumCUST_OP_FLAG.CUST_OP_FLAG_99:
                    // CmdParameters[0] is appended as SQL text after "WHERE DR = 1 ", so it must
                    // begin with a connector, e.g. "AND DE_DEPT = 3". The same fragment goes into
                    // the count, so the total matches the filter.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM T_DEPTEMP  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    // sortNo is defined in the inner query so that the outer WHERE can filter on
                    // it; a column alias cannot be used in the WHERE of the query that defines it.
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM T_DEPTEMP  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    break;
                case enumCUST_OP_FLAG.CUST_OP_FLAG_100:
                    // Soft-deletes every active link of one employee by clearing DR; rows already
                    // at 0 are not touched.
                    _strSql = "UPDATE T_DEPTEMP SET DR=0 WHERE DE_EMPLOYEE=@EMPID AND DR=1";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@EMPID", tmpObj.CmdParameters[0]);
                    break;
                case enumCUST_OP_FLAG.CUST_OP_FLAG_200:
                    // Same soft delete, keyed by department instead of employee.
                    _strSql = "UPDATE T_DEPTEMP SET DR=0 WHERE DE_DEPT=@DEPID AND DR=1";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@DEPID", tmpObj.CmdParameters[0]);
                    break;
                case enumCUST_OP_FLAG.CUST_OP_FLAG_300:
                    // Reads the v_deptEmp view unfiltered, with no parameters.
                    _strSql = "SELECT * FROM  v_deptEmp";
                    sqlCmd.CommandText = _strSql;
                    break;
            }
        }

    }
}
