/*
 * Maps the stock-shortage table to WmsStockLack_base: datarowToModel copies a result row into the
 * model's fields, and CmdPrepare picks the SQL for the standard operation code in _op_flag, after
 * which fillParameters binds the values that SQL needs from the same model. The two switches must
 * stay in step: a code whose SQL references @ parameters needs a matching case in fillParameters.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
     [Serializable()]
    class WmsStockLack_base_Imp : BaseModel_Imp
    {
        /// <summary>
        /// Copies a column only when the row has it and its value is not DBNull, so a missing or
        /// null column leaves the field as it was; a null row changes nothing.
        /// </summary>
        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            if (dr != null)
            {
                WmsStockLack_base o_Obj = (WmsStockLack_base)obj;
                if (dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull))
                {
                    // Values go through ToString before Convert, so a number beyond int range
                    // throws OverflowException and non-numeric text throws FormatException.
                    o_Obj.ID = Convert.ToInt32(dr["id"].ToString());
                }
                if (dr.Table.Columns.Contains("goodsId") && !(dr["goodsId"] is DBNull))
                {
                    o_Obj._goodsId = dr["goodsId"].ToString();
                }
                if (dr.Table.Columns.Contains("skuId") && !(dr["skuId"] is DBNull))
                {
                    o_Obj._skuId = Convert.ToInt32(dr["skuId"].ToString());
                }
                if (dr.Table.Columns.Contains("skuCode") && !(dr["skuCode"] is DBNull))
                {
                    o_Obj._skuCode = dr["skuCode"].ToString();
                }
                if (dr.Table.Columns.Contains("batch") && !(dr["batch"] is DBNull))
                {
                    o_Obj._batch = dr["batch"].ToString();
                }
                if (dr.Table.Columns.Contains("productDate") && !(dr["productDate"] is DBNull))
                {
                    // Dates are kept as the row's text, not parsed.
                    o_Obj._productDate = dr["productDate"].ToString();
                }
                if (dr.Table.Columns.Contains("validDate") && !(dr["validDate"] is DBNull))
                {
                    o_Obj._validDate = dr["validDate"].ToString();
                }
                if (dr.Table.Columns.Contains("count") && !(dr["count"] is DBNull))
                {
                    o_Obj._count = Convert.ToDecimal(dr["count"].ToString());
                }
                if (dr.Table.Columns.Contains("lackCount") && !(dr["lackCount"] is DBNull))
                {
                    o_Obj._lackCount = Convert.ToDecimal(dr["lackCount"].ToString());
                }
                if (dr.Table.Columns.Contains("type") && !(dr["type"] is DBNull))
                {
                    o_Obj._type = Convert.ToInt32(dr["type"].ToString());
                }
                if (dr.Table.Columns.Contains("description") && !(dr["description"] is DBNull))
                {
                    o_Obj._description = dr["description"].ToString();
                }
                if (dr.Table.Columns.Contains("orderNo") && !(dr["orderNo"] is DBNull))
                {
                    o_Obj._orderNo = dr["orderNo"].ToString();
                }
                if (dr.Table.Columns.Contains("pickOrderNo") && !(dr["pickOrderNo"] is DBNull))
                {
                    o_Obj._pickOrderNo = dr["pickOrderNo"].ToString();
                }
                if (dr.Table.Columns.Contains("whType") && !(dr["whType"] is DBNull))
                {
                    o_Obj._whType = Convert.ToInt32(dr["whType"].ToString());
                }
                if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull))
                {
                    o_Obj._operater = Convert.ToInt32(dr["operater"].ToString());
                }
                if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull))
                {
                    o_Obj._lastmodified = dr["lastmodified"].ToString();
                }
                if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is DBNull))
                {
                    o_Obj._createtime = dr["createtime"].ToString();
                }
                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull))
                {
                    // Convert.ToBoolean parses the text, which is True or False for a bit column.
                    o_Obj._dr = Convert.ToBoolean(dr["dr"].ToString());
                }
            }
        }


        /// <summary>
        /// Unlike the custom-code implementations, this switches on _op_flag and does not call
        /// base.CmdPrepare; the SQL text is set first, then fillParameters binds values for the
        /// same code.
        /// </summary>
        protected override void CmdPrepare(System.Data.SqlClient.SqlCommand oraCmd)
        {
            WmsStockLack_base o_Obj = (WmsStockLack_base)this.modelObj;
            switch (this._op_flag)
            {
                case 1:
                    // ID, LASTMODIFIED, CREATETIME and DR are left out of the column list, so
                    // their values come from the table definition.
                    this._strSql = "INSERT INTO dbo. T_WMSSTOCKLACK(GOODSID,SKUID,SKUCODE,BATCH,PRODUCTDATE,VALIDDATE,COUNT,LACKCOUNT,TYPE,DESCRIPTION,ORDERNO,PICKORDERNO,WHTYPE,OPERATER) VALUES(@GOODSID,@SKUID,@SKUCODE,@BATCH,@PRODUCTDATE,@VALIDDATE,@COUNT,@LACKCOUNT,@TYPE,@DESCRIPTION,@ORDERNO,@PICKORDERNO,@WHTYPE,@OPERATER)";
                    break;
                case 2:
                    // Rewrites every listed column from the model and stamps LASTMODIFIED with the
                    // server time; CREATETIME and DR are not touched.
                    this._strSql = "UPDATE dbo.T_WMSSTOCKLACK SET GOODSID = @GOODSID,SKUID = @SKUID,SKUCODE = @SKUCODE,BATCH = @BATCH,PRODUCTDATE = @PRODUCTDATE,VALIDDATE = @VALIDDATE,COUNT = @COUNT,LACKCOUNT = @LACKCOUNT,TYPE = @TYPE,DESCRIPTION = @DESCRIPTION,ORDERNO = @ORDERNO,PICKORDERNO = @PICKORDERNO,WHTYPE = @WHTYPE,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;
                case 3:
                    // Removes the row outright; the listing queries filter on DR = 1, but this
                    // does not change DR.
                    this._strSql = "delete from dbo.T_WMSSTOCKLACK  WHERE ID = @ID";
                    break;
                case 4:
                    this._strSql = "SELECT * FROM dbo.T_WMSSTOCKLACK  WHERE ID = @ID";
                    break;
                case 5:
                    this._strSql = "SELECT * FROM dbo.T_WMSSTOCKLACK  WHERE DR =1 ";
                    // Paging applies only when rownumEnd is positive: start 1 and end 20 give the
                    // twenty highest IDs, while 0 returns every DR = 1 row.
                    if (this.rownumEnd > 0)
                    {
                        this._strSql =
                            "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSSTOCKLACK WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    }
                    // The second result set is always the full DR = 1 count, not the size of the
                    // page.
                    this._strSql += ";SELECT COUNT(*) FROM T_WMSSTOCKLACK  WHERE DR =1";
                    break;
                case 7://临时方法
                    this._strSql = "SELECT * FROM dbo.T_WMSSTOCKLACK   WHERE DR =1";
                    // Same listing as code 5 without paging, followed by the count.
                    this._strSql += ";SELECT COUNT(*) FROM T_WMSSTOCKLACK  WHERE DR =1";
                    break;
                case 8://GetMaxId
                    // Yields NULL when no row has DR = 1.
                    this._strSql = "SELECT MAX(ID)  FROM dbo.T_WMSSTOCKLACK   WHERE DR =1";
                    break;
                case 9:
                    this._strSql = "SELECT COUNT(*) FROM T_WMSSTOCKLACK  WHERE DR =1";
                    break;
            }

            oraCmd.CommandText = this._strSql;
            fillParameters(oraCmd, o_Obj);
        }
        /// <summary>
        /// Binds the parameters that the SQL for the current _op_flag references; a code with no
        /// case here, such as 9, gets none.
        /// </summary>
        private void fillParameters(System.Data.SqlClient.SqlCommand oraCmd, WmsStockLack_base tmpObj)
        {

            switch (this._op_flag)
            {
                case 3:
                case 4:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case 8:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case 5://查询
                    if (this.rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", this._rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", this._rownumEnd);
                    }
                    break;
                case 0://查询所有
                case 7://查询所有
                    break;
                case 2:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    // Update needs @ID plus every column value, so it adds @ID and jumps to the
                    // insert case for the rest.
                    goto case 1;
                case 1:
                    // Each field passes through VerifyDbnull before binding; the names here must
                    // match those in the INSERT and UPDATE texts.
                    oraCmd.Parameters.AddWithValue("@GOODSID", VerifyDbnull(tmpObj._goodsId));
                    oraCmd.Parameters.AddWithValue("@SKUID", VerifyDbnull(tmpObj._skuId));
                    oraCmd.Parameters.AddWithValue("@SKUCODE", VerifyDbnull(tmpObj._skuCode));
                    oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch));
                    oraCmd.Parameters.AddWithValue("@PRODUCTDATE", VerifyDbnull(tmpObj._productDate));
                    oraCmd.Parameters.AddWithValue("@VALIDDATE", VerifyDbnull(tmpObj._validDate));
                    oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count));
                    oraCmd.Parameters.AddWithValue("@LACKCOUNT", VerifyDbnull(tmpObj._lackCount));
                    oraCmd.Parameters.AddWithValue("@TYPE", VerifyDbnull(tmpObj._type));
                    oraCmd.Parameters.AddWithValue("@DESCRIPTION", VerifyDbnull(tmpObj._description));
                    oraCmd.Parameters.AddWithValue("@ORDERNO", VerifyDbnull(tmpObj._orderNo));
                    oraCmd.Parameters.AddWithValue("@PICKORDERNO", VerifyDbnull(tmpObj._pickOrderNo));
                    oraCmd.Parameters.AddWithValue("@WHTYPE", VerifyDbnull(tmpObj._whType));
                    oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
                    break;
            }
        }
        /// <summary>
        /// Reports enumDbInstance.WMS as the database this implementation works against.
        /// </summary>
        protected override ZalviRo.Utils.enumDbInstance instance
        {
            get
            {
                return enumDbInstance.WMS;
            }
        }
    }
}
