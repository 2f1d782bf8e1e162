/*
 * Moves records between dbo.T_WMSSTOCKPANDIANADJUST and WmsStockPandianAdjust_base: datarowToModel
 * copies a DataRow's columns into the model's internal fields, while CmdPrepare picks the SQL for
 * the inherited _op_flag and fillParameters binds the values that statement names. The operation
 * code and the paging bounds come from the BaseModel_Imp base, so they need to be set before
 * CmdPrepare. Read and count statements keep only rows with DR = 1; delete removes the row, and
 * update also stamps LASTMODIFIED.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;

using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    internal class WmsStockPandianAdjust_base_Imp : BaseModel_Imp
    {
        /// <summary>
        /// A null row does nothing; each column is read only if the table has it and the value is
        /// not DBNull, so missing columns keep the model's earlier values.
        /// </summary>
        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            if (dr != null)
            {
                WmsStockPandianAdjust_base tmp = (WmsStockPandianAdjust_base)obj;
                // Integer columns are parsed from their text with Convert.ToInt32, so text that is
                // not an integer throws a FormatException.
                if (dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull))
                {
                    tmp.ID = Convert.ToInt32(dr["id"].ToString());
                }
                if (dr.Table.Columns.Contains("orderNo") && !(dr["orderNo"] is DBNull))
                {
                    tmp._orderNo = dr["orderNo"].ToString();
                }

                if (dr.Table.Columns.Contains("locationId") && !(dr["locationId"] is DBNull))
                {
                    tmp._locationId = dr["locationId"].ToString();
                }

                if (dr.Table.Columns.Contains("skuId") && !(dr["skuId"] is DBNull))
                {
                    tmp._skuId = Convert.ToInt32(dr["skuId"].ToString());
                }

                if (dr.Table.Columns.Contains("skuCode") && !(dr["skuCode"] is DBNull))
                {
                    tmp._skuCode = dr["skuCode"].ToString();
                }

                if (dr.Table.Columns.Contains("goodsId") && !(dr["goodsId"] is DBNull))
                {
                    tmp._goodsId = dr["goodsId"].ToString();
                }

                if (dr.Table.Columns.Contains("batch") && !(dr["batch"] is DBNull))
                {
                    tmp._batch = dr["batch"].ToString();
                }

                // Both dates are kept as the text the column value prints, not as DateTime, and
                // that text is what gets bound back on insert or update.
                if (dr.Table.Columns.Contains("productDate") && !(dr["productDate"] is DBNull))
                {
                    tmp._productDate = dr["productDate"].ToString();
                }

                if (dr.Table.Columns.Contains("validDate") && !(dr["validDate"] is DBNull))
                {
                    tmp._validDate = dr["validDate"].ToString();
                }

                if (dr.Table.Columns.Contains("count") && !(dr["count"] is DBNull))
                {
                    // count is the only decimal: its ToString() text is parsed back with
                    // Convert.ToDecimal, so 12.50 stays 12.50.
                    tmp._count = Convert.ToDecimal(dr["count"].ToString());
                }

                if (dr.Table.Columns.Contains("data") && !(dr["data"] is DBNull))
                {
                    tmp._data = Convert.ToInt32(dr["data"].ToString());
                }

                if (dr.Table.Columns.Contains("state") && !(dr["state"] is DBNull))
                {
                    tmp._state = Convert.ToInt32(dr["state"].ToString());
                }

                if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull))
                {
                    tmp._operater = Convert.ToInt32(dr["operater"].ToString());
                }
                if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull))
                {
                    tmp._lastmodified = dr["lastmodified"].ToString();
                }
                if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is DBNull))
                {
                    tmp._createtime = dr["createtime"].ToString();
                }

                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull))
                {
                    // Convert.ToBoolean of the text accepts only True or False, which a bit column
                    // prints.
                    tmp._dr = Convert.ToBoolean(dr["dr"].ToString());
                }
            }
        }

        protected override void CmdPrepare(SqlCommand oraCmd)
        {
            WmsStockPandianAdjust_base tmpObj = (WmsStockPandianAdjust_base)base.modelObj;

            switch (_op_flag)
            {
                // Insert lists the twelve data columns and leaves out ID, DR and the time columns.
                case 1:
                    _strSql = "INSERT INTO dbo. T_WMSSTOCKPANDIANADJUST(ORDERNO,LOCATIONID,SKUID,SKUCODE,GOODSID,BATCH,PRODUCTDATE,VALIDDATE,COUNT,DATA,STATE,OPERATER) VALUES(@ORDERNO,@LOCATIONID,@SKUID,@SKUCODE,@GOODSID,@BATCH,@PRODUCTDATE,@VALIDDATE,@COUNT,@DATA,@STATE,@OPERATER)";
                    break;
                case 2:
                    // Update rewrites all twelve columns for the row with @ID, so unchanged fields
                    // must still hold their loaded values; it also sets LASTMODIFIED with
                    // getdate().
                    _strSql = "UPDATE dbo.T_WMSSTOCKPANDIANADJUST SET ORDERNO = @ORDERNO,LOCATIONID = @LOCATIONID,SKUID = @SKUID,SKUCODE = @SKUCODE,GOODSID = @GOODSID,BATCH = @BATCH,PRODUCTDATE = @PRODUCTDATE,VALIDDATE = @VALIDDATE,COUNT = @COUNT,DATA = @DATA,STATE = @STATE,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;
                case 3:
                    // Hard delete by ID; DR is not touched.
                    _strSql = "delete from dbo.T_WMSSTOCKPANDIANADJUST  WHERE ID = @ID";
                    break;
                case 4:
                    _strSql = "SELECT * FROM dbo.T_WMSSTOCKPANDIANADJUST  WHERE ID = @ID";
                    break;
                case 5:
                    _strSql = "SELECT * FROM dbo.T_WMSSTOCKPANDIANADJUST  WHERE DR =1 ";
                    // Paging applies only when rownumEnd is above 0; rows are numbered by ID
                    // descending and BETWEEN is inclusive, so @START 21 and @END 40 return the
                    // second page of twenty.
                    if (rownumEnd > 0)
                    {
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSSTOCKPANDIANADJUST WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    }
                    // The COUNT statement follows either form, so callers receive the page or list
                    // first and the total of active rows as a second result.
                    _strSql = _strSql + ";SELECT COUNT(*) FROM T_WMSSTOCKPANDIANADJUST  WHERE DR =1";
                    break;
                case 7:
                    _strSql = "SELECT * FROM dbo.T_WMSSTOCKPANDIANADJUST   WHERE DR =1";
                    _strSql = _strSql + ";SELECT COUNT(*) FROM T_WMSSTOCKPANDIANADJUST  WHERE DR =1";
                    break;
                case 8:
                    // Code 8 returns the highest ID among active rows.
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_WMSSTOCKPANDIANADJUST   WHERE DR =1";
                    break;
                case 9:
                    _strSql = "SELECT COUNT(*) FROM T_WMSSTOCKPANDIANADJUST  WHERE DR =1";
                    break;
                // Unknown codes keep whatever _strSql held before, which is still assigned to
                // CommandText below.
                default:
                    break;
            }

            # region preparecmd
            // CommandText is set before parameters are added; both steps read the same _op_flag,
            // so the statement and its parameters match.
            oraCmd.CommandText = _strSql;
            fillParameters(oraCmd, tmpObj);
            #endregion

        }

        /// <summary>
        /// Each case binds the names its statement uses and returns; only update and insert go on
        /// to the column block.
        /// </summary>
        private void fillParameters(SqlCommand oraCmd, WmsStockPandianAdjust_base tmpObj)
        {
            switch (_op_flag)
            {
                case 3:
                case 4:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    return;

                case 8:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    return;

                case 5:
                    // Checks rownumEnd exactly as CmdPrepare did, so @START and @END are added
                    // only when the paged text contains them.
                    if (rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    }
                    return;
                case 0:
                case 7:
                    //不带参数查询和分页查询
                    return;

                // Update adds @ID and breaks so it reaches the shared column block; named
                // parameters make the order irrelevant.
                case 2:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
            }
            if (_op_flag == 2 || _op_flag == 1)
            {
                //插入或更新
                oraCmd.Parameters.AddWithValue("@ORDERNO", VerifyDbnull(tmpObj._orderNo));
                oraCmd.Parameters.AddWithValue("@LOCATIONID", VerifyDbnull(tmpObj._locationId));
                oraCmd.Parameters.AddWithValue("@SKUID", VerifyDbnull(tmpObj._skuId));
                oraCmd.Parameters.AddWithValue("@SKUCODE", VerifyDbnull(tmpObj._skuCode));
                oraCmd.Parameters.AddWithValue("@GOODSID", VerifyDbnull(tmpObj._goodsId));
                oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch));
                oraCmd.Parameters.AddWithValue("@PRODUCTDATE", VerifyDbnull(tmpObj._productDate));
                oraCmd.Parameters.AddWithValue("@VALIDDATE", VerifyDbnull(tmpObj._validDate));
                oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count));
                oraCmd.Parameters.AddWithValue("@DATA", VerifyDbnull(tmpObj._data));
                oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
                oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
            }
        }

        protected override enumDbInstance instance
        {
            get
            {
                return enumDbInstance.instance;
            }
        }
    }
}
