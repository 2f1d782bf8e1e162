/*
 * Maps rows of the T_PUBLICNEWS table to and from PublicNews_base objects for the shared base
 * model class. datarowToModel fills the object from a fetched DataRow, and CmdPrepare picks a
 * statement from the inherited _op_flag, then has fillParameters bind values from modelObj. The
 * two switches share flag values, so the flag, modelObj and paging bounds must be set before
 * CmdPrepare runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using ZalviRo.Utils;
namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// Data access for table 'T_PUBLICNEWS'.
    /// </summary>
    [Serializable]
    internal class PublicNews_base_Imp : ZalviRo.Data.BaseObject.BaseModel_Imp
    {

        #region Private methods

        protected override void Assem_Model(SqlDataReader reader, ZalviRo.Data.BaseObject.BaseModel obj)
        {
        }
        /// <summary>
        /// A column is copied only if the table has it and the value is not DBNull, so narrower
        /// query results leave other fields untouched. Values pass through ToString, so obj must be
        /// a PublicNews_base and numeric or boolean text must parse, or Convert throws.
        /// </summary>
        protected override void datarowToModel(DataRow dr, ZalviRo.Data.BaseObject.BaseModel obj)
        {
            if (dr != null)
            {
                var eo = obj as PublicNews_base;
                if (dr.Table.Columns.Contains("id") && !(dr["id"] is System.DBNull))
                {
                    eo.ID = Convert.ToInt32(dr["id"].ToString());
                }
                if (dr.Table.Columns.Contains("news_title") && !(dr["news_title"] is System.DBNull))
                {
                    eo._news_title = dr["news_title"].ToString();
                }
                if (dr.Table.Columns.Contains("news_content") && !(dr["news_content"] is System.DBNull))
                {
                    eo._news_content = dr["news_content"].ToString();
                }
                if (dr.Table.Columns.Contains("news_alert") && !(dr["news_alert"] is System.DBNull))
                {
                    // Parses the bit column's "True" or "False" text.
                    eo._news_alert = Convert.ToBoolean(dr["news_alert"].ToString());
                }
                if (dr.Table.Columns.Contains("news_authority") && !(dr["news_authority"] is System.DBNull))
                {
                    // The authority value must be whole decimal text within the Int32 range.
                    eo._news_authority = Convert.ToInt32(dr["news_authority"].ToString());
                }
                if (dr.Table.Columns.Contains("news_startdate") && !(dr["news_startdate"] is System.DBNull))
                {
                    // Start and end dates are stored as text in the current culture's format, not
                    // as DateTime.
                    eo._news_startdate = dr["news_startdate"].ToString();
                }
                if (dr.Table.Columns.Contains("news_endDate") && !(dr["news_endDate"] is System.DBNull))
                {
                    eo._news_endDate = dr["news_endDate"].ToString();
                }
                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is System.DBNull))
                {
                    eo._dr = Convert.ToBoolean(dr["dr"].ToString());
                }
                if (dr.Table.Columns.Contains("create_time") && !(dr["create_time"] is System.DBNull))
                {
                    eo._create_time = dr["create_time"].ToString();
                }
                if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is System.DBNull))
                {
                    eo._lastmodified = dr["lastmodified"].ToString();
                }
            }
        }
        /// <summary>
        /// Flags: 1 insert, 2 update by ID, 3 delete by ID, 4 fetch by ID, 5 and 7 DR = 1 rows plus
        /// their count, 8 highest such ID, 9 count. Other flags keep the previous _strSql.
        /// </summary>
        protected override void CmdPrepare(SqlCommand oraCmd)
        {
            PublicNews_base tmpObj = modelObj as PublicNews_base;
            switch (_op_flag)
            {
                case 1:
                    // Only the six news columns are inserted; ID, DR and the timestamps are not
                    // taken from the object.
                    _strSql = "INSERT INTO dbo. T_PUBLICNEWS(NEWS_TITLE,NEWS_CONTENT,NEWS_ALERT,NEWS_AUTHORITY,NEWS_STARTDATE,NEWS_ENDDATE) VALUES(@NEWS_TITLE,@NEWS_CONTENT,@NEWS_ALERT,@NEWS_AUTHORITY,@NEWS_STARTDATE,@NEWS_ENDDATE)";
                    break;
                case 2:
                    // LASTMODIFIED is stamped by the server, while DR and CREATE_TIME are left as
                    // they were.
                    _strSql = "UPDATE dbo.T_PUBLICNEWS SET NEWS_TITLE = @NEWS_TITLE,NEWS_CONTENT = @NEWS_CONTENT,NEWS_ALERT = @NEWS_ALERT,NEWS_AUTHORITY = @NEWS_AUTHORITY,NEWS_STARTDATE = @NEWS_STARTDATE,NEWS_ENDDATE = @NEWS_ENDDATE,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;
                case 3:
                    _strSql = "delete from dbo.T_PUBLICNEWS  WHERE ID = @ID";
                    break;
                case 4:
                    _strSql = "SELECT * FROM dbo.T_PUBLICNEWS  WHERE ID = @ID";
                    break;
                case 5:
                    _strSql = "SELECT * FROM dbo.T_PUBLICNEWS  WHERE DR =1 ";
                    // With a positive end bound, rows are numbered newest ID first and only
                    // numbers start through end are returned; for example 1 and 5 give the five
                    // highest IDs.
                    if (rownumEnd > 0)
                    {
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_PUBLICNEWS WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    }
                    // The appended count covers every DR = 1 row, not just the page, so a caller
                    // can size its pager.
                    _strSql += ";SELECT COUNT(*) FROM T_PUBLICNEWS  WHERE DR =1";
                    break;
                case 7:
                    _strSql = "SELECT * FROM dbo.T_PUBLICNEWS   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_PUBLICNEWS  WHERE DR =1";
                    break;
                case 8:
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_PUBLICNEWS   WHERE DR =1";
                    break;
                case 9:
                    _strSql = "SELECT COUNT(*) FROM T_PUBLICNEWS  WHERE DR =1";
                    break;
            }

            oraCmd.CommandText = _strSql;
            fillParameters(oraCmd, tmpObj);
        }

        /// <summary>
        /// Binds parameters for the statement CmdPrepare picked; placeholder names there and here
        /// must stay in step.
        /// </summary>
        private void fillParameters(SqlCommand oraCmd, PublicNews_base tmpObj)
        {
            switch (_op_flag)
            {
                case 3:
                case 4:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case 8:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case 5:
                    if (rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", this._rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", this._rownumEnd);
                    }
                    break;
                case 0:
                case 7:
                    break;
                case 2:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    // Update binds @ID, then reuses the insert branch for the column values.
                    goto case 1;
                case 1:
                    oraCmd.Parameters.AddWithValue("@NEWS_TITLE", VerifyDbnull(tmpObj._news_title));
                    oraCmd.Parameters.AddWithValue("@NEWS_CONTENT", VerifyDbnull(tmpObj._news_content));
                    // AddWithValue infers the SQL type from each value's runtime type.
                    oraCmd.Parameters.AddWithValue("@NEWS_ALERT", VerifyDbnull(tmpObj._news_alert));
                    oraCmd.Parameters.AddWithValue("@NEWS_AUTHORITY", VerifyDbnull(tmpObj._news_authority));
                    oraCmd.Parameters.AddWithValue("@NEWS_STARTDATE", VerifyDbnull(tmpObj._news_startdate));
                    oraCmd.Parameters.AddWithValue("@NEWS_ENDDATE", VerifyDbnull(tmpObj._news_endDate));
                    break;
                default:
                    break;
            }

        }


        #endregion
        /// <summary>
        /// All statements of this class run against the WMS database instance.
        /// </summary>
        protected override enumDbInstance instance
        {
            get
            {
                return enumDbInstance.WMS;
            }
        }
    }//end of class
}//end of namespace
