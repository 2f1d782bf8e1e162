/*
 * Builds the SQL for outbound order requests. This covers paging and lookup by order number,
 * picking requests for automatic processing, and copying available orders and details from views
 * into t_wmsOutRequest, t_wmsOutRequestDetail and t_wmsoutdetail. It also covers stock
 * availability checks and pick-sheet creation. CmdPrepare lets the base class prepare the command,
 * then for each custom code overwrites _strSql and CommandText and binds parameters taken by
 * position from the model's CmdParameters. Some codes depend on each other's data: 1210 only
 * touches orders that 1610 has put into t_wmsOutRequestTmp, and 1620 clears them.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;

using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;


namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    internal class WmsOutRequest_Imp : WmsOutRequest_base_Imp
    {
        #region Method

        /// <summary>
        /// A code that matches no case reaches default and keeps whatever base.CmdPrepare produced.
        /// </summary>
        override protected void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);

            WmsOutRequest vModel = (WmsOutRequest)modelObj;  //按照要操作的实体进行转换

            string strSelect;

            switch (_cust_op_flag)
            {
                #region baseObject 

                case 99:
                    // The extra conditions in CmdParameters[0] are appended as text to both
                    // queries, so they must be empty or start with AND. Page rows are chosen by ID
                    // descending, but the outer query sets no order.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsOutRequest WHERE DR = 1 " + vModel.CmdParameters[0].ToString();

                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END";
                    _strSql += ";SELECT COUNT(*) FROM t_wmsOutRequest WHERE DR = 1  " + vModel.CmdParameters[0].ToString();

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    break;

                case 100:
                    _strSql = "SELECT * FROM t_wmsOutRequest WHERE orderNo = @orderNo";

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@orderNo", vModel.CmdParameters[0]);
                    break;

                #endregion

                #region auto delo out request

                case 200:

                    // Case 200 returns every request in the given state, with no limit or
                    // ordering.
                    _strSql = "SELECT * FROM t_wmsOutRequest r WHERE state = @state";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@state", vModel.CmdParameters[0]);
                    break;

                case 201 :

                    // Case 201 takes up to OUT_PROCESS_ORDERS_CNT requests in the given state
                    // whose dueDate is at most DUE_DAYS_AUTO_PICK days ahead. Adding a number to
                    // getdate() adds days, so with 2 any order due within two days from now
                    // qualifies. A NULL dueDate counts as now, so such orders qualify whenever the
                    // day count is not negative. with(nolock) reads without waiting on row locks.
                    _strSql = "SELECT top(@cnt) * FROM t_wmsOutRequest r with(nolock)  WHERE  state = @state and isnull(dueDate,getdate())<=getdate()+@daysLater";
                    // TOP keeps the first rows of this ordering: lowest orderType first, then
                    // highest priority, then customer and owner.
                    _strSql += " order by orderType, priority desc,customerId,owner ";

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@cnt", WmsConstants.OUT_PROCESS_ORDERS_CNT);
                    sqlCmd.Parameters.AddWithValue("@daysLater", WmsConstants.DUE_DAYS_AUTO_PICK);
                    sqlCmd.Parameters.AddWithValue("@state", vModel.CmdParameters[0]);

                    break;

                case 202:
                    // Case 202 rebuilds t_erp_sale_tmp as a snapshot of v_stockOutRequest in one
                    // batch. The insert has no column list, so the table's columns must line up
                    // with ID, orderNo, timeFromErp.
                    _strSql = "DELETE FROM  t_erp_sale_tmp; INSERT INTO t_erp_sale_tmp SELECT ID, orderNo,timeFromErp FROM v_stockOutRequest";
                    sqlCmd.CommandText = _strSql;

                    break;
                #endregion

                #region out order request Detail

                case 300: //定位信息
                    // Case 300 reads the stored request detail rows. Case 400 below reads the same
                    // order through v_stockOutDetail_wms.
                    _strSql = "SELECT * FROM t_wmsOutRequestDetail WHERE ORDERNO = @ORDERNO";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@ORDERNO", vModel.CmdParameters[0]);
                    break;

                #endregion

                case 400: //定位信息
                    _strSql = "SELECT * FROM v_stockOutDetail_wms WHERE ORDERNO = @ORDERNO";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@ORDERNO", vModel.CmdParameters[0]);
                    break;

                case 500: //入库库存信息同步从代理库存表

                    // Case 500 copies available rows into three tables in one batch. Each
                    // strSelect serves as both the insert column list and the select list, so each
                    // view must expose columns with exactly those names.
                    strSelect  = "[locationid],[orderNo],[goodsId],[skuId],[skuCode] ,[batch]  ,[count] ,[bulkCount],[batch1Count],[boxcnt],[productDate],[state]  ,[validDate],[whtype],[price],[priority]";

                    // Detail tables are filled first, t_wmsoutdetail and then
                    // t_wmsOutRequestDetail, and the request headers last.
                    _strSql = string.Format(" ; insert into t_wmsoutdetail({0}) SELECT {1} FROM [v_stockOutDetail_available] ", strSelect, strSelect);


                    strSelect = "[locationid],[orderNo]  ,[orderSn]  ,[goodsId]  ,[skuId],[skuCode] ,[batch]  ,[productDate]  ,[validDate]  ,[Count] ,[saleDate]   ,[state]  ,[whtype],[price],[priority]";


                    _strSql += string.Format(" ; insert into t_wmsOutRequestDetail({0}) SELECT {1} FROM [v_stockOutRequestDetail_available] ", strSelect, strSelect);




                    strSelect = "[orderNo],[orderType],[orderTypeName],[ownerCode],[customerId],[customerName],[custAddress] ,[delivery],[phone1],[phone2] ,[salesperson] ,[contactperson] ,[totalnumber],[remark] ,[orderDate] ,[dueDate],[fandian],[priority]";
                    // Headers come from v_stockOutRequest_Available_tmp, a different view from the
                    // two detail sources.
                    _strSql += string.Format(" ;insert  into t_wmsOutRequest({0}) SELECT {1} FROM [v_stockOutRequest_Available_tmp] ", strSelect, strSelect);

                    sqlCmd.CommandText = _strSql;
                    break;

                case 501:   //可用库存分发出库单
                    // Case 501 updates through the view v_stockOutRequest_LastSycs. With where
                    // 1=1, every row the view exposes gets the new state, operator and timestamp.
                    _strSql = "UPDATE v_stockOutRequest_LastSycs SET STATE =@status,operater =@operater ,lastmodified =getdate() where 1=1";

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@status", vModel.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@operater",vModel.CmdParameters[1]);

                    break;

                case 502:   //同步后同步后pick 类型
                    // Case 502 copies each row's custPickType, custPickGroup and custPickStartOn
                    // into its own pick columns, for every row of the view.
                    _strSql = "update v_stockOutRequest_LastSycs set pickType =custPickType,pickGroup =custPickGroup,pickStartOn =custPickStartOn";

                    sqlCmd.CommandText = _strSql;

                    break;
                case 503:
                    _strSql = "select * from v_stockOutRequest_LastSycs ";
                    sqlCmd.CommandText = _strSql;

                    break;

                case 504:

                    // Rows come back with the latest timeFromErp first.
                    _strSql = " SELECT * FROM v_stockOutRequest_Available_tmp order by timeFromErp desc";

                    sqlCmd.CommandText = _strSql;

                    break;


                case 600:
                     _strSql = "SELECT * FROM [v_stockOutRequest_Available] order by customerId";

                    sqlCmd.CommandText = _strSql;
                    break;

                    

                case 800:
                    // Only details whose header has the given orderType and state are returned.
                    // They are sorted by customer so each customer's lines are adjacent.
                    _strSql = "SELECT a.*,b.customerId FROM [t_wmsoutdetail] a left outer join t_wmsoutrequest b on a.orderNo = b.orderNo  where  b.orderType =@orderType and b.state =@status  order by b.[customerId]";

                    sqlCmd.Parameters.AddWithValue("@orderType", vModel.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@status", vModel.CmdParameters[1]);

                    sqlCmd.CommandText = _strSql;
                    break;

                case 900:
                    _strSql = " SELECT  * FROM [v_stockOutDetailByCust] ";
                    sqlCmd.CommandText = _strSql;
                    break;

                case 1000:  //分拣单输出报表
                    _strSql = "SELECT * FROM [t_wmsOutPickDetail_error] order by pickOrderNo";
                    sqlCmd.CommandText = _strSql;
                    break;

                case 1100:  //销售汇总到货报表
                    _strSql = "SELECT * FROM [v_stockOutRequestSales] ";
                    sqlCmd.CommandText = _strSql;
                    break;

                //设置拣选单同一地点客户状态
                case 1200:

                    // Case 1200 moves every request for one customer, name and address from
                    // @stateOld to @state, and stamps it with the pick order and operator.
                    // Requests already in another state are left alone. CmdParameters order is
                    // custId, custName, custAddress, pickOrderNo, new state, old state, operator.
                    _strSql = " update t_wmsOutRequest set state =@state ,pickOrderNo =@pickOrderNo,operater =@operId,lastmodified = getdate()  where   state =@stateOld  and customerId = @custId and customerName =@custName and custAddress =@custAddress  ";

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@custId", vModel.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@custName", vModel.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@custAddress", vModel.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@pickOrderNo", vModel.CmdParameters[3]);
                    sqlCmd.Parameters.AddWithValue("@state", vModel.CmdParameters[4]);
                    sqlCmd.Parameters.AddWithValue("@stateOld", vModel.CmdParameters[5]);
                    sqlCmd.Parameters.AddWithValue("@operId", vModel.CmdParameters[6]);

                    break;


                case 1210: //订单处于已准备的状态
                    // Case 1210 applies the same change to requests listed in t_wmsOutRequestTmp,
                    // in parameter order pickOrderNo, new state, old state, operator.
                    _strSql = " update t_wmsOutRequest set state =@state ,pickOrderNo =@pickOrderNo,operater =@operId,lastmodified = getdate()  where   state =@stateOld  and exists(select 1 from t_wmsOutRequestTmp where orderno = t_wmsoutRequest.orderNo) ";

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@pickOrderNo", vModel.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@state", vModel.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@stateOld", vModel.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@operId", vModel.CmdParameters[3]);

                    break;

                case 1211: //拣选单不能生成或挂起：订单处于已准备的状态
                    // Case 1211 changes the state of requests already carrying the given
                    // pickOrderNo and still in @stateOld. The pickOrderNo itself is kept.
                    _strSql = " update t_wmsOutRequest set state =@state ,operater =@operId,lastmodified = getdate()  where   state =@stateOld and  pickOrderNo =@pickOrderNo ";

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@pickOrderNo", vModel.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@state", vModel.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@stateOld", vModel.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@operId", vModel.CmdParameters[3]);

                    break;



                case 1300:   //可用库存计算出库订单状态（欠货，可用，无库存）、

                    // Case 1300 runs four updates in one batch. First, requests with no pick
                    // order, a state above OP_READY and no row in v_stockOutRequestNoStock move to
                    // @statePrepare. Second, requests with no pick order, a state at or above
                    // OP_APPROVED and a row in that view move to OP_NO_STOCK. The comparisons use
                    // the numeric enum values.
                    _strSql = " update t_wmsOutRequest  set state =@statePrepare  where 1=1   and state > @orderStateReady   and pickOrderNo is null  and not exists(select 1 from [v_stockOutRequestNoStock]   where orderNo = t_wmsOutRequest.orderNo);";
                    _strSql += " update t_wmsOutRequest  set state =@orderStateNoStock  where 1=1   and state >= @orderStateApproved   and pickOrderNo is null  and exists(select 1 from [v_stockOutRequestNoStock]   where orderNo = t_wmsOutRequest.orderNo);";

                    //设置无库存的出库单详单的状态
                    _strSql += "  update t_wmsOutDetail  set state =@stateNoStock ,description =@descNoStock,operater =@operId,lastmodified = getdate()  where exists(select 1 from [v_stockOutRequestNoStock]  where id = t_wmsOutDetail.id);";

                    //更新之前无库存的详单还原为未定位
                    _strSql += "  update t_wmsOutDetail set state =@dStateReady ,description ='',operater =@operId,lastmodified = getdate()  where  state =@stateNoStock  and exists (select 1 from t_wmsOutRequest where pickOrderNo is null and orderNo = t_wmsOutDetail.orderNo) and not exists(select 1 from [v_stockOutRequestNoStock] where id = t_wmsOutDetail.id);";

                    // The detail updates mark lines listed in the no-stock view with @stateNoStock
                    // and its description. Lines that still carry @stateNoStock but have left the
                    // view, on orders without a pick order, return to @dStateReady with an empty
                    // description. Slots 0 to 4 come from the caller; the three order-state
                    // thresholds come from OutOrderState.
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@stateNoStock", vModel.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@descNoStock", vModel.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@dStateReady", vModel.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@statePrepare", vModel.CmdParameters[3]);
                    sqlCmd.Parameters.AddWithValue("@operId", vModel.CmdParameters[4]);
                    sqlCmd.Parameters.AddWithValue("@orderStateReady", (int)OutOrderState.OP_READY);
                    sqlCmd.Parameters.AddWithValue("@orderStateNoStock", (int)OutOrderState.OP_NO_STOCK);
                    sqlCmd.Parameters.AddWithValue("@orderStateApproved", (int)OutOrderState.OP_APPROVED);
                    break;



                case 1400: //按照出库单进行可用量计算

                    // Case 1400 reads the availability view for one order number.
                    _strSql = "select * from  v_stockOutDetailByOrder where orderNo =@orderNo";

                    sqlCmd.Parameters.AddWithValue("@orderNo", vModel.CmdParameters[0]);
             
                    sqlCmd.CommandText = _strSql;

                    break;

                case 1500: //可用库存出库单重新计算

                    // Case 1500 removes requests in state 0. Their details are deleted first,
                    // because that delete finds them through the header's state and would match
                    // nothing once the headers are gone.
                    _strSql = "delete from t_wmsOutDetail where exists(select 1 from t_wmsOutRequest where state =0 and orderNo = t_wmsOutDetail.orderNo);";
                    _strSql += " delete from  t_wmsOutRequest where state =0  ";

                    sqlCmd.CommandText = _strSql;


                    break;

               case 1600://分油站制单
                    // Up to @cnt requests in @state, ordered by customer. Slot 0 feeds TOP and
                    // must be a non-negative integer.
                    _strSql = "select top(@cnt) * from  t_wmsOutRequest where state =@state order by customerId";
                    sqlCmd.Parameters.AddWithValue("@cnt",vModel.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@state",vModel.CmdParameters[1]);

                    sqlCmd.CommandText = _strSql;


                    break;

               case 1610: //插入订单到临时表
                    // The insert has no column list, so t_wmsOutRequestTmp must take exactly one
                    // value, the order number.
                    _strSql = "insert into t_wmsOutRequestTmp values(@orderNo);";
                    sqlCmd.Parameters.AddWithValue("@orderNo",vModel.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;

                                
                break;

                
                case 1620: //删除订单临时表
                     _strSql = "delete from t_wmsOutRequestTmp";

                    // An empty first parameter clears the whole temp table; any other value
                    // deletes only that order. Slot 0 must be non-null, since ToString is called
                    // on it.
                    if (!string.IsNullOrEmpty(vModel.CmdParameters[0].ToString())){
                      _strSql += "  where orderNo =@orderNo ;";
                      sqlCmd.Parameters.AddWithValue("@orderNo", vModel.CmdParameters[0]);
                    }

                    sqlCmd.CommandText = _strSql;
                    
                break;

           case 1630://分油站制单
                // Same text and parameter order as case 1600.
                _strSql = "select top(@cnt) * from  t_wmsOutRequest where state =@state order by customerId";
                sqlCmd.Parameters.AddWithValue("@cnt",vModel.CmdParameters[0]);
                sqlCmd.Parameters.AddWithValue("@state",vModel.CmdParameters[1]);
                sqlCmd.CommandText = _strSql;
                break;
                
           case 1640: 
                // Cases 1640, 1670, 1680 and 1660 each read one stock-not-available view: by
                // skuId, by batch, by goodsId, or without qualifier.
                _strSql = "select * from  v_stockOutDetailByCustStockNotAvailableBySkuId  ";
                sqlCmd.CommandText = _strSql;
            break;

        

           case 1670://查看油品物理批次库存是否可用
           _strSql = "select * from  v_stockOutDetailByCustStockNotAvailableByBatch  ";
                sqlCmd.CommandText = _strSql;
           break;

            case 1680:  //查看油品逻辑分区库存总量是否依旧可用
                _strSql = "select * from  v_stockOutDetailByCustStockNotAvailableByGoodsId  ";
                sqlCmd.CommandText = _strSql;
                break;
           case 1650://判断订单是否生成可用量
            // Case 1650 selects a constant 1 per row, so only whether any row exists carries
            // information.
            _strSql = "select 1 from  v_stockOutDetailByCust ";
                sqlCmd.CommandText = _strSql;
           break;

            case 1660:
                _strSql = "select * from  v_stockOutDetailByCustStockNotAvailable  ";
                sqlCmd.CommandText = _strSql;
                break;

           case 1700: //根据客户分组拣货单查出订单
               
                // Parameter order is pick group, pick start, due date, request state, detail
                // state.
                _strSql = "select * from v_stockOutRequest4DasSumDetailInfo where "
                                   + "  [pickgroup] =@pickGroup "
                                   + "and [pickStartOn] =@pickStartOn "
                                   +" and duedate =@dueDate "
                                   +" and requestState =@orderState "
                                   +" and state =@detailState ";

                sqlCmd.Parameters.AddWithValue("@pickGroup", vModel.CmdParameters[0]);
                sqlCmd.Parameters.AddWithValue("@pickStartOn", vModel.CmdParameters[1]);
                sqlCmd.Parameters.AddWithValue("@dueDate", vModel.CmdParameters[2]);
                sqlCmd.Parameters.AddWithValue("@orderState", vModel.CmdParameters[3]);
                sqlCmd.Parameters.AddWithValue("@detailState", vModel.CmdParameters[4]);
                sqlCmd.CommandText = _strSql;
                break;

            case 1701:
                // Case 1701 pages by ID descending, then orders the chosen page by custcount
                // descending. For example, the 20 highest IDs are picked and then shown by
                // custcount. Appended conditions must be empty or start with AND.
                _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM v_stockOutRequest4DasSumDetailInfo WHERE 1 = 1 " + vModel.CmdParameters[0].ToString();

                _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END order by custcount desc";
                _strSql += ";SELECT COUNT(*) FROM v_stockOutRequest4DasSumDetailInfo WHERE 1 = 1   " + vModel.CmdParameters[0].ToString();

                sqlCmd.CommandText = _strSql;
                sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);

                sqlCmd.CommandText = _strSql;
            break;

            case 1702:

                // Cases 1702 and 1703 read the same detail view, filtered by skuId or by goodsId.
                _strSql = "select   * from  [v_stockOutRequest4DasDetail] where skuId=@skuId";
                sqlCmd.Parameters.AddWithValue("@skuId", vModel.CmdParameters[0]);

                sqlCmd.CommandText = _strSql;
            break;

            case 1703:

                _strSql = "select   * from  [v_stockOutRequest4DasDetail] where goodsId=@goodsId";

                sqlCmd.Parameters.AddWithValue("@goodsId", vModel.CmdParameters[0]);

                sqlCmd.CommandText = _strSql;
            break;

            case 1800: //生成分拣单

                 // Case 1800 creates a pick sheet in one batch. The insert copies matching summary
                 // rows into t_wmsOutPickDetail under @pickOrderNo. The update then stamps the
                 // orders with that number and OP_PICK_PROC. The update must run second, because
                 // it changes the state that both statements filter on.
                 _strSql = "insert into  t_wmsOutPickDetail (pickOrderNo,skuId,skucode,goodsId,batch,count,bulkCount,batch1Count,boxcnt,state,operater ) select @pickOrderNo,skuId,skucode,goodsId,batch,count,bulkCount,batch1Count,boxcnt,state, @operater from v_stockOutRequest4DasSumDetailInfo where "
                                  + "  [pickgroup] =@pickGroup "
                                  + "and [pickStartOn] =@pickStartOn "
                                  +" and duedate =@dueDate "
                                  +" and requestState =@orderState1 "
                                  +" and state =@detailState ";

                _strSql +=  "; update t_wmsOutRequest set state= @orderState2 ,pickOrderNo =@pickOrderNo where pickgroup =@pickGroup and pickStartOn =@pickStartOn and duedate =@dueDate and state =@orderState1 ";


                // CmdParameters order is pickGroup, pickStartOn, dueDate, old order state, detail
                // state, pickOrderNo, operator.
                sqlCmd.Parameters.AddWithValue("@pickGroup", vModel.CmdParameters[0]);
                sqlCmd.Parameters.AddWithValue("@pickStartOn", vModel.CmdParameters[1]);

                sqlCmd.Parameters.AddWithValue("@dueDate", vModel.CmdParameters[2]);

                sqlCmd.Parameters.AddWithValue("@orderState1", vModel.CmdParameters[3]);
                sqlCmd.Parameters.AddWithValue("@detailState", vModel.CmdParameters[4]);

                sqlCmd.Parameters.AddWithValue("@pickOrderNo", vModel.CmdParameters[5]);
                sqlCmd.Parameters.AddWithValue("@operater", vModel.CmdParameters[6]);
                sqlCmd.Parameters.AddWithValue("@orderState2", (int)OutOrderState.OP_PICK_PROC);


                
                
                sqlCmd.CommandText = _strSql;
            break;

            case 1900: //可用库存为零或存在空订单时查询空号
                // Case 1900 lists available detail rows whose skuId is NULL or 0.
                _strSql = "select   * from  [v_stockOutRequestDetail_available] where  skuId is null or skuId=0";
            sqlCmd.CommandText = _strSql;

            break;

            case 2000: //根据分拣单号查找信息
                _strSql = "select   * from  t_wmsOutRequest where  pickOrderno=@pickorder";
                sqlCmd.CommandText = _strSql;
                sqlCmd.Parameters.AddWithValue("@pickorder", vModel.CmdParameters[0]);
            break;

            case 2100: //修改订单详单欠货状态，库存不足
                // Case 2100 sets state 1 and the given description on every detail line of the
                // order for that skuId. It does not update operater or lastmodified.
                _strSql = "  update t_wmsOutDetail set state= @stateLack ,description= @desc  where orderNo =@orderNo and skuId =@skuId";
                sqlCmd.CommandText = _strSql;
                sqlCmd.Parameters.AddWithValue("@orderNo", vModel.CmdParameters[0]);
                sqlCmd.Parameters.AddWithValue("@skuId", vModel.CmdParameters[1]);
                sqlCmd.Parameters.AddWithValue("@desc", vModel.CmdParameters[2]);
                sqlCmd.Parameters.AddWithValue("@stateLack", 1);//欠货

            break;

            default:
                    break;

            }



        }

        #endregion

    }
}
