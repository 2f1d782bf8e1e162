/*
 * Adds two custom queries on t_GoodsBarCode on top of the standard commands from
 * GoodsBarCode_base_Imp. CmdPrepare runs those standard commands first, and a custom _cust_op_flag
 * then replaces the CommandText they set.
 */
using System;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// 实现类GoodsBarCode_Imp。
    /// </summary>
    [Serializable]
    internal class GoodsBarCode_Imp : GoodsBarCode_base_Imp
    {
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            GoodsBarCode tmpObj = (GoodsBarCode)modelObj; ;
            switch (_cust_op_flag)
            {
                case enumCUST_OP_FLAG.CUST_OP_FLAG_99:
                    // CmdParameters[0] is spliced in as SQL after "WHERE DR = 1 " and reused in
                    // the count, so the page and the total share one filter. Rows are numbered by
                    // ID descending and are returned in that order.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_GoodsBarCode  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM t_GoodsBarCode  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;
                case enumCUST_OP_FLAG.CUST_OP_FLAG_100:
                    // Matches NAME exactly and, unlike the paged query, does not filter on DR.
                    _strSql = "SELECT * FROM t_GoodsBarCode WHERE NAME = @NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", tmpObj.CmdParameters[0]);
                    break;
            }
        }

    }
}
