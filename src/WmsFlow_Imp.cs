/*
 * Builds the SQL for WmsFlow's numbered operations against t_wmsFlow and its task and report
 * views. CmdPrepare runs the base preparation and casts modelObj to WmsFlow. For the matched code
 * it then sets the command text and binds slot values or fixed states as named parameters. Codes
 * 900, 1000 and 1200 set records to state 1, the last two only from state 0. Code 1100 looks for
 * records already at 1, which is how WmsFlow.isStarted answers.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// t_wmsFlow表的映射,用于增创改查该表的记录
	/// </summary>
    [Serializable]
    internal class WmsFlow_Imp : WmsFlow_base_Imp
    {
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            WmsFlow _model = (WmsFlow)modelObj;

            // Filter values used only by code 500; they start at 0 and are filled only in that
            // case.
            int state = 0;
            int partion = 0;
            int empId = 0;
            int days=0;

            switch (_cust_op_flag)
            {
                case 99://分页查询
                    // Pages v_flowTasks, numbered by descending ID within the inclusive
                    // _rownumStart.._rownumEnd window, with slot 0 concatenated as raw SQL after
                    // "WHERE DR = 1 ". The second statement returns a count from t_wmsFlow with
                    // the same text appended.
                    _strSql = @"SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM v_flowTasks  WHERE DR = 1 " + _model.CmdParameters[0];
                    _strSql = @"SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    //总记录数
                    this._strSql = this._strSql + @";SELECT COUNT(*) FROM t_wmsFlow  WHERE DR = 1 " + _model.CmdParameters[0];

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    
                    sqlCmd.CommandText = _strSql;
                    break;
                case 100:
                    _strSql = @"SELECT * FROM t_wmsFlow WHERE NAME = @NAME";

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", _model.CmdParameters[0]);
                    break;
                case 200:
                    _strSql = @"SELECT * FROM t_wmsFlow WHERE flowNo = @flowNo";

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@flowNo", _model.CmdParameters[0]);
                    break;
              
                case 250:
                    // Matches flow, order and state, with slots in the order flowNo, orderNo,
                    // state, as the WmsFlow constructor fills them.
                    _strSql = @"SELECT * FROM t_wmsFlow WHERE flowNo = @flowNo and orderNo =@orderNo and state =@state";

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@flowNo", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@orderNo", _model.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@state", _model.CmdParameters[2]);
                    break;
                case 260://根据任务编码查询record
                    _strSql = @"SELECT * FROM t_wmsFlow WHERE task = @task ";

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@task", _model.CmdParameters[0]);
                    break;
                case 300:
                    // v_wmsFlow exposes the flow number under the column [流水号], so the filter uses
                    // that name.
                    _strSql = @"SELECT * FROM v_wmsFlow WHERE [流水号] = @flowNo";

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@flowNo", _model.CmdParameters[0]);
                    break;
                case 400:
                    // Hard delete of every record with the flow number, not a dr=0 update.
                    _strSql = @"delete from t_wmsFlow where flowNo= @flowNo";

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@flowNo", _model.CmdParameters[0]);
                    break;
                case 500:
                    // Returns at most the first 100 rows of v_flowTask4Wince. The view is aliased
                    // f so the employee check below can refer to f.taskPartion. Each filter below
                    // is added only when its value passes the test in front of it.
                    _strSql = @" select top 100 * from [v_flowTask4Wince] f where 1=1 ";
                    state = Convert.ToInt32(_model.cmdParameters[0]);
                    partion = Convert.ToInt32(_model.cmdParameters[1]);
                    empId = Convert.ToInt32(_model.cmdParameters[2]);
					days=Convert.ToInt32(_model.cmdParameters[3]);
					days=1000;
                    // Any state from 0 up becomes a filter, so a negative value is how to ask for
                    // all states.
                    if(state>=0 ){
                        _strSql+=" and [state] =@state";
                        sqlCmd.Parameters.AddWithValue("@state", state);

                    }
                    if(partion>0 ){
                        _strSql +=" and taskPartion =@partion";
                        sqlCmd.Parameters.AddWithValue("@partion", partion);
                    }
                    // Keeps tasks whose taskPartion has a v_partionEmployee row for the employee;
                    // tasks are not matched by their owner here.
                    if(empId>0 ){
                        _strSql+=" and exists(select 1 from v_partionEmployee where partion =f.taskPartion and empId=@emId)  ";
                        sqlCmd.Parameters.AddWithValue("@emId", empId);
                    }
                    // getdate()-@days subtracts whole days from now, so 30 keeps records created
                    // in the last 30 days.
                    if (days > 0)
                    {
                        _strSql += " and createtime > getdate()-@days";
                        sqlCmd.Parameters.AddWithValue("@days",days);
                    }
                    sqlCmd.CommandText= _strSql;
                    break;
				case 600:
                    _strSql = @"select * from [v_flowTasksDetail] where jobNo= @jobNo";

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@jobNo", _model.CmdParameters[0]);
					break;
                case 601:
                    _strSql = @"select * from [v_flowTasksDetail4Wince] where jobNo= @jobNo";

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@jobNo", _model.CmdParameters[0]);
					break;
                case 700:
                    _strSql = @"select * from [v_flowTask4Wince] where 容器= @flowNo";

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@flowNo", _model.CmdParameters[0]);
					break;
                case 800:
                    _strSql = @"SELECT * FROM t_wmsFlow WHERE task = @task ";

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@task", _model.CmdParameters[0]);
                    break;
                case 900://领取任务
                    // Claims a task: the owner comes from slot 1 and the state is set to 1
                    // whatever it was before.
                    _strSql = @"update t_wmsFlow set owner=@owner ,state =@state where task =@taskNo";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@taskNo", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@owner", _model.CmdParameters[1]);
                     sqlCmd.Parameters.AddWithValue("@state", 1);
                    break;
                case 1000://开始执行任务
                    // The preState check means only a record still at 0 moves to 1; a second call
                    // for the same flow and order changes nothing.
                    _strSql = @"update t_wmsFlow set state =@state where flowNo =@flowNo and orderNo=@orderNo and state=@preState";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@orderNo", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@flowNo", _model.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@state", 1);
                     sqlCmd.Parameters.AddWithValue("@preState", 0);
                    break;
                case 1100://绑定容器领取任务-用于检测是否还有被锁定的任务
                     // Returns one row per record of the order and flow already in state 1; an
                     // empty result means none has been started.
                     _strSql = @"select 1 from t_wmsFlow where  orderNo=@orderNo and state =@state and flowNo =@flowNo";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@orderNo", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@flowNo", _model.CmdParameters[1]);

                     sqlCmd.Parameters.AddWithValue("@state", 1);
                    break;
                case 1200://绑定容器领取任务-更新任务数据-UPDATE
                    // Moves every record of the order from 0 to 1 at once and leaves other states
                    // untouched.
                    _strSql = @"update t_wmsFlow set state =@state where  orderNo=@orderNo and state=@preState";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@orderNo", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@state", 1);
                    sqlCmd.Parameters.AddWithValue("@preState", 0);
                    break;
                case 1300://每天任务单数据统计
                    _strSql = @"select * from [v_flowTaskTodaySum] order by taskCnt";
                    sqlCmd.CommandText = _strSql;
                    break;
                case 1400://按人员当天统计'
                    // isnull falls back to the operater value when a row has no em_name.
                    _strSql =
                        @" SELECT  [operater] ,[taskCnt] ,isnull([em_name],operater) as emName FROM [v_flowTasksDetailTodaySum] order by taskCnt";
                    sqlCmd.CommandText = _strSql;
                    break;
                case 1500://查询当天容器使用率
                    _strSql =
                        @" SELECT   [volType]  ,[usedCnt]  ,[totalCnt] FROM [wmsuzhou2].[dbo].[v_locationPercentDailySum] where voltype is not null order by totalCnt"
                            ;
                    sqlCmd.CommandText = _strSql;

                    break;
                case 1600://当天各项统计汇总
                    // Five statements in one command, giving five result sets in this order. The
                    // first two match codes 1300 and 1400. The third reads the same view as 1500
                    // but adds usedPercent and sorts by it, descending.
                    _strSql =
                        @"select * from [v_flowTaskTodaySum] order by taskCnt"
                            ;
                    _strSql +=
                        @"; SELECT  [operater] ,[taskCnt] ,isnull([em_name],operater) as emName FROM [v_flowTasksDetailTodaySum] order by taskCnt"
                            ;
                    _strSql +=
                        @"; SELECT   [volType] ,[usedCnt]  ,[totalCnt] ,[usedPercent] FROM  [v_locationPercentDailySum] where voltype is not null order by usedPercent desc";
                    _strSql +=
                       @"; SELECT  * FROM  [v_flowTaskTodaySumByState]  ";
                     _strSql +=
                       @"; SELECT  * FROM  [v_flowTasksPartSumToday]  ";
                    sqlCmd.CommandText = _strSql;

                    break;

            }
        }
    }

}
