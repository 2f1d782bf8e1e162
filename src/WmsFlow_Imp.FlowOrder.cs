/*
 * Builds SQL for the flow model in two layers. WmsFlow_base_Imp covers the generic insert, update,
 * soft delete and load-by-id on t_FlowOrder, plus numbered operations on t_FlowOrder, t_Alloc and
 * report views; WmsFlow_Imp adds task-view queries. Each CmdPrepare calls its base first and then
 * switches on _cust_op_flag. For a code both layers handle, the derived case runs last and its
 * command text replaces the base one; codes it does not handle keep the base result. Values come
 * from the model's CmdParameters slots, read by position.
 */
using System;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data.BaseFact;
using ZalviRo.Data.CustomBaseFact;
using ZalviRo.Utils.DataFilter;
using ZalviRo.Data.DataFilter;
using ZalviRo.wms.Utils;
namespace ZalviRo.wms.Data.Model
{
     [Serializable]
     partial class WmsFlow_base_Imp : ZalviRo.Data.CustomBaseFact.BaseModel_Imp_Cust
     {
         protected override void CmdPrepare(SqlCommand sqlCmd)
         {
             base.CmdPrepare(sqlCmd);
             // The cast throws unless modelObj is a WmsFlow_base or a subclass.
             wms.Data.Model.WmsFlow_base tmpModelobj = ((wms.Data.Model.WmsFlow_base)(this.modelObj));
             switch (this._cust_op_flag)
             {
                 // Generic insert of the listed columns. Only _strSql is set here, not CommandText
                 // or parameters, and each value uses an @-name equal to its column. typeName and
                 // operater are not inserted. The trailing Select @@identity returns the last
                 // identity value created in the session.
                 case SYS_OP_SMP_CustInsert:
                     this._strSql = "INSERT INTO t_FlowOrder ("
 + " task "
 + "," + " flowNo "
 + "," + " orderNo "
 + "," + " type "
 + "," + " state "
 + "," + " fromPartion "
 + "," + " toPartion "
 + "," + " fromLocationId "
 + "," + " toLocationId "
 + "," + " taskPartion "
 + "," + " owner "
 + "," + " taskCnt "
 + "," + " finishedCnt "
 + "," + " progress "
 + ") VALUES ("
 + " @task"
 + ",@flowNo"
 + ",@orderNo"
 + ",@type"
 + ",@state"
 + ",@fromPartion"
 + ",@toPartion"
 + ",@fromLocationId"
 + ",@toLocationId"
 + ",@taskPartion"
 + ",@owner"
 + ",@taskCnt"
 + ",@finishedCnt"
 + ",@progress"
 + ");Select @@identity";
                     break;
                 // Optimistic update: the WHERE needs both the id and the lastmodified value read
                 // earlier. If the row has changed since it was read, nothing matches and no row
                 // is updated.
                 case SYS_OP_SMP_CustUpdate:
                     this._strSql = "UPDATE t_FlowOrder SET "
 + "  task =@task "
 + ", flowNo =@flowNo "
 + ", orderNo =@orderNo "
 + ", type =@type "
 + ", state =@state "
 + ", fromPartion =@fromPartion "
 + ", toPartion =@toPartion "
 + ", fromLocationId =@fromLocationId "
 + ", toLocationId =@toLocationId "
 + ", taskPartion =@taskPartion "
 + ", owner =@owner "
 + ", taskCnt =@taskCnt "
 + ", finishedCnt =@finishedCnt "
 + ", progress =@progress "
 + ", dr =@dr "
 + ", operater =@operater  "
+ " where   id = @id and lastmodified=@lastmodified ";
                     break;
                 // Soft delete: sets dr=0 and records the operator, under the same id and
                 // lastmodified check as the update.
                 case SYS_OP_SMP_CustDelete:
                     this._strSql = "UPDATE t_FlowOrder SET dr=0,"
+ " operater =@operater  "
+ " where   id = @id and lastmodified=@lastmodified ";
                     break;
                 // Dates come back as strings through CONVERT style 121 cut to 19 characters,
                 // which is yyyy-mm-dd hh:mi:ss without milliseconds, matching the string fields
                 // createtime and lastmodified.
                 case SYS_OP_SMP_getEntityByID:
                     this._strSql = "SELECT "
 + " id "
 + ",task "
 + ",flowNo "
 + ",orderNo "
 + ",type "
 + ",state "
 + ",fromPartion "
 + ",toPartion "
 + ",fromLocationId "
 + ",toLocationId "
 + ",taskPartion "
 + ",owner "
 + ",taskCnt "
 + ",finishedCnt "
 + ",progress "
 + ",dr "
 + ",CONVERT(varchar(19),createtime,121) AS createtime "
 + ",CONVERT(varchar(19),lastmodified,121) AS lastmodified "
 + ",operater "
+ "FROM t_FlowOrder WHERE id = @id";
                     break;
                 case 100:
                     // Slot 0, bound as @landLocationId, is compared with flowNo; only records
                     // still in state 0 are returned.
                     this._strSql = "SELECT * FROM t_FlowOrder WHERE flowNo =@landLocationId AND state=0";
                     sqlCmd.Parameters.AddWithValue("@landLocationId", tmpModelobj.CmdParameters[0]);
                     sqlCmd.CommandText = this._strSql;
                     break;
                 case 200:
                     //修改数量
                     this._strSql = "UPDATE t_FlowOrder SET finishedCnt=finishedCnt+1 WHERE flowNo =@flowNo ";
                     sqlCmd.Parameters.AddWithValue("@flowNo", tmpModelobj.CmdParameters[0]);
                     sqlCmd.CommandText = this._strSql;
                     break;
                 case 300:
                     // Sets state 2 on every record of the flow in slot 0.
                     this._strSql = "UPDATE t_FlowOrder SET state=2  WHERE flowNo =@flowNo";
                     sqlCmd.Parameters.AddWithValue("@flowNo", tmpModelobj.CmdParameters[0]);
                     sqlCmd.CommandText = this._strSql;
                     break;
                 case 400:
                     // Reads records of the flow with dr=1; code 600 reads the same table without
                     // the dr condition.
                     this._strSql = "SELECT * FROM t_FlowOrder WHERE dr=1  AND flowNo =@flowNo ";
                     sqlCmd.Parameters.AddWithValue("@flowNo", tmpModelobj.CmdParameters[0]);
                     sqlCmd.CommandText = this._strSql;
                     break;
                 case 500:
                     // Hard delete: removes every record of the flow instead of setting dr=0.
                     this._strSql = "DELETE FROM t_FlowOrder WHERE flowNo =@flowNo";
                     sqlCmd.Parameters.AddWithValue("@flowNo", tmpModelobj.CmdParameters[0]);
                     sqlCmd.CommandText = this._strSql;
                     break;
                 case 600:
                     this._strSql = "SELECT * FROM t_FlowOrder WHERE flowNo=@flowNo";
                     sqlCmd.Parameters.AddWithValue("@flowNo", tmpModelobj.CmdParameters[0]);
                     sqlCmd.CommandText = this._strSql;
                     break;
                 case 700:
                     // Codes 700 and 800 read the v_allocDetail and v_taskInfo views by flow
                     // number.
                     this._strSql = "SELECT * FROM v_allocDetail WHERE flowNo=@flowNo";
                     sqlCmd.Parameters.AddWithValue("@flowNo", tmpModelobj.CmdParameters[0]);
                     sqlCmd.CommandText = this._strSql;
                     break;
                 case 800:
                     this._strSql = "SELECT * FROM v_taskInfo WHERE flowNo=@flowNo";
                     sqlCmd.Parameters.AddWithValue("@flowNo", tmpModelobj.CmdParameters[0]);
                     sqlCmd.CommandText = this._strSql;
                     break;
                 case 900:
                     // Sets state 1 and the operator from slot 1 on every record of the flow in
                     // slot 0.
                     this._strSql = "UPDATE t_FlowOrder SET state=1,operater=@EM where flowNo=@flowNo";
                     sqlCmd.Parameters.AddWithValue("@flowNo", tmpModelobj.CmdParameters[0]);
                     sqlCmd.Parameters.AddWithValue("@EM", tmpModelobj.CmdParameters[1]);
                     sqlCmd.CommandText = this._strSql;
                     break;
                 case 1000:
                     // Makes the same change as code 900, but for every flow that t_Alloc links to
                     // the order in slot 0; slot 1 supplies the operator.
                     this._strSql = "UPDATE t_FlowOrder SET state=1,operater=@EM where flowNo IN (SELECT flowNo from t_Alloc where orderNo =@orderNo)";
                     sqlCmd.Parameters.AddWithValue("@orderNo", tmpModelobj.CmdParameters[0]);
                     sqlCmd.Parameters.AddWithValue("@EM", tmpModelobj.CmdParameters[1]);
                     sqlCmd.CommandText = this._strSql;
                     break;
                 case 1100:
                     // Writes to t_Alloc rather than t_FlowOrder, marking the allocation of one
                     // order and flow as state 1; the slots are order, then flow.
                     this._strSql = "UPDATE t_Alloc SET state=1  WHERE orderNo =@orderNo AND flowNo=@flowNo";
                     sqlCmd.Parameters.AddWithValue("@orderNo", tmpModelobj.CmdParameters[0]);
                     sqlCmd.Parameters.AddWithValue("@flowNo", tmpModelobj.CmdParameters[1]);
                     sqlCmd.CommandText = this._strSql;
                     break;
                 case 1200:
                     // The state=0 condition means a repeated call touches no rows, because rows
                     // already at 1 are skipped.
                     this._strSql = "UPDATE t_Alloc SET state=1 WHERE orderNo =@orderNo AND state=0";
                     sqlCmd.Parameters.AddWithValue("@orderNo", tmpModelobj.CmdParameters[0]);
                     sqlCmd.CommandText = this._strSql;
                     break;
                 case 1300:
                     // Codes 1300 to 1500 each read one report view and take no parameters.
                     this._strSql = "SELECT * FROM vw_report_taskflow_today";
                     sqlCmd.CommandText = this._strSql;
                     break;
                 case 1400:
                     this._strSql = "SELECT * FROM vw_report_taskflowemp_today";
                     sqlCmd.CommandText = this._strSql;
                     break;
                 case 1500:
                     this._strSql = "SELECT * FROM vw_report_locflow_today";
                     sqlCmd.CommandText = this._strSql;
                     break;
                 case 1600:
                     // One command with four statements, giving four result sets in this order;
                     // the first three match codes 1300, 1400 and 1500.
                     this._strSql = "SELECT * FROM vw_report_taskflow_today;"
                         + "SELECT * FROM vw_report_taskflowemp_today;"
                         + "SELECT * FROM vw_report_locflow_today;"
                         + "select * from vw_report_taskflow_rank";
                     sqlCmd.CommandText = this._strSql;
                     break;
             }
         }
     }
     [Serializable]
     partial class WmsFlow_Imp : WmsFlow_base_Imp
     {
         protected override void CmdPrepare(SqlCommand sqlCmd)
         {
             base.CmdPrepare(sqlCmd);
             // This cast needs modelObj to be a WmsFlow, not just a WmsFlow_base.
             wms.Data.Model.WmsFlow tmpModelobj = ((wms.Data.Model.WmsFlow)(this.modelObj));
             switch (_cust_op_flag)
             {
                 case 1100:
                     // Replaces the base code 1100, which updated t_Alloc, with a read of the
                     // t_FlowOrder records for the order and flow. WmsFlow.isStarted turns that
                     // read into a bool by checking for rows.
                     this._strSql = " SELECT * FROM t_FlowOrder WHERE orderNo=@orderNo AND flowNo=@flowNo";
                     sqlCmd.Parameters.AddWithValue("@orderNo", tmpModelobj.CmdParameters[0]);
                     sqlCmd.Parameters.AddWithValue("@flowNo", tmpModelobj.CmdParameters[1]);
                     sqlCmd.CommandText = _strSql;
                     break;
                 case 300:
                     // Replaces the base code 300 update with a read of v_flowinfo for the flow in
                     // slot 0.
                     this._strSql = " SELECT * FROM v_flowinfo WHERE flowNo=@flowNo";
                     sqlCmd.Parameters.AddWithValue("@flowNo", tmpModelobj.CmdParameters[0]);
                     sqlCmd.CommandText = this._strSql;
                     break;
                 case 500:
                     // Starts with 1=1 so each optional condition can be appended with AND,
                     // whichever ones apply.
                     string where = " WHERE 1=1 ";
                     // Status 5 means all states, so no state condition is added; any other value
                     // filters on it. Because int.Parse runs on ToString, each slot must hold an
                     // integer or its text, or the call throws.
                     if (int.Parse(tmpModelobj.CmdParameters[0].ToString()) != 5)
                     {
                         where += " AND state=@status ";
                         sqlCmd.Parameters.AddWithValue("@status", tmpModelobj.CmdParameters[0]);
                     }
                     // DATEDIFF(day, ...) counts midnight crossings, so days=1 keeps only records
                     // created today (difference 0) and days=2 adds yesterday. Days of 0 or less
                     // turn the date filter off.
                     if (int.Parse(tmpModelobj.CmdParameters[3].ToString()) > 0)
                     {
                         where += " AND DATEDIFF(day,createtime,GETDATE())<@days ";
                         sqlCmd.Parameters.AddWithValue("@days", tmpModelobj.CmdParameters[3]);
                     }
                     // A nonzero partion matches its own id or any ID that fn_adm_all_son_locs
                     // returns for it; 0 means every partion.
                     if (int.Parse(tmpModelobj.CmdParameters[1].ToString()) != 0)
                     {
                         where += " AND (toPartion=@partion OR toPartion IN (SELECT DISTINCT ID FROM dbo.fn_adm_all_son_locs(@partion) ))";
                         sqlCmd.Parameters.AddWithValue("@partion", tmpModelobj.CmdParameters[1]);
                     }
                     // Only a positive employee id adds the operater filter.
                     if(int.Parse( tmpModelobj.CmdParameters[2].ToString()) >0)
                     {
                         where += " AND operater = @EMID";
                         sqlCmd.Parameters.AddWithValue("@EMID", tmpModelobj.CmdParameters[2]);
                     }
                     this._strSql = "SELECT * FROM v_view_taskinfo "
                     +where;                        
                     sqlCmd.CommandText = this._strSql;
                     break;
                 case 600:
                     this._strSql = " SELECT * FROM v_view_taskDetail WHERE taskNo=@taskNo";
                     sqlCmd.Parameters.AddWithValue("@taskNo", tmpModelobj.CmdParameters[0]);
                     sqlCmd.CommandText = this._strSql;
                     break;
                 case 601:
                     // Same as code 600, but only rows whose flowstate is 0.
                     this._strSql = " SELECT * FROM V_VIEW_TASKDETAIL WHERE taskNo=@taskNo AND flowstate=0";
                     sqlCmd.Parameters.AddWithValue("@taskNo", tmpModelobj.CmdParameters[0]);
                     sqlCmd.CommandText = this._strSql;
                     break;
                 case 700:
                     this._strSql = " SELECT * FROM v_view_taskdetail WHERE flowNo=@flowNo";
                     sqlCmd.Parameters.AddWithValue("@flowNo", tmpModelobj.CmdParameters[0]);
                     sqlCmd.CommandText = this._strSql;
                     break;
                 case 800:
                     this._strSql = " SELECT * FROM v_view_taskinfo WHERE flowNo=@flowNo";
                     sqlCmd.Parameters.AddWithValue("@flowNo", tmpModelobj.CmdParameters[0]);
                     sqlCmd.CommandText = this._strSql;
                     break;
                 case 250:
                     // Slots arrive as flowNo, orderNo, status, the order the WmsFlow constructor
                     // fills them; the record must match all three.
                     this._strSql = "SELECT * FROM T_FLOWORDER WHERE orderNo =@orderNo AND flowNo =@flowNo AND state=@status";
                     sqlCmd.Parameters.AddWithValue("@flowNo", tmpModelobj.CmdParameters[0]);
                     sqlCmd.Parameters.AddWithValue("@orderNo", tmpModelobj.CmdParameters[1]);
                     sqlCmd.Parameters.AddWithValue("@status", tmpModelobj.CmdParameters[2]);
                     sqlCmd.CommandText = _strSql;
                     break;
                 case 260:
                     // Reads the task-detail view by the task number in slot 0.
                     this._strSql = "SELECT * FROM V_VIEW_TASKDETAIL WHERE taskNo =@taskNo ";                    
                     sqlCmd.Parameters.AddWithValue("@taskNo", tmpModelobj.CmdParameters[0]);
                     sqlCmd.CommandText = _strSql;
                     break;
             }
         }
     }
}
