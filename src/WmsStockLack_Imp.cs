/*
 * Builds SQL for custom operations on t_wmsStockLack after the base preparation. Operation 99
 * pages newest-first rows with a total count, and 100 selects by NAME. Operations 200 and 300
 * match an order number and a goods id, with an optional sku filter taken from slot 2.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// t_wmsStockLack表的映射,用于增创改查该表的记录
	/// </summary>
    [Serializable]
    internal class WmsStockLack_Imp : WmsStockLack_base_Imp
    {
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            WmsStockLack _model = (WmsStockLack)modelObj;
            switch (_cust_op_flag)
            {
                case 99://分页查询
                    // Slot 0 is appended verbatim after DR = 1 and reused in the count, so it must
                    // continue the WHERE clause, for example starting with AND.
                    _strSql = @"SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsStockLack  WHERE DR = 1 " + _model.CmdParameters[0];
                    // The bounds are inclusive, so start 1 and end 15 return the 15 newest
                    // matching rows.
                    _strSql = @"SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    //总记录数
                    this._strSql = this._strSql + @";SELECT COUNT(*) FROM t_wmsStockLack  WHERE DR = 1 " + _model.CmdParameters[0];

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    
                    sqlCmd.CommandText = _strSql;
                    break;
                case 100:
                    _strSql =
                        @"SELECT * FROM t_wmsStockLack WHERE NAME = @NAME";

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", _model.CmdParameters[0]);
                    break;
                case 200:
                    // Expects slot 0 to hold the order number compared with pickOrderNo, and slot
                    // 1 to hold the goods id.
                    _strSql =
                        @"SELECT * FROM t_wmsStockLack WHERE pickOrderNo = @orderNo and goodsId =@goodsId";

                    // Slot 2 is optional. Null, or a value converting to 0 or less, adds no sku
                    // filter, so every sku matches, while 5 appends skuId=5. A value that is not
                    // an integer string makes Convert.ToInt32 throw.
                    if (_model.CmdParameters[2] != null &&
                        Convert.ToInt32(_model.CmdParameters[2].ToString()) > 0) {
                        _strSql += @" and skuId=@skuId";

                        sqlCmd.Parameters.AddWithValue("@skuId", _model.CmdParameters[2]);
                    }
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@orderNo", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@goodsId", _model.CmdParameters[1]);
                    break;
                case 300://按出货单号取短缺回来的商品信息
                    // Same shape as case 200, but slot 0 is matched against orderNo instead of
                    // pickOrderNo.
                    _strSql =
                           @"SELECT * FROM t_wmsStockLack WHERE orderNo = @orderNo and goodsId =@goodsId";

                    if (_model.CmdParameters[2] != null && Convert.ToInt32(_model.CmdParameters[2].ToString()) > 0 )
                    {
                        _strSql += @" and skuId=@skuId";

                        sqlCmd.Parameters.AddWithValue("@skuId", _model.CmdParameters[2]);
                    }
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@orderNo", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@goodsId", _model.CmdParameters[1]);
                    break;
            }
        }
    }

}
