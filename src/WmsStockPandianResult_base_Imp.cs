/*
 * Provides the standard SQL for T_WMSSTOCKPANDIANRESULT on the wmsCenter database and maps result
 * rows back to the model. CmdPrepare picks a statement by _op_flag and sets CommandText, then
 * fillParameters binds values for that same flag. The two switches must stay in step, so that
 * every @name in a statement gets a matching AddWithValue. datarowToModel copies each column that
 * is present and not DBNull into the model's internal fields.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ZalviRo.Data.BaseObject;
namespace ZalviRo.wms.Data.Model
{
    using ZalviRo.Utils;
    
    
    [Serializable]
    class WmsStockPandianResult_base_Imp : BaseModel_Imp
    {
        protected override enumDbInstance instance
        {
            // Tells the base class to use the wmsCenter database instance.
            get { return enumDbInstance.wmsCenter; }
        }

        protected override void CmdPrepare(SqlCommand oraCmd)
        {
            // The cast targets the base model type, so the WmsStockPandianResult subclass shares
            // these statements.
            WmsStockPandianResult_base tmpObj = (WmsStockPandianResult_base)this.modelObj;

            switch (_op_flag)
            {
                case C_OP_ADD: //增加新的对象				
                    _strSql = "INSERT INTO dbo. T_WMSSTOCKPANDIANRESULT(ORDERNO,LOCATIONID,SKUID,SKUCODE,GOODSID,BATCH,PRODUCTDATE,VALIDDATE,AVCOUNT,STATE,OPERATER) VALUES(@ORDERNO,@LOCATIONID,@SKUID,@SKUCODE,@GOODSID,@BATCH,@PRODUCTDATE,@VALIDDATE,@AVCOUNT,@STATE,@OPERATER)";

                    break;
                case C_OP_MODIFY: //更新对象				
                    // LASTMODIFIED is set by the server through getdate() instead of a parameter.
                    // CREATETIME and DR are not written by the update.
                    _strSql = "UPDATE dbo.T_WMSSTOCKPANDIANRESULT SET ORDERNO = @ORDERNO,LOCATIONID = @LOCATIONID,SKUID = @SKUID,SKUCODE = @SKUCODE,GOODSID = @GOODSID,BATCH = @BATCH,PRODUCTDATE = @PRODUCTDATE,VALIDDATE = @VALIDDATE,AVCOUNT = @AVCOUNT,STATE = @STATE,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";

                    break;
                case C_OP_DELETE: //删除实体对象
                    // This removes the row outright, unlike the reads, which only filter on DR =
                    // 1.
                    _strSql = @"delete from dbo.T_WMSSTOCKPANDIANRESULT  WHERE ID = @ID";
                    break;
                case C_OP_GET_BY_KEY:	//根据关键字查询对象
                    _strSql = @"SELECT * FROM dbo.T_WMSSTOCKPANDIANRESULT  WHERE ID = @ID";
                    break;
                case C_OP_GET_ALL:		//获得所有数据
                    // When rownumEnd is 0 or less, every live row is returned. Otherwise only rows
                    // numbered @START to @END are returned, by descending ID.
                    _strSql = @"SELECT * FROM dbo.T_WMSSTOCKPANDIANRESULT  WHERE DR =1 ";
                    if (rownumEnd > 0)
                    {
                        _strSql = @"SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSSTOCKPANDIANRESULT WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    }
                    // This is appended after either form, so the result has a second table with
                    // the full live count whatever the page range.
                    _strSql += ";SELECT COUNT(*) FROM T_WMSSTOCKPANDIANRESULT  WHERE DR =1";

                    break;
                case C_OP_GET_UNIONTAB:	//获得统一视图的数据记录
                    // Same two-table shape as GET_ALL without paging.
                    _strSql = @"SELECT * FROM dbo.T_WMSSTOCKPANDIANRESULT   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_WMSSTOCKPANDIANRESULT  WHERE DR =1";

                    break;
                case C_OP_GET_MAXID:	//获得最大ID
                    _strSql = @"SELECT MAX(ID)  FROM dbo.T_WMSSTOCKPANDIANRESULT   WHERE DR =1";
                    break;


                case C_OP_GET_COUNT://得到记录数
                    _strSql = @"SELECT COUNT(*) FROM T_WMSSTOCKPANDIANRESULT  WHERE DR =1";
                    break;
                // For any other flag, including the custom ones, _strSql keeps its previous text,
                // and a subclass is expected to overwrite CommandText afterwards.
                default:
                    break;
            }

            oraCmd.CommandText = this._strSql;
            // Binding happens after the text is chosen, and both steps read the same _op_flag.
            this.fillParameters(oraCmd, tmpObj);
        }

        //填写参数
        private void fillParameters(SqlCommand oraCmd, WmsStockPandianResult_base tmpObj)
        {
            switch (this._op_flag)
            {
                case C_OP_DELETE: //删除实体对象
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case C_OP_GET_BY_KEY: //获得实体对象
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case C_OP_GET_MAXID: //获得实体对象
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case C_OP_GET_ALL:	//获得所有数据
                    // This test must match the one in CmdPrepare, because only the paged text uses
                    // @START and @END.
                    if (rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    }
                    break;
                case C_OP_GET_UNIONTAB:	//获得统一视图的数据记录
                    break;
                case C_OP_GET_COUNT://得到记录数
                    break;
                case C_OP_MODIFY: //更新对象
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);

                    break;
            }
            // Only add and modify bind the column values, and every other flag stops here. For
            // modify, @ID was already added above.
            if (!(this._op_flag == BaseModel_Imp.C_OP_MODIFY || this._op_flag == BaseModel_Imp.C_OP_ADD)) return;

            // Every value goes through VerifyDbnull before binding. The 11 names here match the 11
            // columns of both the INSERT and the UPDATE.
            oraCmd.Parameters.AddWithValue("@ORDERNO", VerifyDbnull(tmpObj._orderNo));
            oraCmd.Parameters.AddWithValue("@LOCATIONID", VerifyDbnull(tmpObj._locationId));
            oraCmd.Parameters.AddWithValue("@SKUID", VerifyDbnull(tmpObj._skuId));
            oraCmd.Parameters.AddWithValue("@SKUCODE", VerifyDbnull(tmpObj._skuCode));
            oraCmd.Parameters.AddWithValue("@GOODSID", VerifyDbnull(tmpObj._goodsId));
            oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch));
            oraCmd.Parameters.AddWithValue("@PRODUCTDATE", VerifyDbnull(tmpObj._productDate));
            oraCmd.Parameters.AddWithValue("@VALIDDATE", VerifyDbnull(tmpObj._validDate));
            oraCmd.Parameters.AddWithValue("@AVCOUNT", VerifyDbnull(tmpObj._avCount));
            oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
            oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
        }


        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            // A null row leaves the model unchanged.
            if (dr != null)
            {
                WmsStockPandianResult_base tmpModel = (WmsStockPandianResult_base)obj;
                // A column is copied only when the result has it and its value is not DBNull. A
                // partial SELECT therefore fills just those fields and keeps the rest. Numbers go
                // through ToString and Convert; for example, id 42 becomes "42" and then the int
                // 42.
                if (dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull)) { tmpModel.ID = Convert.ToInt32(dr["id"].ToString()); }

                if (dr.Table.Columns.Contains("orderNo") && !(dr["orderNo"] is DBNull)) { tmpModel._orderNo = dr["orderNo"].ToString(); }
                if (dr.Table.Columns.Contains("locationId") && !(dr["locationId"] is DBNull)) { tmpModel._locationId = dr["locationId"].ToString(); }
                if (dr.Table.Columns.Contains("skuId") && !(dr["skuId"] is DBNull)) { tmpModel._skuId = Convert.ToInt32(dr["skuId"].ToString()); }
                if (dr.Table.Columns.Contains("skuCode") && !(dr["skuCode"] is DBNull)) { tmpModel._skuCode = dr["skuCode"].ToString(); }
                if (dr.Table.Columns.Contains("goodsId") && !(dr["goodsId"] is DBNull)) { tmpModel._goodsId = dr["goodsId"].ToString(); }
                if (dr.Table.Columns.Contains("batch") && !(dr["batch"] is DBNull)) { tmpModel._batch = dr["batch"].ToString(); }
                if (dr.Table.Columns.Contains("productDate") && !(dr["productDate"] is DBNull)) { tmpModel._productDate = dr["productDate"].ToString(); }
                if (dr.Table.Columns.Contains("validDate") && !(dr["validDate"] is DBNull)) { tmpModel._validDate = dr["validDate"].ToString(); }
                // avCount is read as decimal, so fractional counts survive the round trip.
                if (dr.Table.Columns.Contains("avCount") && !(dr["avCount"] is DBNull)) { tmpModel._avCount = Convert.ToDecimal(dr["avCount"].ToString()); }
                if (dr.Table.Columns.Contains("state") && !(dr["state"] is DBNull)) { tmpModel._state = Convert.ToInt32(dr["state"].ToString()); }
                if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull)) { tmpModel._operater = Convert.ToInt32(dr["operater"].ToString()); }
                if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull)) { tmpModel._lastmodified = dr["lastmodified"].ToString(); }
                if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is DBNull)) { tmpModel._createtime = dr["createtime"].ToString(); }
                // A bit column gives "True" or "False" as text, which Convert.ToBoolean parses
                // back.
                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull)) { tmpModel._dr = Convert.ToBoolean(dr["dr"].ToString()); }
            }
        }

    }
}
