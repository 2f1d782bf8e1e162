/*
 * Builds the SQL for out-log operations on top of the base preparation. Code 99 returns a page of
 * t_wmsOutLog rows plus the total count, and code 100 looks up log rows by order number or, when
 * that is empty, by pick order number.
 */
using System;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    internal class WmsOutLog_Imp : WmsOutLog_base_Imp
    {
        #region implements of baseobject

        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            WmsOutLog obj = (WmsOutLog)modelObj;
            switch (_cust_op_flag)
            {
                case 99:  //query all with paging
                    // CmdParameters[0] is appended as raw text after "DR = 1", so it must be empty
                    // or start with a connector such as " AND ..."; the same text also filters the
                    // count query.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsOutLog  WHERE DR = 1 " + obj.CmdParameters[0].ToString();
                    // BETWEEN is inclusive, so @START 21 and @END 40 return rows 21 to 40 of the
                    // descending-id order.
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM t_wmsOutLog  WHERE DR = 1 " + obj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 100:

                    string orderNo = obj.CmdParameters[0].ToString();
                    string pickOrderNo = obj.CmdParameters[1].ToString();


                    // The order number takes precedence; when both values are empty, _strSql is
                    // not assigned here and CommandText receives whatever it held before.
                    if (!string.IsNullOrEmpty(orderNo))
                    {
                        _strSql = "SELECT distinct * FROM v_stockOutRequestLog WHERE ORDERNO = @ORDERNO  ";
                        sqlCmd.Parameters.AddWithValue("@ORDERNO", obj.CmdParameters[0]);
                    }
                    else
                        if (!string.IsNullOrEmpty(pickOrderNo))
                        {
                            // Only pick-order rows with no order number are selected.
                            _strSql = "SELECT orderState ,pickOrderNo,pickState,bulkPickState,batchPickState,operater,lastmodified FROM v_stockOutPickRequestLog  WHERE   (orderNo IS NULL) AND PICKORDERNO = @PICKORDERNO  ";
                            sqlCmd.Parameters.AddWithValue("@PICKORDERNO", obj.CmdParameters[1]);
                        }

                    sqlCmd.CommandText = _strSql;
                    break;
            }
        }
        #endregion
    }
}
