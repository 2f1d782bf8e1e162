/*
 * Maps rows of the T_WORKPLANDETAIL table to and from WorkplanDetail_base objects for the shared
 * base model class. datarowToModel fills an object from a fetched DataRow; CmdPrepare chooses a
 * statement from the inherited _op_flag and passes modelObj to fillParameters, which binds its
 * values. Both switches use the same flag values, so the flag, modelObj and paging bounds must be
 * set before CmdPrepare is called.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using ZalviRo.Utils;
namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// Data access for table 'T_WORKPLANDETAIL'.
    /// </summary>
    [Serializable]
    internal class WorkplanDetail_base_Imp : ZalviRo.Data.BaseObject.BaseModel_Imp
    {

        #region Private methods

        protected override void Assem_Model(SqlDataReader reader, ZalviRo.Data.BaseObject.BaseModel obj)
        {
        }
        /// <summary>
        /// Only columns present in the row's table and not DBNull are copied, so a partial result
        /// leaves other fields as they were. obj must be a WorkplanDetail_base, and numeric text
        /// must parse as whole Int32 values or Convert throws.
        /// </summary>
        protected override void datarowToModel(DataRow dr, ZalviRo.Data.BaseObject.BaseModel obj)
        {
            if (dr != null)
            {
                // A different model type makes eo null, and the first matched column then throws
                // NullReferenceException.
                var eo = obj as WorkplanDetail_base;
                if (dr.Table.Columns.Contains("id") && !(dr["id"] is System.DBNull))
                {
                    eo.ID = Convert.ToInt32(dr["id"].ToString());
                }
                if (dr.Table.Columns.Contains("wpd_workplan") && !(dr["wpd_workplan"] is System.DBNull))
                {
                    // The parent work plan's ID arrives as text and is parsed back to an integer.
                    eo._wpd_workplan = Convert.ToInt32(dr["wpd_workplan"].ToString());
                }
                if (dr.Table.Columns.Contains("wpd_number") && !(dr["wpd_number"] is System.DBNull))
                {
                    eo._wpd_number = Convert.ToInt32(dr["wpd_number"].ToString());
                }
                if (dr.Table.Columns.Contains("wpd_content") && !(dr["wpd_content"] is System.DBNull))
                {
                    eo._wpd_content = dr["wpd_content"].ToString();
                }
                if (dr.Table.Columns.Contains("wpd_mem") && !(dr["wpd_mem"] is System.DBNull))
                {
                    // Text columns are copied as their ToString value.
                    eo._wpd_mem = dr["wpd_mem"].ToString();
                }
                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is System.DBNull))
                {
                    eo._dr = Convert.ToBoolean(dr["dr"].ToString());
                }
                if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is System.DBNull))
                {
                    eo._operater = Convert.ToInt32(dr["operater"].ToString());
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
        /// Flags: 1 insert, 2 update by ID, 3 delete by ID, 4 fetch by ID, 5 and 7 DR = 1 rows
        /// followed by their count, 8 highest such ID, 9 count. Any other flag keeps the previous
        /// _strSql.
        /// </summary>
        protected override void CmdPrepare(SqlCommand oraCmd)
        {
            WorkplanDetail_base tmpObj = modelObj as WorkplanDetail_base;
            switch (_op_flag)
            {
                case 1:
                    // ID, DR and the timestamps are left out, so their values are not taken from
                    // the object.
                    _strSql = "INSERT INTO dbo. T_WORKPLANDETAIL(WPD_WORKPLAN,WPD_NUMBER,WPD_CONTENT,WPD_MEM,OPERATER) VALUES(@WPD_WORKPLAN,@WPD_NUMBER,@WPD_CONTENT,@WPD_MEM,@OPERATER)";
                    break;
                case 2:
                    // LASTMODIFIED is stamped with the server's getdate() on each update.
                    _strSql = "UPDATE dbo.T_WORKPLANDETAIL SET WPD_WORKPLAN = @WPD_WORKPLAN,WPD_NUMBER = @WPD_NUMBER,WPD_CONTENT = @WPD_CONTENT,WPD_MEM = @WPD_MEM,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;
                case 3:
                    // The row is deleted outright, not flagged through DR.
                    _strSql = "delete from dbo.T_WORKPLANDETAIL  WHERE ID = @ID";
                    break;
                case 4:
                    _strSql = "SELECT * FROM dbo.T_WORKPLANDETAIL  WHERE ID = @ID";
                    break;
                case 5:
                    _strSql = "SELECT * FROM dbo.T_WORKPLANDETAIL  WHERE DR =1 ";
                    // A positive end bound turns on paging: start 21 and end 30 return rows 21
                    // through 30 by ID descending, the third page of ten.
                    if (rownumEnd > 0)
                    {
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WORKPLANDETAIL WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    }
                    // The count is a separate result set over all DR = 1 rows, regardless of the
                    // page.
                    _strSql += ";SELECT COUNT(*) FROM T_WORKPLANDETAIL  WHERE DR =1";
                    break;
                case 7:
                    _strSql = "SELECT * FROM dbo.T_WORKPLANDETAIL   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_WORKPLANDETAIL  WHERE DR =1";
                    break;
                case 8:
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_WORKPLANDETAIL   WHERE DR =1";
                    break;
                case 9:
                    _strSql = "SELECT COUNT(*) FROM T_WORKPLANDETAIL  WHERE DR =1";
                    break;
            }

            oraCmd.CommandText = _strSql;
            fillParameters(oraCmd, tmpObj);
        }

        /// <summary>
        /// Binds values for the statement CmdPrepare chose; names here must match its placeholders.
        /// </summary>
        private void fillParameters(SqlCommand oraCmd, WorkplanDetail_base tmpObj)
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
                    // Update adds @ID, then falls into the insert branch so both share one column
                    // list.
                    goto case 1;
                case 1:
                    // AddWithValue infers each SQL type from the value's runtime type.
                    oraCmd.Parameters.AddWithValue("@WPD_WORKPLAN", VerifyDbnull(tmpObj._wpd_workplan));
                    oraCmd.Parameters.AddWithValue("@WPD_NUMBER", VerifyDbnull(tmpObj._wpd_number));
                    oraCmd.Parameters.AddWithValue("@WPD_CONTENT", VerifyDbnull(tmpObj._wpd_content));
                    oraCmd.Parameters.AddWithValue("@WPD_MEM", VerifyDbnull(tmpObj._wpd_mem));
                    oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
                    break;
                default:
                    break;
            }

        }


        #endregion
        /// <summary>
        /// Every statement here targets the WMS database instance.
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
