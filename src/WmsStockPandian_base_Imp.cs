/*
 * Provides the standard SQL for T_WMSSTOCKPANDIAN, the stock-count order table, on the wmsCenter
 * database, and turns result rows back into the model. CmdPrepare selects a statement from
 * _op_flag and stores it in CommandText. fillParameters then adds the values that this statement
 * names, and datarowToModel fills the internal fields of a WmsStockPandian_base from any row that
 * carries matching columns. Adding a column means changing the INSERT, the UPDATE, the binding
 * list and the row mapping together.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ZalviRo.Data.BaseObject;
namespace ZalviRo.wms.Data.Model
{
    using ZalviRo.Utils;
    
    
    [Serializable]
    class WmsStockPandian_base_Imp : BaseModel_Imp
    {
        protected override enumDbInstance instance
        {
            // The base class uses this to pick the wmsCenter database for these commands.
            get { return enumDbInstance.wmsCenter; }
        }

        protected override void CmdPrepare(SqlCommand oraCmd)
        {
            // The model is read as the base type, so any subclass object can be prepared here.
            WmsStockPandian_base tmpObj = (WmsStockPandian_base)this.modelObj;

            switch (_op_flag)
            {
                case C_OP_ADD: //增加新的对象				
                    // The 15 columns here, from ORDERNO to OPERATER, must line up one-to-one with
                    // the 15 parameters bound at the end of fillParameters.
                    _strSql = "INSERT INTO dbo. T_WMSSTOCKPANDIAN(ORDERNO,OWNERID,TYPE,STATUS,PLANSTARTTIME,PLANENDTIME,STARTTIME,ENDTIME,CREATEBY,PRIORITY,APPROVEDBY,INPUTVALUS,CONDITION,ADJUSTSTATUS,OPERATER) VALUES(@ORDERNO,@OWNERID,@TYPE,@STATUS,@PLANSTARTTIME,@PLANENDTIME,@STARTTIME,@ENDTIME,@CREATEBY,@PRIORITY,@APPROVEDBY,@INPUTVALUS,@CONDITION,@ADJUSTSTATUS,@OPERATER)";

                    break;
                case C_OP_MODIFY: //更新对象				
                    // The update rewrites all 15 columns from the model and stamps LASTMODIFIED
                    // with the server clock. A model loaded with only some columns therefore
                    // writes its defaults for the others.
                    _strSql = "UPDATE dbo.T_WMSSTOCKPANDIAN SET ORDERNO = @ORDERNO,OWNERID = @OWNERID,TYPE = @TYPE,STATUS = @STATUS,PLANSTARTTIME = @PLANSTARTTIME,PLANENDTIME = @PLANENDTIME,STARTTIME = @STARTTIME,ENDTIME = @ENDTIME,CREATEBY = @CREATEBY,PRIORITY = @PRIORITY,APPROVEDBY = @APPROVEDBY,INPUTVALUS = @INPUTVALUS,CONDITION = @CONDITION,ADJUSTSTATUS = @ADJUSTSTATUS,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";

                    break;
                case C_OP_DELETE: //删除实体对象
                    // This deletes the row physically, while the reads below treat DR = 1 as the
                    // live flag.
                    _strSql = @"delete from dbo.T_WMSSTOCKPANDIAN  WHERE ID = @ID";
                    break;
                case C_OP_GET_BY_KEY:	//根据关键字查询对象
                    _strSql = @"SELECT * FROM dbo.T_WMSSTOCKPANDIAN  WHERE ID = @ID";
                    break;
                case C_OP_GET_ALL:		//获得所有数据
                    // The unpaged form is used whenever rownumEnd is 0 or below.
                    _strSql = @"SELECT * FROM dbo.T_WMSSTOCKPANDIAN  WHERE DR =1 ";
                    if (rownumEnd > 0)
                    {
                        // Rows are numbered newest ID first, and only numbers from @START to @END
                        // inclusive are kept. For example, 21 and 30 give the third page of ten.
                        _strSql = @"SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSSTOCKPANDIAN WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    }
                    // The count is appended after either form and ignores the page range, so a
                    // caller can work out the page total from the second table.
                    _strSql += ";SELECT COUNT(*) FROM T_WMSSTOCKPANDIAN  WHERE DR =1";

                    break;
                case C_OP_GET_UNIONTAB:	//获得统一视图的数据记录
                    // This returns every live row plus the live count as two tables, with no
                    // paging.
                    _strSql = @"SELECT * FROM dbo.T_WMSSTOCKPANDIAN   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_WMSSTOCKPANDIAN  WHERE DR =1";

                    break;
                case C_OP_GET_MAXID:	//获得最大ID
                    _strSql = @"SELECT MAX(ID)  FROM dbo.T_WMSSTOCKPANDIAN   WHERE DR =1";
                    break;


                case C_OP_GET_COUNT://得到记录数
                    _strSql = @"SELECT COUNT(*) FROM T_WMSSTOCKPANDIAN  WHERE DR =1";
                    break;
                default:
                    // Other flags leave _strSql as last set, so CommandText may hold an earlier
                    // statement until a subclass replaces it.
                    break;
            }

            oraCmd.CommandText = this._strSql;
            // The parameters depend on the same _op_flag as the statement, so a flag added to one
            // switch needs a matching case in the other.
            this.fillParameters(oraCmd, tmpObj);
        }

        //填写参数
        private void fillParameters(SqlCommand oraCmd, WmsStockPandian_base tmpObj)
        {
            switch (this._op_flag)
            {
                case C_OP_DELETE: //删除实体对象
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case C_OP_GET_BY_KEY: //获得实体对象
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case C_OP_GET_MAXID: //获得实体对象
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case C_OP_GET_ALL:	//获得所有数据
                    // This must mirror the rownumEnd test in CmdPrepare, since only the paged text
                    // refers to @START and @END.
                    if (rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    }
                    break;
                case C_OP_GET_UNIONTAB:	//获得统一视图的数据记录
                    break;
                case C_OP_GET_COUNT://得到记录数
                    break;
                case C_OP_MODIFY: //更新对象
                    // Modify needs @ID for its WHERE clause, and it then falls through the check
                    // below to bind the columns as well.
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);

                    break;
            }
            // Delete, key lookup and the read-only flags return here without column values.
            if (!(this._op_flag == BaseModel_Imp.C_OP_MODIFY || this._op_flag == BaseModel_Imp.C_OP_ADD)) return;

            // Each model field passes through VerifyDbnull before binding. The order follows the
            // INSERT column list, and the parameter names must match it.
            oraCmd.Parameters.AddWithValue("@ORDERNO", VerifyDbnull(tmpObj._orderNo));
            oraCmd.Parameters.AddWithValue("@OWNERID", VerifyDbnull(tmpObj._ownerId));
            oraCmd.Parameters.AddWithValue("@TYPE", VerifyDbnull(tmpObj._type));
            oraCmd.Parameters.AddWithValue("@STATUS", VerifyDbnull(tmpObj._status));
            // The plan and actual times are bound from string fields, so the server converts the
            // text when it stores it.
            oraCmd.Parameters.AddWithValue("@PLANSTARTTIME", VerifyDbnull(tmpObj._planStartTime));
            oraCmd.Parameters.AddWithValue("@PLANENDTIME", VerifyDbnull(tmpObj._planEndTime));
            oraCmd.Parameters.AddWithValue("@STARTTIME", VerifyDbnull(tmpObj._startTime));
            oraCmd.Parameters.AddWithValue("@ENDTIME", VerifyDbnull(tmpObj._endTime));
            oraCmd.Parameters.AddWithValue("@CREATEBY", VerifyDbnull(tmpObj._createby));
            oraCmd.Parameters.AddWithValue("@PRIORITY", VerifyDbnull(tmpObj._priority));
            oraCmd.Parameters.AddWithValue("@APPROVEDBY", VerifyDbnull(tmpObj._approvedby));
            oraCmd.Parameters.AddWithValue("@INPUTVALUS", VerifyDbnull(tmpObj._inputValus));
            oraCmd.Parameters.AddWithValue("@CONDITION", VerifyDbnull(tmpObj._condition));
            oraCmd.Parameters.AddWithValue("@ADJUSTSTATUS", VerifyDbnull(tmpObj._adjustStatus));
            oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
        }


        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            // If the row is null, nothing is copied and the model keeps its current values.
            if (dr != null)
            {
                WmsStockPandian_base tmpModel = (WmsStockPandian_base)obj;
                // A column is copied only when the result contains it and its value is not DBNull,
                // so fields missing from a narrow SELECT keep their prior values. Integer columns
                // are read through ToString and Convert.ToInt32; for example, an ownerId of 7
                // becomes "7" and then 7.
                if (dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull)) { tmpModel.ID = Convert.ToInt32(dr["id"].ToString()); }

                if (dr.Table.Columns.Contains("orderNo") && !(dr["orderNo"] is DBNull)) { tmpModel._orderNo = dr["orderNo"].ToString(); }
                if (dr.Table.Columns.Contains("ownerId") && !(dr["ownerId"] is DBNull)) { tmpModel._ownerId = Convert.ToInt32(dr["ownerId"].ToString()); }
                if (dr.Table.Columns.Contains("type") && !(dr["type"] is DBNull)) { tmpModel._type = Convert.ToInt32(dr["type"].ToString()); }
                if (dr.Table.Columns.Contains("status") && !(dr["status"] is DBNull)) { tmpModel._status = Convert.ToInt32(dr["status"].ToString()); }
                // Time columns are kept as their string form, not as DateTime.
                if (dr.Table.Columns.Contains("planStartTime") && !(dr["planStartTime"] is DBNull)) { tmpModel._planStartTime = dr["planStartTime"].ToString(); }
                if (dr.Table.Columns.Contains("planEndTime") && !(dr["planEndTime"] is DBNull)) { tmpModel._planEndTime = dr["planEndTime"].ToString(); }
                if (dr.Table.Columns.Contains("startTime") && !(dr["startTime"] is DBNull)) { tmpModel._startTime = dr["startTime"].ToString(); }
                if (dr.Table.Columns.Contains("endTime") && !(dr["endTime"] is DBNull)) { tmpModel._endTime = dr["endTime"].ToString(); }
                if (dr.Table.Columns.Contains("createby") && !(dr["createby"] is DBNull)) { tmpModel._createby = Convert.ToInt32(dr["createby"].ToString()); }
                if (dr.Table.Columns.Contains("priority") && !(dr["priority"] is DBNull)) { tmpModel._priority = Convert.ToInt32(dr["priority"].ToString()); }
                if (dr.Table.Columns.Contains("approvedby") && !(dr["approvedby"] is DBNull)) { tmpModel._approvedby = Convert.ToInt32(dr["approvedby"].ToString()); }
                if (dr.Table.Columns.Contains("inputValus") && !(dr["inputValus"] is DBNull)) { tmpModel._inputValus = dr["inputValus"].ToString(); }
                if (dr.Table.Columns.Contains("condition") && !(dr["condition"] is DBNull)) { tmpModel._condition = dr["condition"].ToString(); }
                if (dr.Table.Columns.Contains("adjustStatus") && !(dr["adjustStatus"] is DBNull)) { tmpModel._adjustStatus = Convert.ToInt32(dr["adjustStatus"].ToString()); }
                if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull)) { tmpModel._operater = Convert.ToInt32(dr["operater"].ToString()); }
                if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull)) { tmpModel._lastmodified = dr["lastmodified"].ToString(); }
                if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is DBNull)) { tmpModel._createtime = dr["createtime"].ToString(); }
                // The dr bit comes back as the text "True" or "False", which Convert.ToBoolean
                // turns into the model flag.
                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull)) { tmpModel._dr = Convert.ToBoolean(dr["dr"].ToString()); }
            }
        }

    }
}
