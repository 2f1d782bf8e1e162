/*
 * Builds the SQL for the custom operations on the sale-order table. After the base preparation
 * runs, the value in _cust_op_flag picks one statement, which is written to CommandText along with
 * parameters taken from the model's CmdParameters slots. Cases 200 and 202 work as a pair through
 * t_erp_sale_tmp: 200 refills that table with ids from v_wms_sale_syncId, and 202 then updates
 * every order whose id it holds. Several cases send more than one statement in one command, so
 * callers get several result sets or update groups back.
 */
using System;
using System.Data.SqlClient;

using ZalviRo.Data;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// 数据访问类:Erp_sale
	/// </summary>
	[Serializable]
	internal class Erp_sale_Imp : Erp_sale_base_Imp
	{

        #region for cust cmd
        /// <summary>
        /// 为传入的数据库操作命令提供参数.
        /// </summary>
        /// <param name="sqlCmd">数据库命令.</param>
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            // The base preparation runs first, and each case below then sets its own CommandText
            // over whatever the base wrote. A flag that is not listed here keeps whatever the base
            // set.
            base.CmdPrepare(sqlCmd);

            // modelObj must be an Erp_sale, otherwise this cast throws InvalidCastException.
            Erp_sale tmpObj = (Erp_sale)modelObj;


            switch (_cust_op_flag)
            {
                case 99:
                    // Slot 0 is appended after "DR = 1 " as raw SQL text, so it must be empty or
                    // start with a connector such as AND. ROW_NUMBER over ID DESC gives the newest
                    // row number 1.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo "
                        + " FROM t_erp_sale "
                        + " WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString(); // 用于翻页
                    // With _rownumStart 21 and _rownumEnd 40, the outer query returns the 21st to
                    // 40th newest matching rows, since BETWEEN includes both ends.
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END"
                     + " ORDER BY ID DESC";
                    // The second result set counts every matching row with the same filter, so a
                    // pager can work out the page total.
                    _strSql += ";SELECT COUNT(*) FROM t_erp_sale  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString(); // 用于记录总数
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 100: // 根据订单号 queryByOrder
                    _strSql = "SELECT * FROM t_erp_sale WHERE sale_order = @Order";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@Order", tmpObj.CmdParameters[0]);
                    break;
                case 150: //跟据波次号查询
                    _strSql = "SELECT * FROM t_erp_sale WHERE pickOrder = @pickOrder";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@pickOrder", tmpObj.CmdParameters[0]);
                    break;
                case 200:// 获取销售订单id列表

                    // Empties the temp id table and reloads it from the view. Case 202 reads this
                    // table, so this case must run before 202.
                    _strSql = "DELETE FROM  t_erp_sale_tmp; "
                        +"INSERT INTO t_erp_sale_tmp SELECT ID, orderNo,timeFromErp FROM v_wms_sale_syncId";
                    sqlCmd.CommandText = _strSql;
                    break;
                case 202://批量更新销售订单状态
                    // Only the new state in slot 1 is bound here, and slot 0 is not read. Rows are
                    // matched through EXISTS against the ids loaded by case 200.
                    _strSql = " update t_erp_sale set wms_state =@wmsState ,lastmodified=getdate() where exists(select 1 from t_erp_sale_tmp where id = t_erp_sale.id)";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@wmsState", tmpObj.CmdParameters[1]);
                    break;
                case 300:// 与waveRule相关
                    _strSql = " update t_erp_sale set wms_state =@wmsState,pickOrder =@pickOrderNo ,lastmodified=getdate() ";
                    // Slot 1 is appended as raw text and has to carry the WHERE clause; without
                    // one the update reaches every row of t_erp_sale.
                    _strSql += tmpObj.CmdParameters[1]; // 条件
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@wmsState", tmpObj.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@pickOrderNo", tmpObj.CmdParameters[3]);
                    break;
                case 400: // ph&批量更新 整单仓别订单状态
                    // Both statements share @orderNo. The detail rows get the warehouse type from
                    // slot 1, and the header row gets the state from slot 2.
                    _strSql = " update t_erp_sale_d set whType =@whtype ,lastmodified=getdate() where sale_order=@orderNo";
                    _strSql += "; update t_erp_sale set wms_state=@wmsstate ,lastmodified=getdate() where sale_order=@orderNo";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@orderNo", tmpObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@whtype", tmpObj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@wmsstate", tmpObj.CmdParameters[2]);
                    break;
                case 500: // 紧急生产
                    // getdate()-1 moves the creation time of the order and of its detail rows back
                    // by one day.
                    _strSql = " update [t_erp_sale] set createtime=getdate()-1 where sale_order=@orderNo";
                    _strSql += "; update t_erp_sale_d set createtime =getdate()-1  where sale_order=@orderNo";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@orderNo", tmpObj.CmdParameters[0]);
                    break;
                case 600: // wms主界面的仓别统计数据
                    // Returns four result sets in this fixed order, one per view, and code that
                    // indexes Tables depends on that order.
                    _strSql = "  select * from [v_kanbanPh] ";
                    _strSql += ";  select * from [v_kanbanSh]  " ;
                    _strSql += "; SELECT *  FROM  [v_kanbanSd_day] ";
                    _strSql += "; SELECT *  FROM  [v_kanbanPd_day] ";
                    sqlCmd.CommandText = _strSql;
                    break;
            }
        }

        #endregion
	}
}
