/*
 * Adds custom commands for stock counts, chosen by _cust_op_flag, against t_wmsStockPandian and
 * its related tables and views. CmdPrepare first lets the base class prepare its standard command.
 * A custom branch then replaces _strSql and CommandText and adds its own parameters, taking inputs
 * by position from the model's CmdParameters. Several branches append CmdParameters[0] as raw SQL
 * after an existing WHERE condition, so the caller passes that fragment already formed.
 * Multi-statement branches return several result sets, or change several objects, in one batch.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using ZalviRo.Data;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// Custom queries layered over WmsStockPandian_base_Imp; a _cust_op_flag value not listed below
    /// leaves the base command exactly as prepared.
    /// </summary>
    [Serializable]
    internal class WmsStockPandian_Imp : WmsStockPandian_base_Imp
    {
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            // The base step must run first so that a custom branch can overwrite its CommandText.
            // Any parameters the base step added stay on the command alongside the new ones.
            base.CmdPrepare(sqlCmd);
            // Each branch reads CmdParameters by position, so the caller must fill every slot the
            // chosen flag reads; a missing slot fails when indexed.
            WmsStockPandian pandian = modelObj as WmsStockPandian;
            switch (_cust_op_flag)
            {
                case 99:
                    {
                        // Flag 99 applies the caller's filter text, numbers the rows by descending
                        // ID and keeps the @START to @END window. A second statement counts all
                        // matching rows, so one round trip returns both the page and the total.
                        // The filter is appended to both statements, so it must fit after WHERE DR
                        // = 1, for example by starting with AND.
                        _strSql = @"SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsStockPandian  WHERE DR = 1 " + pandian.CmdParameters[0].ToString()  ;
                        _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";

                        _strSql += ";SELECT COUNT(*) FROM t_wmsStockPandian  WHERE DR = 1 " + pandian.CmdParameters[0].ToString() ;

                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                        sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                        sqlCmd.CommandText = _strSql; 
                    };
                    break;
                case 100:
                    {
                        _strSql = "SELECT * FROM t_wmsStockPandian WHERE [orderNo] = @orderNo";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@orderNo", pandian.CmdParameters[0]);
                    };
                    break;
                case 200:
                    {
                        // Flag 200 copies the matching rows of v_stockGoods into
                        // t_wmsStockPandianStockMirror, tagged with the order number and operator
                        // from CmdParameters[1] and [2]. It then sets locState and state on the
                        // same rows to enumStockLocationState.盘点锁定. The copy runs before the
                        // updates, so the mirror keeps the state the rows had before they changed.
                        string fileds_base = "[locationId] ,[skuId] ,[skuCode] ,[goodsId],[batch],[productDate],[validDate],[avCount],[state] ";
                        _strSql = string.Format(@" insert into t_wmsStockPandianStockMirror([orderNo],{0},[operater]) select @orderNo,{1}, @operater from v_stockGoods where 1=1  {2} "
                            , fileds_base
                            , fileds_base
                            , pandian.CmdParameters[0].ToString()
                            );
                        sqlCmd.Parameters.AddWithValue("@orderNo", pandian.CmdParameters[1].ToString());
                        sqlCmd.Parameters.AddWithValue("@operater", pandian.CmdParameters[2].ToString());

                        _strSql += "; update v_stockGoods set locState =@status where 1=1  " + pandian.CmdParameters[0].ToString();
                        _strSql += "; update v_stockGoods set state =@status where 1=1  " + pandian.CmdParameters[0].ToString();

                        sqlCmd.Parameters.AddWithValue("@status", enumStockLocationState.盘点锁定);
                        sqlCmd.CommandText = _strSql; 
                    };
                    break;
                case 300:
                    {
                        _strSql = "SELECT * FROM [v_PandianStockBalance_running] WHERE [orderNo] = @orderNo";
                        sqlCmd.Parameters.AddWithValue("@orderNo", pandian.CmdParameters[0]);
                        sqlCmd.CommandText = _strSql; 
                    };
                    break;
                case 400:
                    {
                        // Flag 400 returns three result sets: a page of difference rows by
                        // descending LOCATIONID, the total count under the same filters, and the
                        // t_wmsStockPandian rows for the order. The goods filter is added to both
                        // the page and the count only when CmdParameters[1] is non-empty, which
                        // keeps the total consistent with the page. Paging bounds come from
                        // CmdParameters[2] and [3], not from the row-number fields.
                        _strSql = "SELECT  *,ROW_NUMBER() OVER (ORDER BY LOCATIONID DESC) as sortNo  FROM [v_PandianStockDiff_running] WHERE [orderNo] = @orderNo";
                        sqlCmd.Parameters.AddWithValue("@orderNo", pandian.CmdParameters[0]);
                        string goodsId = pandian.CmdParameters[1].ToString();
                        if (!string.IsNullOrEmpty(goodsId))
                        {
                            _strSql += " and goodsId =@goodsId";
                            sqlCmd.Parameters.AddWithValue("@goodsId", goodsId );
                        }
                        _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY LOCATIONID DESC";

                        _strSql += ";SELECT COUNT(*) FROM v_PandianStockDiff_running  WHERE   [orderNo] = @orderNo";
                        if (!string.IsNullOrEmpty(goodsId))
                        {
                            _strSql += " and goodsId =@goodsId";
                        }
                        _strSql += "; SELECT * FROM t_wmsStockPandian  WHERE [orderNo] = @orderNo";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@START", pandian.CmdParameters[2] );
                        sqlCmd.Parameters.AddWithValue("@END", pandian.CmdParameters[3]);

                        sqlCmd.CommandText = _strSql;
                    };
                    break;
                case 500:
                    {
                        _strSql = "SELECT * FROM t_wmsStockPandian  WHERE [orderNo] = @orderNo";
                        sqlCmd.Parameters.AddWithValue("@orderNo", pandian.CmdParameters[0]);
                        sqlCmd.CommandText = _strSql;
                    };
                    break;
                case 600:
                    {
                        _strSql = "SELECT * FROM [v_PandianStockDiff_running] WHERE [orderNo] = @orderNo";
                        sqlCmd.Parameters.AddWithValue("@orderNo", pandian.CmdParameters[0]);
                        sqlCmd.CommandText = _strSql; 
                    };
                    break;
                case 700:
                    {
                        // Flag 700 deletes every adjustment row for the order number given in
                        // CmdParameters[0].
                        _strSql = "DELETE FROM T_WMSSTOCKPANDIANADJUST WHERE [orderNo] = @orderNo";
                        sqlCmd.Parameters.AddWithValue("@orderNo", pandian.CmdParameters[0]);
                        sqlCmd.CommandText = _strSql; 
                    };
                    break;
                case 800:
                    {
                        // Flag 800 selects the stock counts for the owner in CmdParameters[0] that
                        // have the status in CmdParameters[1].
                        _strSql = "SELECT * FROM [t_wmsStockPandian] WHERE [ownerId] = @ownerId and status =@status";
                        sqlCmd.Parameters.AddWithValue("@ownerId", pandian.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@status", pandian.CmdParameters[1]);
                        sqlCmd.CommandText = _strSql; 
                    };
                    break;
                case 900:
                    {
                        // Flag 900 uses the same filter text as flag 200 and sets locState and
                        // state back to enumStockLocationState.normal. Calling GetHashCode on the
                        // enum yields its underlying integer value.
                        _strSql = "  update v_stockGoods set locState =@status where  1=1 " + pandian.CmdParameters[0].ToString();
                        _strSql += "; update v_stockGoods set state =@status where 1=1  " + pandian.CmdParameters[0].ToString();
                        sqlCmd.Parameters.AddWithValue("@status", enumStockLocationState.normal.GetHashCode());
                        sqlCmd.CommandText = _strSql;
                    };
                    break;


            }
        }
    }
}
