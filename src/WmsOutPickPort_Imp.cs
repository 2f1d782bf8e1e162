/*
 * Turns a custom operation flag into the SQL text and parameters for pick-port data, after the
 * base preparation has run. Each case casts modelObj to WmsOutPickPort and reads its inputs by
 * position from CmdParameters. What each position means changes from case to case, so callers must
 * fill the array in the order the chosen case expects. Reads go to the t_wmsOutPickPort table or
 * to views over it, and cases 400, 401, 410 and 1600 update state and operator or checker columns.
 * Cases 99 and 800 page through results and also return a total count.
 */
using System;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;
namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// [业务实体层]
    /// </summary>
    [Serializable]
    class WmsOutPickPort_Imp : WmsOutPickPort_base_Imp
    {

        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            // Runs first, so the cases below overwrite CommandText and add parameters on top of
            // what it prepared; a flag with no case here is left as the base call set it.
            base.CmdPrepare(sqlCmd);
   

            switch (_cust_op_flag)
            {
                    #region 根据条件查询数据视图
                case 99:
                    // wmsOutPickPort is declared only here; later cases cast modelObj again inline
                    // instead.
                    WmsOutPickPort wmsOutPickPort = (WmsOutPickPort)modelObj;
                    // This is a plain case-sensitive substring test. A filter such as " and
                    // saleOrder = 'S1'" switches to the view carrying sale orders, while
                    // "saleOrder='S1'" has no space before = and so does not match; it uses the
                    // plain view.
                    bool hasSaleOrder = wmsOutPickPort.CmdParameters[0].ToString().Contains("saleOrder =");
                    if (hasSaleOrder)
                    {
                        // The filter text is appended raw after WHERE 1 = 1, so it must be empty
                        // or start with AND; rows are numbered with the highest ID first.
                        _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM [v_stockOutBatchPickDetailWithSaleOrder]  WHERE 1 = 1 " + wmsOutPickPort.CmdParameters[0].ToString();
                        // Keeps rows numbered @START to @END inclusive, for example 21 to 40 for
                        // the second page of twenty.
                        _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                        // The unpaged count uses the same view and filter, so the reader gets the
                        // page first and the total as a second result set.
                        _strSql += ";SELECT COUNT(*) FROM [v_stockOutBatchPickDetailWithSaleOrder]  WHERE 1 = 1 " + wmsOutPickPort.CmdParameters[0].ToString();
                    }
                    else {
                        _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM v_stockOutBatchPickDetail  WHERE 1 = 1 " + wmsOutPickPort.CmdParameters[0].ToString();
                        _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                        _strSql += ";SELECT COUNT(*) FROM v_stockOutBatchPickDetail  WHERE 1 = 1 " + wmsOutPickPort.CmdParameters[0].ToString();
                    }
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", this._rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", this._rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;
                    #endregion

                    #region 根据名称检索对象
                case 100:
                    _strSql = "SELECT * FROM t_wmsOutPickPort WHERE NAME = @NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", ((WmsOutPickPort)modelObj).CmdParameters[0]);
                    break;
                #endregion

                    #region 加载拣货单所有的需要领取的拣货数据
                case 200:
                    _strSql = "SELECT * FROM t_wmsOutPickPort WHERE pickOrderNo = @pickOrderNo";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@pickOrderNo", ((WmsOutPickPort)modelObj).CmdParameters[0]);
                    break;
                    #endregion

                    #region 根据id获取单个记录
                case 300:
                    // Reads by ID from the v_stockOutPort view rather than the table, so the row
                    // carries the view's columns.
                    _strSql = "SELECT * FROM [v_stockOutPort] WHERE ID = @Id";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@Id", ((WmsOutPickPort)modelObj).CmdParameters[0]);
                    break;
                #endregion

                    #region 修改状态
                case 400:
                    // CmdParameters[0] is the row ID, [1] the new state and [2] the operator;
                    // lastmodified is stamped from the database clock.
                    _strSql = "UPDATE t_wmsOutPickPort SET STATE = @STATE ,operater =@operater,lastmodified = getdate() WHERE ID = @Id";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@Id", ((WmsOutPickPort)modelObj).CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@STATE", ((WmsOutPickPort)modelObj).CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@operater", ((WmsOutPickPort)modelObj).CmdParameters[2]);
                    break;
                #endregion

                    #region 更新新的状态和复核人
                case 401:
                    // Matches every row sharing pickDetailId, not a single ID, and writes the one
                    // @operater value to both operater and checkby; [3] becomes checkBy2.
                    _strSql = "UPDATE t_wmsOutPickPort SET STATE = @STATE ,operater =@operater,lastmodified = getdate() , checkby=@operater,checkBy2=@checkBy2,checkTime=getdate(),checkByTime2=getdate() WHERE pickDetailId = @pickDetailId";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@pickDetailId", ((WmsOutPickPort)modelObj).CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@STATE", ((WmsOutPickPort)modelObj).CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@operater", ((WmsOutPickPort)modelObj).CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@checkBy2", ((WmsOutPickPort)modelObj).CmdParameters[3]);
                    break;
                #endregion

                #region 领取后修改状态
                case 410:
                    // Rows are selected by recordId. The one @operater value fills both pickby and
                    // operater, and pickTime and lastmodified are both stamped.
                    _strSql = "UPDATE t_wmsOutPickPort SET STATE = @STATE ,pickby=@operater,pickTime=getdate(),operater =@operater,lastmodified = getdate() WHERE recordId = @recordId";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@recordId", ((WmsOutPickPort)modelObj).CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@STATE", ((WmsOutPickPort)modelObj).CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@operater", ((WmsOutPickPort)modelObj).CmdParameters[2]);
                    break;
                #endregion

                    #region 根据 build或pickorderno拣货任务状态：线上状态为指定的待取
                case 500:
                    // Counts rows in the state given in [1]. [2] is turned to text and parsed as a
                    // Boolean, so it must read True or False: True keeps volType above 0, and
                    // False keeps 0 or below.
                    _strSql = "SELECT COUNT(*) FROM t_wmsOutPickPort WHERE state =@STATE";

                    _strSql += Convert.ToBoolean(((WmsOutPickPort)modelObj).CmdParameters[2].ToString()) ? " and volType > 0" : " and volType <= 0";
                    // A pickOrderNo in [0] takes priority, and the wave filter is then skipped.
                    // [0] itself must not be null, because ToString is called on it.
                    if (!string.IsNullOrEmpty(((WmsOutPickPort)modelObj).CmdParameters[0].ToString()))
                    {
                        _strSql += " and pickOrderNo = @pickOrderNo ";
                        sqlCmd.Parameters.AddWithValue("@pickOrderNo", ((WmsOutPickPort)modelObj).CmdParameters[0]);
                    }
                    else
                    {
                        // Convert.ToString yields an empty string for a null [3], so a missing
                        // wave number falls to the last branch. That branch counts only rows
                        // already assigned to some wave.
                        if (!string.IsNullOrEmpty(Convert.ToString(((WmsOutPickPort)modelObj).CmdParameters[3])))
                        {
                            _strSql += " and waveOrder = @waveOrder ";
                            sqlCmd.Parameters.AddWithValue("@waveOrder", ((WmsOutPickPort)modelObj).CmdParameters[3]);
                        }
                        else
                        {
                            _strSql += " and waveOrder is not null ";
                        }
                    }
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@STATE", ((WmsOutPickPort)modelObj).CmdParameters[1]);
                    break;
                #endregion
                    #region 统计某个波次或出库单据的已经分配的数量
                case 600:
                    // Counts rows of one flowNo whose state is anything but the fixed value 2.
                    _strSql = "select count(*) from t_wmsOutPickPort where flowNo =@flowNo  and state !=@status";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@status", 2);
                    sqlCmd.Parameters.AddWithValue("@flowNo", ((WmsOutPickPort)modelObj).CmdParameters[0]);
                    break;
                #endregion

                    #region 根据规则过滤数据并排序
                case 700:
                    // Starts from rows with orderState 8, pick state 0 and no waveOrder yet; both
                    // numbers are bound as parameters below.
                    _strSql = "select  * from v_stockOutPort port where 1=1  and orderState =@orderState  and waveOrder is null and state =@pickState";
                    // CmdParameters[0] must hold a WaveRule; any other type fails this cast.
                    WaveRule rule = (WaveRule)((WmsOutPickPort)modelObj).CmdParameters[0];
                    // A lineId above 0 limits rows whose orderType equals StockOrderType.销售出库 to
                    // customers listed on that line in v_tmsLineDetail; rows of any other order
                    // type pass untouched.
                    if (rule.lineId >0)
                    {
                        _strSql += " and ( orderType!= @orderType or  exists(select 1 from v_tmsLineDetail where custid = port.customerId and lineId =@lineId))";
                        sqlCmd.Parameters.AddWithValue("@lineId", rule.lineId);
                    }
                    // A non-empty owner likewise keeps other order types and limits the matching
                    // order type to that owner code; with lineId 0 and no owner, only the base
                    // conditions apply.
                    if (!string.IsNullOrEmpty(rule.owner))
                    {
                        _strSql += " and ( orderType!= @orderType or  ownercode =@ownerCode ) ";
                        sqlCmd.Parameters.AddWithValue("@ownerCode", rule.owner);
                    }
                    _strSql += " order by priority,tranArea,pickOrderNo,voltype,partion,locationid";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@orderState", 8);
                    sqlCmd.Parameters.AddWithValue("@pickState", 0);
                    // @orderType is always bound, even when neither optional clause uses it.
                    sqlCmd.Parameters.AddWithValue("@orderType", (int)StockOrderType.销售出库);
                    break;
                #endregion

                    #region 根据单据找出一定数量的流通加工的单据
                case 701:
                    // TOP(@cnt) caps the rows at WmsConstants.MAX_CONTROL_DATA_IN_A_WAVE, taken in
                    // pickOrderNo order. Only rows with recType 1, voltype 0, an elabId above 0
                    // and no dpsorder qualify.
                    _strSql = "select  top(@cnt) * from v_stockOutPort port where recType=1  and dpsorder is null and elabId >0 and voltype=0 ";
                     // rule is assigned, not declared, because all switch sections share one scope
                     // and it was declared in case 700; declaring it again here would not compile.
                     rule = (WaveRule)((WmsOutPickPort)modelObj).CmdParameters[0];
                    if (rule.lineId >0)
                    {
                        _strSql += " and ( orderType!= @orderType or  exists(select 1 from v_tmsLineDetail where custid = port.customerId and lineId =@lineId))";
                        sqlCmd.Parameters.AddWithValue("@lineId", rule.lineId);
                    }
                    if (!string.IsNullOrEmpty(rule.owner))
                    {
                        _strSql += " and ( orderType!= @orderType or  ownercode =@ownerCode ) ";
                        sqlCmd.Parameters.AddWithValue("@ownerCode", rule.owner);
                    }
                    sqlCmd.Parameters.AddWithValue("@orderType", (int)StockOrderType.销售出库);
                    _strSql += " order by pickOrderNo;";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@cnt", WmsConstants.MAX_CONTROL_DATA_IN_A_WAVE);
                    break;
                #endregion
                    #region 根据波次分页查询拣货数据
                case 800:
                    // Page membership is decided by ID descending, but the outer query sorts each
                    // page by jobNo, so jobNo order holds within a page, not across pages.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM v_stockOutPort  WHERE waveOrder =@waveNo ";
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY jobNo ";
                    // The total counts every row of the wave, with the same @waveNo bound once for
                    // both statements.
                    _strSql += ";SELECT COUNT(*) FROM v_stockOutPort  WHERE waveOrder =@waveNo ";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", this._rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", this._rownumEnd);
                    sqlCmd.Parameters.AddWithValue("@waveNo", ((WmsOutPickPort)modelObj).CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    break;
                #endregion             
                    #region 按波次获取拣货数据

                case 801:
                    // Unlike 800, this reads the table with no paging and returns the whole wave
                    // in jobNo order.
                    _strSql = "select * from t_wmsOutPickPort where waveOrder =@waveNo order by jobNo ";
                    sqlCmd.Parameters.AddWithValue("@waveNo", ((WmsOutPickPort)modelObj).CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    break;
                #endregion

                    #region 拆分整件
                case 900:
                    // Returns all rows of a wave ordered by volType, then part and location.
                    _strSql = "SELECT * FROM [v_stockOutPort] WHERE waveOrder = @waveOrder";
                    _strSql += " order by volType,part,locationId";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@waveOrder", ((WmsOutPickPort)modelObj).CmdParameters[0]);
                    break;
                #endregion

                    #region 拆分整件
                case 910:
                    // Same as 900 but limited to the one volType given in [1].
                    _strSql = "SELECT * FROM [v_stockOutPort] WHERE waveOrder = @waveOrder and volType =@volType";
                    _strSql += " order by part,locationId";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@waveOrder", ((WmsOutPickPort)modelObj).CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@volType", ((WmsOutPickPort)modelObj).CmdParameters[1]);
                    break;
                #endregion

                #region 拆分整件
                case 920:
                    // Reads the summed view for one wave and volType, ordered by pickOrderNo and
                    // then jobNo.
                    _strSql = "SELECT * FROM [v_stockOutPortSum] WHERE waveOrder = @waveOrder and volType =@volType ";
                    _strSql += " order by pickOrderNo,jobNo";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@waveOrder", ((WmsOutPickPort)modelObj).CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@volType", ((WmsOutPickPort)modelObj).CmdParameters[1]);
                    break;
                #endregion



                    #region 拣货明细拣货接口  批次
                case 1000:
                    _strSql = "SELECT * FROM v_stockOutPort WHERE jobNo = @jobNo";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@jobNo", ((WmsOutPickPort)modelObj).CmdParameters[0]);
                    break;
                #endregion

                    #region 根据领取人获取数据列表
                case 1200:
                    // Lists state 0 rows held by the taker in [0]. [4] is the order type, [3] a
                    // Boolean that keeps only volType above 0 when true, [2] the line and [1] the
                    // partion.
                    _strSql = "SELECT * FROM [v_stockOutBatchPickDetail] WHERE state = 0";
                    _strSql += " and takeBy =@takeBy ";
                    _strSql += " and orderType =@orderType ";
                    sqlCmd.Parameters.AddWithValue("@orderType", ((WmsOutPickPort)modelObj).CmdParameters[4]);

                    if (Convert.ToBoolean(((WmsOutPickPort)modelObj).CmdParameters[3]))
                    {
                        _strSql += " and volType>0 ";
                    }


                    // Unlike 1100 and 1300, a line of 0 still filters here: isnull(lineid,0) = 0
                    // keeps rows with no line, while a negative value such as -1 drops the line
                    // filter. Convert.ToInt16 throws for values beyond 32767.
                    if (Convert.ToInt16(((WmsOutPickPort)modelObj).CmdParameters[2]) >= 0)
                    {
                        _strSql += " and isnull(lineid,0) = @lineId";
                        sqlCmd.Parameters.AddWithValue("@lineId", ((WmsOutPickPort)modelObj).CmdParameters[2]);
                    }

                    // Only a partion above 0 narrows the list; 0 or less leaves every partion in.
                    if (Convert.ToInt16(((WmsOutPickPort)modelObj).CmdParameters[1]) >0)
                    {
                        _strSql += " and partion =@partion";
                        sqlCmd.Parameters.AddWithValue("@partion", ((WmsOutPickPort)modelObj).CmdParameters[1]);
                    }
                    // Highest priority comes first, then location.
                    _strSql += " order by priority desc,locationid";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@takeBy", ((WmsOutPickPort)modelObj).CmdParameters[0]);
                    break;
                #endregion
                    #region 取得未分配档口的数据
                case 1100:
                    // Rows with a null or zero takeBy count as not yet taken. The positions differ
                    // from 1200: [0] is the partion, [1] the line, [2] the volType flag, [4] the
                    // order type and [5] an employee id; [3] is not read.
                    _strSql = "SELECT * FROM [v_stockOutBatchPickDetail] a WHERE isnull(takeBy,0) =0 ";
                    _strSql += " and orderType =@orderType ";
                    sqlCmd.Parameters.AddWithValue("@orderType", ((WmsOutPickPort)modelObj).CmdParameters[4]);

                    if (Convert.ToBoolean(((WmsOutPickPort)modelObj).CmdParameters[2]))
                    {
                        _strSql += " and volType>0 ";
                    }
                    _strSql += " and state = 0";


                    if (Convert.ToInt16(((WmsOutPickPort)modelObj).CmdParameters[0])>0)
                    {
                        _strSql += " and partion =@partion";
                        sqlCmd.Parameters.AddWithValue("@partion", ((WmsOutPickPort)modelObj).CmdParameters[0]);
                    }
                    if (Convert.ToInt16(((WmsOutPickPort)modelObj).CmdParameters[1]) > 0)
                    {
                        _strSql += " and isnull(lineid,0) = @lineId";
                        sqlCmd.Parameters.AddWithValue("@lineId", ((WmsOutPickPort)modelObj).CmdParameters[1]);
                    }
                    // An employee id above 0 limits rows to partions linked to that employee in
                    // v_empPartions; it is read with ToInt32, unlike the ToInt16 reads above.
                    if (Convert.ToInt32(((WmsOutPickPort)modelObj).CmdParameters[5]) > 0)
                    {
                        _strSql += " and exists(select 1 from v_empPartions where partion = a.partion and empId=@empId)";
                        sqlCmd.Parameters.AddWithValue("@empId",((WmsOutPickPort)modelObj).CmdParameters[5]);
                    }
                    // Sorted by ascending priority, the reverse of the descending order in 1200
                    // and 1300.
                    _strSql += " order by priority,locationid";
                    sqlCmd.CommandText = _strSql;
                    break;
                #endregion

                    #region wince管理系统
                case 1300:
                    // Returns only the fixed display columns named in this view; the inputs use
                    // the same positions as 1200.
                    _strSql = "SELECT [货区], [货位] ,[件],[线路],[数量],[商品] ,[分配人]   FROM [v_stockOutBatchPickDetail4Wince] WHERE  state = 0";
                    _strSql += " and orderType =@orderType ";
                    sqlCmd.Parameters.AddWithValue("@orderType", ((WmsOutPickPort)modelObj).CmdParameters[4]);
                    if (Convert.ToBoolean(((WmsOutPickPort)modelObj).CmdParameters[3]))
                    {
                        _strSql += " and volType>0 ";
                    }
                    // isnull turns a null takeBy into 0, so passing 0 in [0] lists rows nobody has
                    // taken.
                    _strSql += " and isnull(takeBy,0) =@takeby";

                    // Here a line of 0 or less means no line filter, unlike 1200.
                    if (Convert.ToInt16(((WmsOutPickPort)modelObj).CmdParameters[2]) >0)
                    {
                        _strSql += " and isnull(lineid,0) = @lineId";
                        sqlCmd.Parameters.AddWithValue("@lineId", ((WmsOutPickPort)modelObj).CmdParameters[2]);
                    }
                    if (Convert.ToInt16(((WmsOutPickPort)modelObj).CmdParameters[1]) > 0)
                    {
                        _strSql += " and partion =@partion";
                        sqlCmd.Parameters.AddWithValue("@partion", ((WmsOutPickPort)modelObj).CmdParameters[1]);
                    }
                    _strSql += " order by priority desc,货位";

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@takeby", ((WmsOutPickPort)modelObj).CmdParameters[0]);
                    break;
                #endregion
                case 1400:
                    // distinct removes repeated partion and partName pairs for the employee in
                    // [0].
                    _strSql = "SELECT  distinct [partion] ,[partName] FROM [v_empPartions] ";
                    _strSql += " where empid =@empId ";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@empId", ((WmsOutPickPort)modelObj).CmdParameters[0]);
                    break;
                case 1500:
                    _strSql = "SELECT * from t_wmsOutPickPort where recordId=@recId  ";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@recId", ((WmsOutPickPort)modelObj).CmdParameters[0]);
                    break;
                case 1600:
                    // Updates only voltype 0 rows of the pick order in [0]; [1] and [2] set the
                    // two checkers and [3] the state. Unlike 400, 401 and 410, it leaves operater
                    // and lastmodified alone.
                    _strSql = " update t_wmsOutPickPort set state =@state , checkby=@checkBy,checktime=getdate(),checkBy2=@checkBy2,checkByTime2=getdate() where  voltype =0  and  pickOrderNo=@pickorderNo ";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@pickorderNo", ((WmsOutPickPort)modelObj).CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@checkBy", ((WmsOutPickPort)modelObj).CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@checkBy2", ((WmsOutPickPort)modelObj).CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@state", ((WmsOutPickPort)modelObj).CmdParameters[3]);
                    break;

                case 1700:
                    _strSql = "SELECT * from [v_repStockOutInTasks] where takeBy =@takeBy  ";
                    _strSql += " and state =@state";
                    // [1] is the partion, applied only when above 0; [0] is the taker and [2] the
                    // state, and both are always bound.
                    if (Convert.ToInt16(((WmsOutPickPort)modelObj).CmdParameters[1].ToString()) > 0)
                    {
                        _strSql += " and partion =@partion";
                        sqlCmd.Parameters.AddWithValue("@partion", ((WmsOutPickPort)modelObj).CmdParameters[1]);
                    }
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@takeBy", ((WmsOutPickPort)modelObj).CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@state", ((WmsOutPickPort)modelObj).CmdParameters[2]);
                    break;
            }
        }
    }
}
