/*
 * Adds custom statements for the stock mirror table. The base CmdPrepare runs first, and a
 * matching _cust_op_flag code then replaces the command text. Code 99 is a paged list with an
 * extra condition; code 100 is an exact match on NAME.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;

namespace ZalviRo.wms.Data.Model {
    /// <summary>
    /// 第二层数据模型接口
    /// </summary>
    [Serializable]
    internal class WmsStockPandianStockMirror_Imp : WmsStockPandianStockMirror_base_Imp
    {


        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            WmsStockPandianStockMirror tmpObj = (WmsStockPandianStockMirror)modelObj;
            switch (_cust_op_flag)
            {

                
                case 99:
                    // CmdParameters[0] is appended as SQL text to both the page query and the
                    // count, so it must be a condition fragment starting with AND, or empty. The
                    // inclusive page bounds come from _rownumStart and _rownumEnd.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsStockPandianStockMirror  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM t_wmsStockPandianStockMirror  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 100:
                    _strSql = "SELECT * FROM t_wmsStockPandianStockMirror WHERE NAME = @NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", tmpObj.CmdParameters[0]);
                    break;
            }
        }
    }
}
