/*
 * Adds two custom commands for stock-count results on top of the base preparation. The first is a
 * filtered page of live rows with their total count. The second is a lookup by order, location and
 * optional SKU for handheld counting. Inputs arrive in the model's CmdParameters slots.
 */
using System;
using System.Data.SqlClient;

namespace ZalviRo.wms.Data.Model
{
    using ZalviRo.Utils;
    [Serializable]
    class WmsStockPandianResult_Imp : WmsStockPandianResult_base_Imp
    {
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            // The base call first runs the standard switch, and the cases below then replace the
            // command text.
            base.CmdPrepare(sqlCmd);
            WmsStockPandianResult tmpObj=(WmsStockPandianResult)this.modelObj;
            switch (_cust_op_flag)
            {
                case 99:				//分页查询盘点结果				
                    // CmdParameters[0] is appended raw after DR = 1, so it must be empty or a
                    // clause fragment such as one starting with AND.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo " +
                                " FROM t_wmsStockPandianResult  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                   
                    // Keeps rows numbered from @START to @END inclusive, newest first. For
                    // example, 1 and 20 give the first twenty.
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    // A second statement returns the total under the same filter, so the pager
                    // gets both the page and the count.
                    _strSql += ";SELECT COUNT(*) FROM t_wmsStockPandianResult  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = this._strSql;

                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = this._strSql;
                    break;
                case 100:				//为ＰＤＡ平面盘点查询数据				
                   
                    _strSql = "SELECT * FROM t_wmsStockPandianResult" +
                                " WHERE orderNo = @orderNo and locationId =@locationId" ;
                    // Slot 2 is optional. When it is null, the SKU clause and its parameter are
                    // both left out, so every SKU at that order and location matches.
                    if (tmpObj.CmdParameters[2] != null)
                    {
                        _strSql += " and skuId =@skuId" ;
                        sqlCmd.Parameters.AddWithValue("@skuId", tmpObj.CmdParameters[2]);
                    }
                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@orderNo", tmpObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@locationId", tmpObj.CmdParameters[1]);
                    
                    break;
               
                default:
                    break;
            }
        }
    }
}
