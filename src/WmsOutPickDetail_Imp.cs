/*
 * Adds custom queries for outbound pick details, chosen by _cust_op_flag after the base
 * implementation has prepared any _op_flag operation. Inputs come from fixed positions in the
 * model's CmdParameters. These are a raw filter fragment for the paged list, a name, the warehouse
 * type, SKU and voltype for the stock sum, and four matching values for the sale-detail lookup.
 */
using System;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;


/// <summary>
///WmsOutPickDetail_Imp 的摘要说明
///</summary>
namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    class WmsOutPickDetail_Imp : WmsOutPickDetail_base_Imp
    {
        #region 方法

        /// <summary>
        /// 构造某个具体操作对应的SqlCommand对象,在_op_flag确定操作的情况下,在model.getModelInfo()等方法内实现.
        /// </summary>
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            // Runs first so the standard _op_flag operations are prepared before any custom case
            // sets its own text and parameters.
            base.CmdPrepare(sqlCmd);
            WmsOutPickDetail tmpObj = (WmsOutPickDetail)modelObj;
            switch (_cust_op_flag)
            {
                case 99:
                    // CmdParameters[0] is added as SQL text to both the page query and the count
                    // query, so they share one filter. It must be empty or start with a connector
                    // such as AND.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsOutPickDetail  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    // The window is inclusive; for example, _rownumStart 1 and _rownumEnd 10
                    // return the ten highest IDs.
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql = _strSql + ";SELECT COUNT(*) FROM t_wmsOutPickDetail  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;

                case 100:
                    _strSql = "SELECT * FROM t_wmsOutPickDetail WHERE NAME = @NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", tmpObj.CmdParameters[0]);
                    break;
                case 200:
                    _strSql = "SELECT sum(avCount) FROM v_stockGoods  WHERE whType =@whType and skuId =@skuId";
                    // A value of -1 drops the voltype filter, so every voltype is summed; any
                    // other value, such as 0, limits the sum to that voltype. SUM returns NULL
                    // rather than 0 when no stock row matches.
                    bool volType = Convert.ToInt32(tmpObj.CmdParameters[2]) == -1;//-1审核通过的有效期库存
                    if (!volType)
                    {
                        _strSql += " and voltype=@volType";
                        sqlCmd.Parameters.AddWithValue("@volType", tmpObj.CmdParameters[2]);//过期检验状态
                    }
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@whType", tmpObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@skuId", tmpObj.CmdParameters[1]);
                    break;

                case 300:
                    // All four conditions must hold, so a row is returned only when its pick
                    // order, location, count and SKU equal CmdParameters[0] through [3] in that
                    // order.
                    _strSql = "SELECT * FROM v_a_erp_sale_detail20210904 WHERE pickOrder = @pickOrder";
                    _strSql += " and locationid =@locationid and count =@count";
                    _strSql += " and skuId =@skuId";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@pickOrder", tmpObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@locationid", tmpObj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@count", tmpObj.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@skuId", tmpObj.CmdParameters[3]);
                    break;
            }

        }

        #endregion
    }
}
