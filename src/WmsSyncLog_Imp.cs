/*
 * Adds custom queries for the sync log table on top of WmsSyncLog_base_Imp. CmdPrepare first lets
 * the base prepare the command for _op_flag. Then, when _cust_op_flag is 99, 100 or 200, it
 * replaces the text and adds its own parameters, taking values from the model's CmdParameters or
 * internal fields.
 */
using System;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;
using System.Data.SqlClient;
namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    internal  class WmsSyncLog_Imp : WmsSyncLog_base_Imp
    {
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            WmsSyncLog modelObjTmp = (WmsSyncLog)modelObj;
            switch (_cust_op_flag)
            {
                //wms页面读取全部记录
                case 99:
                    // CmdParameters[0] is spliced into the SQL as text after DR = 1, so it must be
                    // empty or a condition that starts with a connector such as AND. A null first
                    // parameter makes ToString throw NullReferenceException.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsSyncLog  WHERE DR = 1 " + modelObjTmp.CmdParameters[0].ToString(); //先把记录按ID倒序排序
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";//取回需要的记录
                    // The count uses the same filter text, so the total in the second result set
                    // matches the rows being paged.
                    _strSql = _strSql + ";SELECT COUNT(*) FROM t_wmsSyncLog  WHERE DR = 1 " + modelObjTmp.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 100:
                    _strSql = "SELECT * FROM t_wmsSyncLog WHERE NAME = @NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", modelObjTmp.CmdParameters[0]);
                    break;
                //与erp进行出库同步专用
                case 200:
                    // There is no ID filter, so every row of the given type gets the same time and
                    // order number.
                    _strSql = " update t_wmsSyncLog set lastSyncTime=@timeFromErp,lastOrderNo=@orderNo";
                    _strSql += " where type=@type";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@timeFromErp", modelObjTmp._lastSyncTime);
                    sqlCmd.Parameters.AddWithValue("@orderNo", modelObjTmp._lastOrderNo);
                    sqlCmd.Parameters.AddWithValue("@type", modelObjTmp._type);
                    break;
            }
        }
    }
}
