/*
 * Maps the pick table to and from WmsOutPick_base. datarowToModel copies each column that is
 * present and non-null into the model's fields. CmdPrepare picks SQL by _op_flag: 1 insert, 2
 * update, 3 delete, 4 select by id, 5 paged or full list plus count, 7 list plus count, 8 max id,
 * 9 count. fillParameters then binds the values that statement needs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    #region Model
    [Serializable]
    internal class WmsOutPick_base_Imp : BaseModel_Imp
    {
        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            // A null row is ignored. A missing column or DBNull leaves that field at its current
            // value, so partial rows are accepted.
            if (dr != null)
            {
                WmsOutPick_base tmpObj = (WmsOutPick_base)obj;

                if (dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull))
                {
                    // Values are converted through their string form, so an id read as the text
                    // "12" or as the int 12 both give 12.
                    tmpObj.ID = Convert.ToInt32(dr["id"].ToString());
                }

                if (dr.Table.Columns.Contains("outRequest") && !(dr["outRequest"] is DBNull))
                {
                    tmpObj._outRequest = dr["outRequest"].ToString();
                }

                if (dr.Table.Columns.Contains("outPickRequest") && !(dr["outPickRequest"] is DBNull))
                {
                    tmpObj._outPickRequest = dr["outPickRequest"].ToString();
                }

                if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull))
                {
                    tmpObj._operater = Convert.ToInt32(dr["operater"].ToString());
                }

                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull))
                {
                    // Convert.ToBoolean on the string form accepts "True" or "False" in any case,
                    // which is what a bool value prints as; text such as "1" throws
                    // FormatException.
                    tmpObj._dr = Convert.ToBoolean(dr["dr"].ToString());
                }

                if (dr.Table.Columns.Contains("create_time") && !(dr["create_time"] is DBNull))
                {
                    // Dates are kept as their ToString text, so the format follows the current
                    // culture.
                    tmpObj._create_time = dr["create_time"].ToString();
                }

                if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull))
                {
                    tmpObj._lastmodified = dr["lastmodified"].ToString();
                }

            }
        }

        protected override void CmdPrepare(SqlCommand oraCmd)
        {
            WmsOutPick_base tmpObj = (WmsOutPick_base)modelObj;
            switch (_op_flag)
            {
                case 1:

                    // Insert supplies only the three data columns; id, dr and the timestamps are
                    // not set here.
                    _strSql = "INSERT INTO dbo. T_WMSOUTPICK(OUTREQUEST,OUTPICKREQUEST,OPERATER) VALUES(@OUTREQUEST,@OUTPICKREQUEST,@OPERATER)";

                    break;
                case 2:

                    // Update also sets LASTMODIFIED with the server's getdate().
                    _strSql = "UPDATE dbo.T_WMSOUTPICK SET OUTREQUEST = @OUTREQUEST,OUTPICKREQUEST = @OUTPICKREQUEST,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;
                case 3:
                    // Removes the row outright rather than clearing DR.
                    _strSql = "delete from dbo.T_WMSOUTPICK  WHERE ID = @ID";
                    break;
                case 4:
                    _strSql = "SELECT * FROM dbo.T_WMSOUTPICK  WHERE ID = @ID";
                    break;
                case 5:
                    _strSql = "SELECT * FROM dbo.T_WMSOUTPICK  WHERE DR =1 ";
                    // Without rownumEnd > 0 the whole DR = 1 list is returned. With it, rows are
                    // numbered newest ID first and filtered to @START through @END. In both cases
                    // a second result set carries the total count.
                    if (rownumEnd > 0)
                    {
                        
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSOUTPICK WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                        
                    }
                    _strSql += ";SELECT COUNT(*) FROM T_WMSOUTPICK  WHERE DR =1";
                    break;
                case 7:
                    _strSql = "SELECT * FROM dbo.T_WMSOUTPICK   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_WMSOUTPICK  WHERE DR =1";
                    break;
                case 8:
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_WMSOUTPICK   WHERE DR =1";
                    break;
                case 9:
                    _strSql = "SELECT COUNT(*) FROM T_WMSOUTPICK  WHERE DR =1";
                    break;
            }
            // The text is assigned once here, then fillParameters adds values for the same
            // _op_flag, so the two switches must stay in step.
            oraCmd.CommandText = _strSql;
            fillParameters(oraCmd, tmpObj);

        }
        private void fillParameters(SqlCommand oraCmd, WmsOutPick_base tmpObj)
        {

            // Parameter names must match the SQL above: 3 and 4 need @ID, 5 needs @START and @END
            // only when paging, and 2 needs @ID plus the data values.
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

                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    }
                    break;
                case 0:
                case 7://应用系统自己解决问题
                    break;
                case 2:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
            }
            // Insert and update share the three data parameters, and each value is passed through
            // VerifyDbnull before binding.
            if (_op_flag == 2 || _op_flag == 1)
            {
                oraCmd.Parameters.AddWithValue("@OUTREQUEST", VerifyDbnull(tmpObj._outRequest));
                oraCmd.Parameters.AddWithValue("@OUTPICKREQUEST", VerifyDbnull(tmpObj._outPickRequest));
                oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
            }
        }

        /// <summary>
        /// Reports enumDbInstance.WMS as this implementation's database instance.
        /// </summary>
        protected override ZalviRo.Utils.enumDbInstance instance
        {
            get { return ZalviRo.Utils.enumDbInstance.WMS; }
        }
    } 
    #endregion


}
