/*
 * Supplies the SQL for the outbound-detail model's custom codes: paging (99), lookup by name
 * (100), available stock for a goods batch (200), and bulk state changes on out-details chosen
 * through t_wmsOutRequest (300) or through the order numbers in t_wmsOutRequestTmp (310). Each
 * case reads fixed CmdParameters slots, so callers must fill them in that order.
 */
using System;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    [Serializable()]
    class WmsOutDetail_Imp : WmsOutDetail_base_Imp
    {

        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            WmsOutDetail o_Obj = (WmsOutDetail)this.modelObj;
            switch (_cust_op_flag)
            {
                case 99:
                    // CmdParameters[0] is raw SQL after DR = 1 in both the page and the count
                    // query, so it must be empty or start with AND.
                    this._strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsOutDetail  WHERE DR = 1 " + o_Obj.CmdParameters[0].ToString();
                    this._strSql = "SELECT * FROM (" + this._strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    this._strSql += ";SELECT COUNT(*) FROM t_wmsOutDetail  WHERE DR = 1 " + o_Obj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    break;
                case 100://根据Name获取model
                    this._strSql = "SELECT * FROM t_wmsOutDetail WHERE NAME = @NAME";
                    sqlCmd.CommandText = this._strSql;
                  
                    sqlCmd.Parameters.AddWithValue("@NAME", o_Obj.CmdParameters[0]);
                    break;
                case 200:
                    // Sums avCount over stock rows with whtype 0 and with state and locState each
                    // 0 or 1; SUM gives NULL rather than 0 when nothing matches.
                    this._strSql =
                        @"SELECT sum(avCount) FROM v_stockGoods 
          WHERE whtype =0 and state in (0,1) and locState in (0,1) and goodsid=@goodsId and batch =@batch ";
                    // Slot 2 set to -1 drops the volume-type filter, and any other value limits
                    // the sum to that voltype; slots 0 and 1 hold goods id and batch.
                    if (Convert.ToInt32(o_Obj.CmdParameters[2]) != -1)
                    {
                        this._strSql += " and voltype=@volType";
                        sqlCmd.Parameters.AddWithValue("@volType", o_Obj.CmdParameters[2]);
                    }
                    sqlCmd.CommandText = this._strSql;

                    sqlCmd.Parameters.AddWithValue("@goodsId", o_Obj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@batch", o_Obj.CmdParameters[1]);
                    break;
                case 300:
                     
                    // Sets state and operator on every out-detail whose order has a request in
                    // state @state for the exact customer id, name and address; slots 0 to 5 hold
                    // customer id, name, address, current state, new state and operator.
                    this._strSql =
                        @" update t_wmsOutDetail   set state = @dstate ,operater =@operId,lastmodified = getdate() 
             where  exists (select 1 from t_wmsOutRequest where orderno = t_wmsOutDetail.orderno 
           and state =@state 
           and customerId = @custId and customerName =@custName and custAddress =@custAddress)";

                    sqlCmd.CommandText = this._strSql;
                    
                    sqlCmd.Parameters.AddWithValue("@custId", o_Obj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@custName", o_Obj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@custAddress", o_Obj.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@state", o_Obj.CmdParameters[3]);
                    sqlCmd.Parameters.AddWithValue("@dstate", o_Obj.CmdParameters[4]);
                    sqlCmd.Parameters.AddWithValue("@operId", o_Obj.CmdParameters[5]);

                    break;
                case 310:  //波次变更订单明细状态

                    // Both detail tables get the same new state and operator, only for order
                    // numbers present in t_wmsOutRequestTmp; with that table empty nothing
                    // changes.
                    this._strSql =
                        @" update t_wmsOutDetail   set state = @dstate ,operater =@operId,lastmodified = getdate() 
             where  exists (select 1 from t_wmsOutRequestTmp where orderno = t_wmsOutDetail.orderno  )";
                    this._strSql += @"; update t_wmsOutRequestDetail   set state = @dstate ,operater =@operId,lastmodified = getdate() 
             where  exists (select 1 from t_wmsOutRequestTmp where orderno = t_wmsOutRequestDetail.orderno  )";
                    sqlCmd.CommandText = this._strSql;

                    sqlCmd.Parameters.AddWithValue("@dstate", o_Obj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@operId", o_Obj.CmdParameters[1]);

                    break;
            }
        }
    }
}
