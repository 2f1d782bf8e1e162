/*
 * Builds the SQL text and parameters for pick-request operations in the warehouse schema, one
 * shape of query or update per numeric operation flag. CmdPrepare lets the base class prepare the
 * command first, then switches on _cust_op_flag to replace CommandText and add parameters. Inputs
 * come from the model's CmdParameters array by position, so each caller must fill the slots in the
 * order its case reads them. Several cases join multiple statements with semicolons, so the
 * command returns several result sets or runs several updates in one batch, in the order written.
 * Case 99 also reads the row range fields _rownumStart and _rownumEnd.
 */
using System;
using System.Data.SqlClient;

using ZalviRo.Utils;
using System.Resources;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// WmsOutPickRequest_Imp 摘要说明
    /// </summary>
    /// 
    [Serializable]
    internal class WmsOutPickRequest_Imp : WmsOutPickRequest_base_Imp
    {
        /// <summary>
        /// Overrides the base preparation. The base call runs first, and the switch then overwrites
        /// CommandText for every flag it handles. There is no default case, so a flag not listed
        /// leaves the command exactly as the base class prepared it.
        /// </summary>
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);

            // The hard cast throws InvalidCastException if modelObj is not a WmsOutPickRequest.
            // Every case below reads its inputs from m.CmdParameters.
            WmsOutPickRequest m = (WmsOutPickRequest)modelObj;
            #region 子类再细化
            // Each case sets both CommandText and its parameters. A parameter added without a
            // matching name in the text is ignored by SQL Server. A name used in the text but
            // never added makes execution fail.
            switch (_cust_op_flag)
            {
                case 99:
                    {
                        // sqlWhere is concatenated raw after "DR = 1 ", so it must be empty or
                        // begin with a connector such as " AND ...". The same fragment is reused
                        // in the count query so that the page and the total use the same filter.
                        string sqlWhere = m.CmdParameters[0].ToString();
                        // ROW_NUMBER numbers every matching row by PRIORITY then ID. The outer
                        // query can then cut out one page by that number.
                        _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY PRIORITY, ID) as sortNo  FROM v_stockOutRequestWithDetails r  WHERE DR = 1 " + sqlWhere;
                        // The page bounds are inclusive. With _rownumStart 21 and _rownumEnd 40,
                        // rows numbered 21 through 40 come back, which is 20 rows, still in
                        // PRIORITY, ID order.
                        _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY PRIORITY,ID "; //添加MSSQL 2005分页条件 

                        // The second statement gives a second result set holding the total number
                        // of matching rows, which the reader needs to compute the page count.
                        _strSql += ";SELECT COUNT(*) FROM v_stockOutRequestWithDetails r WHERE DR = 1 " + sqlWhere; //添加MSSQL 2005分页条件 
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                        sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                        sqlCmd.CommandText = _strSql;
                    }
                    break;

                case 100: //get
                    {
                        // Fetches the request header by its pick order number, taken from
                        // CmdParameters[0].
                        _strSql = "SELECT * FROM t_wmsOutPickRequest WHERE PICKORDERNO = @PICKORDERNO";

                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@PICKORDERNO", m.CmdParameters[0]);
                    }
                    break;
                case 101: //get
                    {//检查是否重复
                        // Looks for an existing request with the same pickGroup, pickStartOn and
                        // dueDate from slots 0, 1 and 2. A non-empty result means an equal request
                        // already exists.
                        _strSql = "SELECT * FROM t_wmsOutPickRequest WHERE pickGroup = @pickGroup and pickStartOn =@pickStartOn and dueDate =@dueDate";

                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@pickGroup", m.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@pickStartOn", m.CmdParameters[1]);
                        sqlCmd.Parameters.AddWithValue("@dueDate", m.CmdParameters[2]);
                    }
                    break;
                case 200://按单头id信息执行某SQL语句
                    {
                        // Returns every pick detail row of one pick order, with no row limit.
                        _strSql = "SELECT * FROM v_stockOutPickDetail WHERE PICKORDERNO = @ORDERNO";

                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@ORDERNO", m.CmdParameters[0]);
                    }
                    break;
                case 210://按单头订单号执行某SQL语句
                    {
                        // This is the same lookup as flag 200, but TOP (@cnt) caps it at
                        // WmsConstants.PAGER_SIZE rows.
                        _strSql = "SELECT  TOP (@cnt) * FROM v_stockOutPickDetail WHERE PICKORDERNO = @ORDERNO";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@ORDERNO", m.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@cnt", WmsConstants.PAGER_SIZE);
                    }
                    break;
                case 300:
                    {
                        // Lists every request in one state. Higher priority comes first, and older
                        // createtime breaks ties.
                        _strSql = "SELECT    *  FROM [t_wmsOutPickRequest]   where   state =@state order by priority desc , createtime ";
                        sqlCmd.Parameters.AddWithValue("@state", m.CmdParameters[0]);
                        sqlCmd.CommandText = _strSql;
                    }
                    break;
                case 301:
                    {
                        // Slot 0 is orderType and slot 1 is state. bulkPickState > -1 drops
                        // requests whose bulk pick state is -1 or lower. The filters below are
                        // appended before ORDER BY, so they must stay ahead of it.
                        _strSql = "SELECT  TOP (@cnt) *  FROM [t_wmsOutPickRequest] r   where   orderType =@orderType and state =@state and bulkPickState>-1";
                        // Slot 2 must hold a WaveRule, or the cast throws.
                        WaveRule rule = (WaveRule)m.CmdParameters[2];
                        // A lineId of zero or less means no route filter. A positive value keeps
                        // only requests whose customer has a row for that line in t_tmsLineDetail.
                        if (rule.lineId > 0)
                        {
                            _strSql += " and exists(select 1 from t_tmsLineDetail where custId =r.customerId and lineid =@lineId ) ";
                            sqlCmd.Parameters.AddWithValue("@lineId", rule.lineId);
                        }
                        // An empty or null sales value adds no filter. Otherwise a request is kept
                        // only if one of its out requests has that salesperson.
                        if (!String.IsNullOrEmpty(rule.sales))
                        {
                            _strSql += " and exists(select 1 from t_wmsOutRequest where pickOrderNo = r.pickorderNo and salesperson =@sales  ) ";
                            sqlCmd.Parameters.AddWithValue("@sales", rule.sales);
                        }
                        _strSql += " order by priority desc , createtime ";

                        sqlCmd.Parameters.AddWithValue("@orderType", m.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@state", m.CmdParameters[1]);
                        // Integer division halves the page size and drops any remainder. For
                        // example, a PAGER_SIZE of 25 would cap this query at 12 rows.
                        sqlCmd.Parameters.AddWithValue("@cnt", WmsConstants.PAGER_SIZE / 2);
                        sqlCmd.CommandText = _strSql;
                    }
                    break;
                case 3011:
                    {
                        // The port-level conditions are built as an inner subquery first. It is
                        // wrapped in the outer request query only after every filter has been
                        // appended.
                        _strSql = "select  1 from v_stockOutPort port where recType=1  and dpsorder is null and elabId >0 and voltype=0   and bulkPickState =1";
                        // Here the WaveRule is in slot 0, not slot 2 as in flags 301, 303 and 305.
                        WaveRule rule = (WaveRule)m.CmdParameters[0];
                        if (rule.lineId > 0)
                        {
                            // @orderType is fixed to 0 below. Port rows of any other orderType
                            // pass this OR unchanged, so the line filter binds only orderType 0
                            // rows.
                            _strSql += " and ( orderType!= @orderType or  exists(select 1 from v_tmsLineDetail where custid = port.customerId and lineId =@lineId))";
                            sqlCmd.Parameters.AddWithValue("@lineId", rule.lineId);
                        }
                        if (!String.IsNullOrEmpty(rule.owner))
                        {
                            // This works the same way as the line filter: the owner code is
                            // enforced only for port rows whose orderType is 0.
                            _strSql += " and ( orderType!= @orderType or  ownercode =@ownerCode ) ";
                            sqlCmd.Parameters.AddWithValue("@ownerCode", rule.owner);
                        }
                        sqlCmd.Parameters.AddWithValue("@orderType", 0);
                        // This clause refers to alias r, which exists only in the outer query
                        // built on the next line. The order matters: it must be appended before
                        // the wrap, so the subquery is correlated to each outer request.
                        _strSql += " and pickOrderNo = r.pickOrderNo";
                        // A request is returned when at least one of its port rows meets all the
                        // conditions. The result is ordered by priority ascending and capped at
                        // half the page size, as in flag 301.
                        _strSql = "SELECT  TOP (@cnt) *  FROM [t_wmsOutPickRequest] r  where exists(" + _strSql + ") order by priority";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@cnt", WmsConstants.PAGER_SIZE / 2);
                    }
                    break;
                case 302:
                    {
                        // This is flag 301 without the row cap, the bulkPickState check or
                        // WaveRule filters: all requests of one orderType and state.
                        _strSql = "SELECT *  FROM [t_wmsOutPickRequest]   where   orderType =@orderType and state =@state order by priority desc , createtime ";
                        sqlCmd.Parameters.AddWithValue("@orderType", m.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@state", m.CmdParameters[1]);

                        sqlCmd.CommandText = _strSql;
                    }
                    break;
                case 303:
                    {
                        // Returns partition pick records whose state lies between
                        // enumOutStockRequestStatus.拣货完成 and 移库中, both inclusive. The partition
                        // must be a t_node row with flag > 0 whose parent has flag 2005. It must
                        // also have no row yet in t_wmsOutPickLable_tmp.
                        _strSql = "SELECT  TOP (@cnt) *  FROM [v_stockOutPartionBulkPickDetailRecords] r   where  orderType =@orderType   and state >=@state1 and state <=@state2 and part =@part and exists(SELECT 1  FROM [t_node] n where exists (select 1 from t_node where flag =2005 and n.parentid =id)  and flag >0 and not exists( select 1 from t_wmsOutPickLable_tmp where partion =n.id ) and n.id =r.part)";
                        // The rule is read from slot 2. Slot 0 is orderType and slot 1 is the
                        // partition id, bound below.
                        WaveRule rule = (WaveRule)m.CmdParameters[2];
                        if (rule.lineId > 0)
                        {
                            _strSql += " and exists(select 1 from t_tmsLineDetail where custId =r.customerId and lineid =@lineId ) ";
                            sqlCmd.Parameters.AddWithValue("@lineId", rule.lineId);
                        }
                        if (!String.IsNullOrEmpty(rule.sales))
                        {
                            _strSql += " and exists(select 1 from t_wmsOutRequest where pickOrderNo = r.pickorderNo and salesperson =@sales  ) ";
                            sqlCmd.Parameters.AddWithValue("@sales", rule.sales);
                        }
                        // Sorting by pickOrderNo after priority keeps the records of one pick
                        // order together inside the PART_REC_SIZE cap.
                        _strSql += " order by priority desc ,pickOrderNo, createtime ";
                        sqlCmd.Parameters.AddWithValue("@orderType", m.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@part", m.CmdParameters[1]);
                        sqlCmd.Parameters.AddWithValue("@state1", ZalviRo.Utils.enumOutStockRequestStatus.拣货完成);
                        sqlCmd.Parameters.AddWithValue("@state2", ZalviRo.Utils.enumOutStockRequestStatus.移库中);
                        sqlCmd.Parameters.AddWithValue("@cnt", WmsConstants.PART_REC_SIZE);
                        sqlCmd.CommandText = _strSql;
                    }
                    break;
                case 304:
                    {
                        // Lists the partition nodes, those with flag > 0 under a parent with flag
                        // 2005, that have no label rows yet in t_wmsOutPickLable_tmp.
                        _strSql = "SELECT *  FROM [t_node] n where exists (select 1 from t_node where flag =2005 and n.parentid =id)   and flag >0 and not exists( select 1 from t_wmsOutPickLable_tmp where partion =n.id )  ";
                        sqlCmd.CommandText = _strSql;
                    }
                    break;
                case 305:
                    {
                        // This differs from flag 303 in two ways. The state bounds are strict, so
                        // records exactly at 拣货完成 or 移库中 are excluded. There is also no
                        // partition-node or existing-label check.
                        _strSql = "SELECT  TOP (@cnt) *  FROM [v_stockOutPartionBulkPickDetailRecords] r   where  orderType =@orderType   and  state  >@state1 and state  <@state2 and part =@part ";
                        WaveRule rule = (WaveRule)m.CmdParameters[2];
                        if (rule.lineId > 0)
                        {
                            _strSql += " and exists(select 1 from t_tmsLineDetail where custId =r.customerId and lineid =@lineId ) ";
                            sqlCmd.Parameters.AddWithValue("@lineId", rule.lineId);
                        }
                        if (!String.IsNullOrEmpty(rule.sales))
                        {
                            _strSql += " and exists(select 1 from t_wmsOutRequest where pickOrderNo = r.pickorderNo and salesperson =@sales  ) ";
                            sqlCmd.Parameters.AddWithValue("@sales", rule.sales);
                        }

                        _strSql += " order by priority desc ,pickOrderNo, createtime ";
                        sqlCmd.Parameters.AddWithValue("@orderType", m.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@part", m.CmdParameters[1]);
                        sqlCmd.Parameters.AddWithValue("@state1", ZalviRo.Utils.enumOutStockRequestStatus.拣货完成);
                        sqlCmd.Parameters.AddWithValue("@state2", ZalviRo.Utils.enumOutStockRequestStatus.移库中);
                        sqlCmd.Parameters.AddWithValue("@cnt", WmsConstants.PART_REC_SIZE);
                        sqlCmd.CommandText = _strSql;
                    }
                    break;
                case 306:
                    {//PDA生成波次标签 分区流
                        // Returns every partition node under a flag 2005 parent, whether or not
                        // labels already exist for it.
                        _strSql = "SELECT *  FROM [t_node] n where exists (select 1 from t_node where flag =2005 and n.parentid =id)   and flag >0    ";
                        sqlCmd.CommandText = _strSql;
                    }
                    break;
                case 307:
                    {//商户 - 墙标模式 wave-out stock
                        // The query text is identical to flag 306.
                        _strSql = "SELECT *  FROM [t_node] n where exists (select 1 from t_node where flag =2005 and n.parentid =id)   and flag >0 ";
                        sqlCmd.CommandText = _strSql;
                    }
                    break;
                case 308:
                    {//商户 - 标签墙

                        // Returns the bulk-pick records of one order that are still at
                        // bulkPickState 0.
                        _strSql = "SELECT *  FROM [v_stockOutPartionBulkPickDetailRecords] r  where  orderNo =@pickOrderno and bulkPickState=0   ";
                        // Slot 1 is turned into text and then into a 16-bit integer. A null slot
                        // throws NullReferenceException, non-numeric text throws FormatException,
                        // and a value outside Int16 throws OverflowException. Zero or a negative
                        // value means all partitions.
                        if (Convert.ToInt16(m.CmdParameters[1].ToString()) > 0)
                        {
                            _strSql += " and partion = @partion ";
                            sqlCmd.Parameters.AddWithValue("@partion", m.CmdParameters[1]);
                        }

                        sqlCmd.Parameters.AddWithValue("@pickOrderno", m.CmdParameters[0]);

                        // Skips records that already have a label row pointing to them by
                        // recordId. Running this flag again therefore returns only records not yet
                        // labelled.
                        _strSql += " and not exists(select 1 from t_wmsOutPickLable_tmp where recordId =r.id ) ";


                        sqlCmd.CommandText = _strSql;
                    }
                    break;
                case 309:
                    {//商户 - 标签墙

                        // Reads the label rows of one pick order that are still at state 0.
                        _strSql = "SELECT *  FROM [t_wmsOutPickLable_tmp] r  where  pickOrderNo =@pickOrderno and state=0   ";
                        // This uses the same partition rule as flag 308. A slot 1 value greater
                        // than zero restricts the rows to that partition, and zero or less returns
                        // all of them.
                        if (Convert.ToInt16(m.CmdParameters[1].ToString()) > 0)
                        {
                            _strSql += " and partion = @partion ";
                            sqlCmd.Parameters.AddWithValue("@partion", m.CmdParameters[1]);
                        }
                        sqlCmd.Parameters.AddWithValue("@pickOrderno", m.CmdParameters[0]);
                        sqlCmd.CommandText = _strSql;
                    }
                    break;
                case 399:
                    {//散件拣取任务结果（有效单明细数据）
                        // Clears dpsorder on port rows of requests with desk 0 and a wave
                        // assigned. The text starts with an empty statement, which SQL Server
                        // accepts.
                        _strSql = ";    update t_wmsoutpickport set dpsorder=null where  exists( select 1 from t_wmsOutPickRequest where desk=0   and waveOrder is not null and  pickorderno = t_wmsoutpickport.pickOrderNo) "; //还原号码牌相关数据                    
                        // This must run after the port reset. It sets waveOrder to null, and the
                        // first statement finds its rows through waveOrder is not null. In the
                        // reverse order, that first statement would match nothing.
                        _strSql += " ; UPDATE t_wmsOutPickRequest  SET bulkPickState =@bulkstate,state=@state, waveOrder=null   from t_wmsOutPickRequest    WHERE     desk=0  and waveOrder is not null  ";

                        sqlCmd.Parameters.AddWithValue("@bulkstate", ZalviRo.Utils.enumBulkPickState.已出库); //拣货数量为0.其他相关状态会由出库操作触发
                        sqlCmd.Parameters.AddWithValue("@state", ZalviRo.Utils.enumOutStockRequestStatus.已出库);


                        sqlCmd.CommandText = _strSql;
                    }
                    break;
                case 400:
                    {//拣取任务结果（有效单明细数据）
                        // This condition is shared by every statement below. It uses the alias b,
                        // so each statement names t_wmsOutPickRequest as b. It matches requests
                        // whose waveOrder appears as a dpsOrder in t_wmsOutPickLable_tmp, not the
                        // @WAVEORDER value.
                        String cond = " exists (select 1 from t_wmsOutPickLable_tmp where dpsOrder= b.WAVEORDER)";
                        _strSql = "UPDATE t_wmsOutPickRequest  SET bulkPickState =@bulkSTATE, waveEnd = getDate() ,operater =@operater,lastmodified = getdate()   from t_wmsOutPickRequest b   WHERE " + cond;
                        _strSql += "; UPDATE t_wmsOutPickDetail SET bulkPickState =@bulkSTATE ,operater =@operater,lastmodified = getdate() from t_wmsOutPickDetail a  WHERE exists(select 1 from t_wmsOutPickRequest b where a.pickOrderNo = b.pickOrderNo and " + cond + ");";
                        // Only detail lines whose bulkcount equals count move to the pick state.
                        // For example, a line with count 10 and bulkcount 10 is updated, while
                        // count 10 and bulkcount 6 keeps its state.
                        _strSql += "; UPDATE t_wmsOutPickDetail SET state = @pickSTATE  ,operater =@operater,lastmodified = getdate() from t_wmsOutPickDetail a  WHERE exists(select 1 from t_wmsOutPickRequest b where a.pickOrderNo = b.pickOrderNo and " + cond + ") and bulkcount =count;";
                        _strSql += "; UPDATE t_wmsOutPickDetail_tmp SET state = @pickSTATE   ,operater =@operater,lastmodified = getdate() from t_wmsOutPickDetail_tmp a  WHERE exists(select 1 from t_wmsOutPickRequest b where a.pickOrderNo = b.pickOrderNo and " + cond + ") ;";
                        _strSql += "; UPDATE t_wmsOutPickDetail_tmp SET  bulkPickState =@bulkSTATE ,operater =@operater,lastmodified = getdate() from t_wmsOutPickDetail_tmp a  WHERE exists(select 1 from t_wmsOutPickRequest b where a.pickOrderNo = b.pickOrderNo and " + cond + ") and bulkcount =count;";
                        // Headers move to enumOutStockRequestStatus.移库中 only when batchPickState
                        // is -1 or 2. Other headers keep their state while their bulk state still
                        // changes above.
                        _strSql += "; UPDATE t_wmsOutPickRequest  SET state =@requestSTATE  ,operater =@operater,lastmodified = getdate()  from t_wmsOutPickRequest b  WHERE  batchPickState in(-1,2) and " + cond;
                        // Copies each header's state to its out requests. It must follow the
                        // header update on the previous line, or the old state would be copied.
                        _strSql += "; UPDATE t_wmsOutRequest   SET STATE = b.state ,operater =@operater,lastmodified = getdate() from t_wmsOutRequest a  ,t_wmsOutPickRequest b where  a.pickOrderNo = b.pickorderNo and " + cond;
                        // Only this last statement uses @WAVEORDER. It marks that wave's port rows
                        // as picked and sets pickCount equal to count.
                        _strSql += "; UPDATE [t_wmsOutPickPort]   set state =@portPickState,pickCount=[count] where dpsOrder=@WAVEORDER";

                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@WAVEORDER", m.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@bulkSTATE", ZalviRo.Utils.enumBulkPickState.已拣货);
                        sqlCmd.Parameters.AddWithValue("@requestSTATE", ZalviRo.Utils.enumOutStockRequestStatus.移库中);
                        sqlCmd.Parameters.AddWithValue("@pickSTATE", ZalviRo.Utils.enumPickStatus.已出库);
                        sqlCmd.Parameters.AddWithValue("@operater", m.CmdParameters[1]);
                        sqlCmd.Parameters.AddWithValue("@portPickState", ZalviRo.Utils.enumDpsStatus.已拣货);
                    }
                    break;
                case 401:
                    {//标签墙拣取任务结果（有效单明细数据）
                        // This repeats the flag 400 sequence for one pick order in slot 0. There
                        // are no temp-detail or port updates.
                        _strSql = "UPDATE t_wmsOutPickRequest SET bulkPickState =@bulkSTATE, waveEnd = getDate() ,operater =@operater,lastmodified = getdate()  WHERE pickOrderNo =@pickOrderNo;";
                        _strSql += " UPDATE t_wmsOutPickDetail SET bulkPickState =@bulkSTATE ,operater =@operater,lastmodified = getdate() from t_wmsOutPickDetail a  WHERE exists(select 1 from t_wmsOutPickRequest b where a.pickOrderNo = b.pickOrderNo and b.pickOrderNo =@pickOrderNo);";
                        _strSql += " UPDATE t_wmsOutPickDetail SET state = @pickSTATE  ,operater =@operater,lastmodified = getdate() from t_wmsOutPickDetail a  WHERE exists(select 1 from t_wmsOutPickRequest b where a.pickOrderNo = b.pickOrderNo and b.pickOrderNo =@pickOrderNo ) and bulkcount =count;";
                        // As in flag 400, the header state changes only when batchPickState is -1
                        // or 2. The statement must come before the out-request copy on the next
                        // line.
                        _strSql += "UPDATE t_wmsOutPickRequest SET state =@requestSTATE  ,operater =@operater,lastmodified = getdate()  WHERE pickOrderNo =@pickOrderNo and batchPickState in(-1,2);";
                        _strSql += " UPDATE t_wmsOutRequest SET STATE = b.state ,operater =@operater,lastmodified = getdate() from t_wmsOutRequest a  ,t_wmsOutPickRequest b where  a.pickOrderNo = b.pickorderNo and b.pickOrderNo =@pickOrderNo";

                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@pickOrderNo", m.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@bulkSTATE", ZalviRo.Utils.enumBulkPickState.已拣货);
                        sqlCmd.Parameters.AddWithValue("@requestSTATE", ZalviRo.Utils.enumOutStockRequestStatus.移库中);
                        sqlCmd.Parameters.AddWithValue("@pickSTATE", ZalviRo.Utils.enumPickStatus.已出库);
                        sqlCmd.Parameters.AddWithValue("@operater", m.CmdParameters[1]);
                    }
                    break;
                case 410://拣货作业开始时触发
                    {
                        // Stamps waveStart and stores the bulk state given in slot 1 on the
                        // header. Slot 2 is the operator.
                        _strSql = "UPDATE t_wmsOutPickRequest SET bulkPickState =@bulkSTATE, waveStart = getDate(),operater =@operater,lastmodified = getdate()  WHERE pickOrderNo =@pickOrderNo;";
                        // Detail lines change only when bulkCount > 0 or bulkPickState >= 0. A
                        // line with bulkCount 0 and bulkPickState -1 is left alone.
                        _strSql += " UPDATE t_wmsOutPickDetail SET bulkPickState =@bulkSTATE ,operater =@operater,lastmodified = getdate()  where pickOrderNo =@pickOrderNo and (bulkCount>0 or bulkPickState >=0)";

                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@pickOrderNo", m.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@bulkSTATE", m.CmdParameters[1]);
                        sqlCmd.Parameters.AddWithValue("@operater", m.CmdParameters[2]);
                    }
                    break;
                case 411://标签墙拣货开始时触发
                    {
                        _strSql = "UPDATE t_wmsOutPickRequest SET bulkPickState =@bulkSTATE, waveStart = getDate(),operater =@operater,lastmodified = getdate()  WHERE pickOrderNo =@pickOrderNo;";
                        // This is like flag 410, but only detail lines that have a label row in
                        // partition @part (slot 1) change. The label row matches by pick order and
                        // by orderDetailId against the detail id. Slots 2 and 3 are state and
                        // operator.
                        _strSql += " UPDATE t_wmsOutPickDetail SET bulkPickState =@bulkSTATE ,operater =@operater,lastmodified = getdate() from t_wmsOutPickDetail pd where pickOrderNo =@pickOrderNo and (bulkCount>0 or bulkPickState >=0) and exists(select 1 from t_wmsOutPickLable_tmp where pickorderNo =pd.pickorderno and partion =@part and [orderDetailId] =pd.id )";

                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@pickOrderNo", m.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@part", m.CmdParameters[1]);
                        sqlCmd.Parameters.AddWithValue("@bulkSTATE", m.CmdParameters[2]);
                        sqlCmd.Parameters.AddWithValue("@operater", m.CmdParameters[3]);
                    }
                    break;
                case 420://分播作业开始时（缺货后）触发
                    {
                        // This is the batch-pick version of flag 410, setting batchPickState
                        // instead of bulkPickState. Slot 1 is the state and slot 2 the operator.
                        _strSql = "UPDATE t_wmsOutPickRequest SET batchPickState =@batchSTATE, waveStart = getDate(),operater =@operater ,lastmodified = getdate() WHERE pickOrderNo =@pickOrderNo;";
                        // A line changes if its batchPickState is already 0 or more, or if count
                        // exceeds bulkCount. For example, count 10 with bulkCount 6 is updated,
                        // while count 10 with bulkCount 10 and batchPickState -1 is not.
                        _strSql += " UPDATE t_wmsOutPickDetail SET batchPickState =@batchSTATE,operater =@operater,lastmodified = getdate()   where pickOrderNo =@pickOrderNo and (batchPickState >=0 or count -bulkCount > 0)";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@pickOrderNo", m.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@batchSTATE", m.CmdParameters[1]);
                        sqlCmd.Parameters.AddWithValue("@operater", m.CmdParameters[2]);
                    }
                    break;
                case 430:
                    {
                        // The header and its out requests both get orderState from slot 1. Detail
                        // lines get the separate detailState from slot 2.
                        _strSql = "UPDATE t_wmsOutPickRequest SET state =@orderState,operater =@operater ,lastmodified = getdate() WHERE pickOrderNo =@pickOrderNo";
                        _strSql += "; UPDATE t_wmsOutPickDetail SET state =@detailState,operater =@operater,lastmodified = getdate()   where pickOrderNo =@pickOrderNo ";
                        _strSql += "; UPDATE t_wmsOutRequest SET state =@orderState,operater =@operater,lastmodified = getdate()   where pickOrderNo =@pickOrderNo ";

                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@pickOrderNo", m.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@orderState", m.CmdParameters[1]);
                        sqlCmd.Parameters.AddWithValue("@detailState", m.CmdParameters[2]);
                        sqlCmd.Parameters.AddWithValue("@operater", m.CmdParameters[3]);
                    }
                    break;
                case 500: //for sql run test
                    {
                        // Returns at most 11 label rows.
                        _strSql = "SELECT top 11 * FROM t_wmsOutPickLable_tmp ";
                        sqlCmd.CommandText = _strSql;
                    }
                    break;
                case 550:
                    {//清空波次
                        // Returns at most 11 requests in enumOutStockRequestStatus.复核中.
                        _strSql = "SELECT top 11 * FROM t_wmsOutPickRequest where state= @state ";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@state", ZalviRo.Utils.enumOutStockRequestStatus.复核中);
                    }
                    break;
                case 600:
                    {
                        _strSql = "SELECT top 500 *  FROM v_stockOutRequestDetail where 1=1 ";
                        // Slot 0 is unboxed to bool, and a non-bool value throws. False gives one
                        // result set of out-request details for the orderNo in slot 1.
                        if ((bool)m.CmdParameters[0] == false)
                        {
                            _strSql += " and orderNo= @orderNo ";
                            sqlCmd.Parameters.AddWithValue("@orderNo", m.CmdParameters[1]);
                        }
                        else
                        {
                            // True gives three result sets in this order: pick rows, request
                            // details and stock records, all filtered by the pick order number in
                            // slot 1. The middle query reuses the detail text set above, so that
                            // line must stay before this one.
                            _strSql = "SELECT top 500  *  FROM v_stockOutRequestPick where 1=1  and pickOrderNo= @pickOrderNo ;" + _strSql + " and pickOrderNo= @pickOrderNo ; select top 500  * from v_reportStockRecord where orderno=@pickOrderNo";
                            sqlCmd.Parameters.AddWithValue("@pickOrderNo", m.CmdParameters[1]);
                        }
                        sqlCmd.CommandText = _strSql;
                    }
                    break;
                case 700:
                    {
                        // Returns the wave pick detail rows of one waveOrder from slot 0.
                        _strSql = "SELECT * from [v_stockOutWavePickDetail] where  waveOrder = @waveOrder ";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@waveOrder", m.CmdParameters[0]);
                    }
                    break;
                case 710: //拣货复核总果
                    {
                        _strSql = "SELECT * FROM v_stockOutBulkInCurrentWave  ";
                        sqlCmd.CommandText = _strSql;
                    }
                    break;
                case 720:
                    {
                        _strSql = "SELECT * FROM v_stockOutPartionBulkInCurrentWave  ";
                        sqlCmd.CommandText = _strSql;
                    }
                    break;
                case 800:
                    {
                        // The first result set is validation rows for one desk, with a constant
                        // xuhao of 0. It adds the header's bulkpickstate through a per-row
                        // subquery.
                        _strSql = "select  0 xuhao, *,(select bulkpickstate from t_wmsOutPickRequest where pickorderno =a.pickorderno) as orderBulkPickstate  from v_stockOutPickDetailValidation a where  desk=@desk ";
                        // The enum is converted to its integer and written into the text, not
                        // passed as a parameter. getdate()-@days subtracts whole days, so with
                        // VALIDATION_KEEP_DAYS of 7 only rows created in the last 7 days qualify.
                        _strSql += " " +
                        " and orderState <= " + Convert.ToInt32(ZalviRo.Utils.enumBulkPickState.验货完成) + "  and createtime > getdate()-@days";
                        _strSql += " ; ";
                        // The second result set is seeding rows for the same desk and day window,
                        // up to the 播种完成 state instead of 验货完成.
                        _strSql += "select * from [v_stockOutPickDetailSeeds]" + " where  desk=@desk " + "  and orderState <= " + Convert.ToInt32(ZalviRo.Utils.enumBulkPickState.播种完成) + "  and createtime > getdate()-@days";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@desk", m.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@days", WmsConstants.VALIDATION_KEEP_DAYS);
                    }
                    break;
                case 810:
                    {
                        // Returns stock-out details for every order whose out-request row points
                        // to the pick order in slot 0.
                        _strSql = "SELECT * from [v_stockOutDetail_wms] v where  exists (select 1 from t_wmsOutRequest where orderNo = v.orderNo and pickOrderNo =@pickOrderNo  ) ";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@pickOrderNo", m.CmdParameters[0]);
                    }
                    break;
                case 900:
                    {
                        // The INSERT has no column list, so the select must match the column order
                        // of t_wmsOutPickDetail_tmp: six header columns, then every detail column.
                        // Only lines with bulkCount > 0 are copied, for a whole wave.
                        _strSql = " insert into t_wmsOutPickDetail_tmp  select a.desk,a.bulkPickState as orderState,a.waveOrder,a.seedsPickNo,a.seedsPort,a.seedsLabelId,b.*  from   t_wmsOutPickRequest a inner join t_wmsOutPickDetail b on a.pickOrderNo = b.pickOrderNo  where   waveOrder = @waveNo  and b.bulkCount > 0";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@waveNo", m.CmdParameters[0]);
                    }
                    break;
                case 9001:
                    {
                        // This is the same copy as flag 900, narrowed to one pick order within the
                        // wave (slots 0 and 1).
                        _strSql = " insert into t_wmsOutPickDetail_tmp  select a.desk,a.bulkPickState as orderState,a.waveOrder,a.seedsPickNo,a.seedsPort,a.seedsLabelId,b.*  from   t_wmsOutPickRequest a inner join t_wmsOutPickDetail b on a.pickOrderNo = b.pickOrderNo  where   waveOrder = @waveNo and a.pickOrderNo = @pickNo  and b.bulkCount > 0";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@waveNo", m.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@pickNo", m.CmdParameters[1]);
                    }
                    break;
                case 901:
                    {
                        // This is the same copy as flag 900, selected by pick order number only,
                        // with no wave condition.
                        _strSql = " insert into t_wmsOutPickDetail_tmp  select a.desk,a.bulkPickState as orderState,a.waveOrder,a.seedsPickNo,a.seedsPort,a.seedsLabelId,b.*  from   t_wmsOutPickRequest a inner join t_wmsOutPickDetail b on a.pickOrderNo = b.pickOrderNo  where   a.pickOrderNo = @pickOrderNo  and b.bulkCount > 0";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@pickOrderNo", m.CmdParameters[0]);
                    }
                    break;
                case 1000:
                    {
                        // Reads back the temp detail rows of one pick order, such as those copied
                        // by flags 900, 9001 or 901.
                        _strSql = "select * from t_wmsOutPickDetail_tmp where pickOrderNo=@pickOrder;";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@pickOrder", m.CmdParameters[0]);
                    }
                    break;
                case 1100:
                    {
                        // pdaOuting > 0 keeps only rows whose pdaOuting is positive.
                        _strSql = "SELECT * from [v_stockOutWavePickDetail] where pickOrderNo = @pickOrderNo and pdaOuting >0  ";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@pickOrderNo", m.CmdParameters[0]);
                    }
                    break;
                case 11001:
                    {
                        // This applies the same pdaOuting filter as flag 1100, keyed by seeds pick
                        // number and skuId.
                        _strSql = "SELECT * from [v_stockOutWavePickDetail] where  seedsPickNo = @seedsPickNo and pdaOuting >0   and skuId=@skuid";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@seedsPickNo", m.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@skuid", m.CmdParameters[1]);
                    }
                    break;
                case 1101:
                    {
                        // The first result set totals quantities per label, port and desk, aliased
                        // to the names the reader expects. pick_count sums bulkCount, and
                        // send_count sums bulkCount minus confirmedCount.
                        _strSql = " select seedsLabelId as ele_lab_id,0 as ele_address,  seedsPort as port,sum(bulkCount) as pick_count, sum(bulkcount - confirmedCount)as send_count,desk as color,desk as ele_order ";
                        _strSql += " from  t_wmsOutPickDetail_tmp";
                        _strSql += " where seedsPickNo = @seedsPickNo";
                        _strSql += " and goodsId =@goodsId and batch =@batch";
                        // Rows already fully confirmed are dropped before grouping. For example,
                        // rows (bulkCount 5, confirmed 2) and (bulkCount 3, confirmed 3) on one
                        // label give pick_count 5 and send_count 3.
                        _strSql += " and bulkcount - confirmedCount > 0";
                        _strSql += " group by seedsLabelId,seedsPort,desk";
                        // The second result set is the matching validation rows, filtered the same
                        // way but with no confirmation filter.
                        _strSql += "; select * from v_stockOutPickDetailValidation   ";
                        _strSql += " where seedsPickNo = @seedsPickNo";
                        _strSql += " and goodsId =@goodsId and batch =@batch";

                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@seedsPickNo", m.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@goodsId", m.CmdParameters[1]);
                        sqlCmd.Parameters.AddWithValue("@batch", m.CmdParameters[2]);
                    }
                    break;
                case 1102:
                    {
                        // Counts the rows for this seeds pick, goods and batch that are still
                        // below 验货完成. A result of 0 means every such row has reached it.
                        _strSql = "select count(*) as cnt from v_stockOutPickDetailValidation   ";
                        _strSql += " where seedsPickNo = @seedsPickNo";
                        _strSql += " and goodsId =@goodsId and batch =@batch";
                        _strSql += " and bulkPickState < @orderState";

                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@seedsPickNo", m.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@goodsId", m.CmdParameters[1]);
                        sqlCmd.Parameters.AddWithValue("@batch", m.CmdParameters[2]);
                        sqlCmd.Parameters.AddWithValue("@orderState", ZalviRo.Utils.enumBulkPickState.验货完成);


                    }
                    break;
                case 1103:
                    {
                        // Counts the rows for one seeds pick and label whose bulkPickState is
                        // below the integer value of enumDpsStatus.播种中.
                        _strSql = "select count(*) as cnt from v_stockOutPickDetailValidation   ";
                        _strSql += " where seedsPickNo = @seedsPickNo";
                        _strSql += " and seedsLabelId =@labId ";
                        _strSql += " and bulkPickState < @state";

                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@seedsPickNo", m.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@labId", m.CmdParameters[1]);
                        sqlCmd.Parameters.AddWithValue("@state", ZalviRo.Utils.enumDpsStatus.播种中);
                    }
                    break;
                case 1104:
                    {
                        // Returns all validation rows for one seeds pick and label.
                        _strSql = "select *　from v_stockOutPickDetailValidation   ";
                        _strSql += " where seedsPickNo = @seedsPickNo";
                        _strSql += " and seedsLabelId =@labId ";

                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@seedsPickNo", m.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@labId", m.CmdParameters[1]);
                    }
                    break;
                case 1105:
                    {
                        // Counts the rows of a seeds pick still below 验货完成. A result of 0 means
                        // the whole seeds pick has reached that state.
                        _strSql = "select count(*) as cnt from v_stockOutPickDetailValidation   ";
                        _strSql += " where seedsPickNo = @seedsPickNo";
                        _strSql += " and bulkpickstate <@state ";

                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@seedsPickNo", m.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@state", ZalviRo.Utils.enumBulkPickState.验货完成);
                    }
                    break;
                case 1200:
                    {
                        // Deletes temp detail rows that are both past 已拣货 and checked more than
                        // VALIDATION_KEEP_DAYS days ago. Rows with a null checkedTime fail the
                        // date comparison and are kept.
                        _strSql = "DELETE FROM t_wmsOutPickDetail_tmp where orderState > @bulkPickOrderState ";
                        _strSql += " and checkedTime < getdate()-@days";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@bulkPickOrderState", ZalviRo.Utils.enumBulkPickState.已拣货);
                        sqlCmd.Parameters.AddWithValue("@days", ZalviRo.Utils.WmsConstants.VALIDATION_KEEP_DAYS);

                    }
                    break;
                case 1300://验货异常
                    {
                        // Lists validation exceptions for the state in slot 0, ordered by
                        // waveOrder and then by desk descending.
                        _strSql = "SELECT * FROM v_stockOutValidationException where bulkPickState =@state order by waveOrder,desk desc";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@state", m.CmdParameters[0]);
                    }
                    break;
                case 1400://播种异常
                    {
                        // The 播种中 value is written into the text as an integer.
                        _strSql = "SELECT * FROM v_stockOutValidationException where bulkPickState =" + Convert.ToInt32(ZalviRo.Utils.enumBulkPickState.播种中) + "";
                        // A null slot 0 returns exceptions for every desk. Any other value limits
                        // them to that desk.
                        if (m.CmdParameters[0] != null)
                        {
                            _strSql += " and desk=@desk";
                            sqlCmd.Parameters.AddWithValue("@desk", m.CmdParameters[0]);
                        }
                        _strSql += "  order by waveOrder desc";
                        sqlCmd.CommandText = _strSql;
                    }
                    break;
                case 1500://获取常规波次未分拣订单明细
                    {
                        // Both batchpickstate bounds, from slots 1 and 2, are inclusive.
                        _strSql = "SELECT *  FROM  [t_wmsOutPickRequest] where state =@status and batchpickstate >=@batchpickstate1 and batchpickstate <=@batchpickstate2 order by waveOrder desc";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@status", m.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@batchpickstate1", m.CmdParameters[1]);
                        sqlCmd.Parameters.AddWithValue("@batchpickstate2", m.CmdParameters[2]);
                    }
                    break;
                case 1510://获取临时波次未分拣订单明细
                    {
                        // Returns detail lines of 临时波次 requests whose orderDate falls on the
                        // server's current day. datediff(day, ...) = 0 compares calendar days, not
                        // a 24-hour window. Only lines below the status in slot 0 are kept.
                        _strSql = "SELECT * FROM [t_wmsoutpickdetail] a where 1=1  and exists(select 1 from [t_wmsOutPickRequest]  where pickorderNo = a.pickorderNo and orderType =@orderType and datediff(day,orderDate,getDate())=0) and batchpickstate <@pickStatus";
                        sqlCmd.Parameters.AddWithValue("@orderType", ZalviRo.Utils.enumOutStockOrderType.临时波次);
                        sqlCmd.Parameters.AddWithValue("@pickStatus", m.CmdParameters[0]);
                        sqlCmd.CommandText = _strSql;
                    }
                    break;
                case 1600://单头使用
                    {
                        // volType must be strictly greater than the enumInstockVolType.精确体积 value.
                        // The slots are status, then minimum batchpickstate, then pick order
                        // number.
                        _strSql = "SELECT *  FROM  [v_stockOutWavePickDetail] where pickOrderNo= @pickOrderNo and state =@status and volType > @volType and batchpickstate >=@batchpickstate";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@status", m.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@batchpickstate", m.CmdParameters[1]);
                        sqlCmd.Parameters.AddWithValue("@pickOrderNo", m.CmdParameters[2]);
                        sqlCmd.Parameters.AddWithValue("@volType", ZalviRo.Utils.enumInstockVolType.精确体积);
                    }
                    break;
                case 1610://分批拣货
                    {
                        // Batch pick details of one pick order, sorted by part.
                        _strSql = "SELECT *  FROM  [v_stockOutBatchPickDetail] where pickOrderNo= @pickOrderNo order by part";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@pickOrderNo", m.CmdParameters[0]);
                    }
                    break;
                case 1620://常规拣货队列
                    {
                        // Reads the route pick-request rows of one pick order.
                        _strSql = "SELECT *  FROM  [v_tmsPickRequest] where pickOrderNo= @pickOrderNo ";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@pickOrderNo", m.CmdParameters[0]);
                    }
                    break;
                case 1700://常规拣货队列
                    {
                        // This is like flag 1600, but with no volType condition. The slot order is
                        // the same: status, batchpickstate, pick order number.
                        _strSql = "SELECT *  FROM  [v_stockOutPickDetail] where pickOrderNo= @pickOrderNo and state =@status and batchpickstate >=@batchpickstate";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@status", m.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@batchpickstate", m.CmdParameters[1]);
                        sqlCmd.Parameters.AddWithValue("@pickOrderNo", m.CmdParameters[2]);
                    }
                    break;
                case 1900:
                    {
                        // Fetches a single wave pick detail row by id.
                        _strSql = "SELECT *  FROM  [v_stockOutWavePickDetail] where id =@recid";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@recid", m.CmdParameters[0]);
                    }
                    break;
                case 2000://获取分播缺货明细
                    {
                        // Batch pick details in the state from slot 0, leaving out 临时波次 orders.
                        _strSql = "SELECT *  FROM  [v_stockOutBatchPickDetail] where orderType !=@repOrder and state= @pickstate ";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@pickstate", m.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@repOrder", enumOutStockOrderType.临时波次);
                    }
                    break;
                case 2100://获取分播缺货单头
                    {
                        // Returns every row of the batch pick order header view.
                        _strSql = "SELECT * from v_stockOutBatchPickOrder4Wince";
                        sqlCmd.CommandText = _strSql;
                    }
                    break;
                case 2200:
                    {
                        // The columns are selected by their Chinese names, so the reader must use
                        // those same names.
                        _strSql = "SELECT [商品],[批号],[货位],[数量],[商品类别],[厂家] from v_stockOutBatchPickDetail4Wince where pickOrderNo = @pickOrderNo";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@pickOrderNo", m.CmdParameters[0]);
                    }
                    break;
                case 2300:
                    {
                        _strSql = " SELECT distinct 分区, [货位] ,零库位,[商品],[数量],[件] , [批号],[商品类别],[厂家], id,takeBy,goodsId,skuId,flowno  from v_stockRepInTasks4Wince where " +
                            "  state =@state and orderDate >= @orderDate ";

                        // Slot 3 is turned into text, so a null slot throws. An empty value adds
                        // no flowNo filter.
                        if (!String.IsNullOrEmpty(m.CmdParameters[3].ToString()))
                        {
                            _strSql += " and isnull(flowNo,'') =@flowNo";
                            sqlCmd.Parameters.AddWithValue("@flowNo", m.CmdParameters[3]);
                        }
                        // A value of zero or less in slot 4 adds no operator filter.
                        if (Convert.ToInt32(m.CmdParameters[4].ToString()) > 0)
                        {
                            _strSql += " and partionEmpId  =@operId";
                            sqlCmd.Parameters.AddWithValue("@operId", m.CmdParameters[4]);
                        }

                        // An empty slot 2 falls back to midnight 100 days before today. That date
                        // is formatted with the current culture's short date pattern and sent as a
                        // string for SQL Server to convert.
                        String evalStr = m.CmdParameters[2].ToString(); int vl=-1;
                        vl = -100;
                        if (String.IsNullOrEmpty(evalStr)) { DateTime tt = DateTime.Now; tt = tt.Date; tt = tt.AddDays(vl); evalStr = tt.ToShortDateString(); }
                        // ORDER BY is appended only after the optional filters above, because SQL
                        // requires it last.
                        _strSql += " order by 货位";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@orderDate", evalStr);
                        sqlCmd.Parameters.AddWithValue("@ordertype", m.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@state", m.CmdParameters[1]);

                    }
                    break;
                case 2301:
                    {
                        _strSql = " SELECT * from v_stockOutBatchPickDetail where ordertype = @orderType  and state =@state and orderDate >= @orderDate ";
                        // This uses the same 100-day default start date as flag 2300 when slot 2
                        // is empty.
                        String evalStr = m.CmdParameters[2].ToString(); int vl=-1;
                        vl = -100;
                        if (String.IsNullOrEmpty(evalStr)) { DateTime tt = DateTime.Now; tt = tt.Date; tt = tt.AddDays(vl); evalStr = tt.ToShortDateString(); }
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@orderDate", evalStr);
                        sqlCmd.Parameters.AddWithValue("@ordertype", m.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@state", m.CmdParameters[1]);
                        sqlCmd.Parameters.AddWithValue("@flowNo", m.CmdParameters[3]);
                    }
                    break;
                case 2302:
                    {
                        // Returns the batch pick detail columns by their Chinese names, ordered by
                        // waveOrder.
                        _strSql = " SELECT  [货区], [货位] ,[商品],[数量] ,[件] ,[状态]  ,[分配人], [线路] from v_stockOutBatchPickDetail4Wince where ordertype = @orderType  and state =@state and orderDate >= @orderDate " +
                            " and takeBy =@takeBy order by waveOrder";
                        // This uses the same 100-day default start date as flags 2300 and 2301.
                        String evalStr = m.CmdParameters[2].ToString(); int vl=-1;
                        vl = -100;
                        if (String.IsNullOrEmpty(evalStr)) { DateTime tt = DateTime.Now; tt = tt.Date; tt = tt.AddDays(vl); evalStr = tt.ToShortDateString(); }
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@orderDate", evalStr);
                        sqlCmd.Parameters.AddWithValue("@ordertype", m.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@state", m.CmdParameters[1]);
                        sqlCmd.Parameters.AddWithValue("@flowNo", m.CmdParameters[3]);
                    }
                    break;
                case 2400:
                    {//订单优先级更改
                        // The text returned by Customer_Imp.addIdList, which is given sqlCmd and
                        // slot 0, is appended right after IN. Every listed pick order gets the
                        // priority in slot 1.
                        _strSql = " update t_wmsOutPickRequest set priority =@priority ,operater =@operId,lastmodified = getdate()  where pickOrderNo in " + Customer_Imp.addIdList(sqlCmd, m.CmdParameters[0]);
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@priority", m.CmdParameters[1]);
                        sqlCmd.Parameters.AddWithValue("@operId", m.CmdParameters[2]);
                    }
                    break;
                case 2500://判断是否由无单作业出库单
                    {
                        // TOP 1 is enough to tell whether any request has the given
                        // batchPickState. An empty result means none does.
                        _strSql = "select top 1 * from t_wmsOutPickRequest where batchPickState=@batchState ";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@batchState", m.CmdParameters[0]);
                    }
                    break;
                case 2600://拣货单的ERP销售单
                    {
                        // Returns the ERP sale rows linked to the pick order in slot 0.
                        _strSql = "select * from t_erp_sale where pickOrder=@pickOrder ";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@pickOrder", m.CmdParameters[0]);
                    }
                    break;
            }
            #endregion
        }
    }
}
