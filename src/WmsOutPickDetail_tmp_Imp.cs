/*
 * Extends the base command builder for temporary outbound pick detail rows with custom statements
 * chosen by _cust_op_flag, run after base.CmdPrepare so that a matching code replaces its command.
 * Besides a paged list and a name lookup, it writes state 6 into bulkPickState or orderState, and
 * reads a validation view either for orders at state 6 or above or for one label's lines still
 * below 6.
 */
using System;

using System.Data.SqlClient;

using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;
namespace ZalviRo.wms.Data.Model
{
#region WmsOutPickDetail_tmp_base_Imp

[Serializable]
internal class WmsOutPickDetail_tmp_Imp : WmsOutPickDetail_tmp_base_Imp
{
    protected override void CmdPrepare(SqlCommand sqlCmd)
    {
        base.CmdPrepare(sqlCmd);
        WmsOutPickDetail_tmp tmpObj = (WmsOutPickDetail_tmp)modelObj;
        int key;
        switch (_cust_op_flag)
        {
            case 99:
                {
                    // CmdParameters[0] is inserted as raw SQL after "WHERE DR = 1" in both the
                    // page query and the count, so it must be empty or start with AND.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo "
                    + " FROM t_wmsOutPickDetail_tmp  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM t_wmsOutPickDetail_tmp  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    //设置参数
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;

                    break;
                }
            case 100:
                {
                    _strSql = " SELECT * FROM t_wmsOutPickDetail_tmp WHERE NAME = @NAME";
                    sqlCmd.CommandText = _strSql;
                    //设置参数
                    sqlCmd.Parameters.AddWithValue("@NAME", tmpObj.CmdParameters[0]);
                    break;
                }
            case 200:
                {
                    // Sets the line to state 6 and records the confirmed count, two checkers and
                    // the server time, for rows matching pick number, label, goods and batch.
                    _strSql = " update [t_wmsOutPickDetail_tmp] set bulkPickState = @state , confirmedCount =  @seedsCount  ,checkedBy =@checkedBy,checkedBy1=@checkedBy1,checkedTime=getdate()" +
                                "   where seedsPickNo = @seedsPickNo and seedsLabelId =@labId and goodsId =@goodsId and  batch =@batch   ";  //点击拣选结束，按钮状态
                    //设置参数
                    sqlCmd.Parameters.AddWithValue("@state", 6);
                    // Seven values are read, in order: pick number, goods, batch, label, count,
                    // checker and second checker, so all seven must exist.
                    sqlCmd.Parameters.AddWithValue("@seedsPickNo", tmpObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@goodsId", tmpObj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@batch", tmpObj.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@labId", tmpObj.CmdParameters[3]);
                    sqlCmd.Parameters.AddWithValue("@seedsCount", tmpObj.CmdParameters[4]);
                    sqlCmd.Parameters.AddWithValue("@checkedBy", tmpObj.CmdParameters[5]);
                    sqlCmd.Parameters.AddWithValue("@checkedBy1", tmpObj.CmdParameters[6]);
                    sqlCmd.CommandText = _strSql;

                    break;
                }
            case 300:
                {
                    // Same state change as code 200 but matched without the label, so every row
                    // for that pick number, goods and batch is set, and no counts or checkers are
                    // written.
                    _strSql = " update [t_wmsOutPickDetail_tmp] set bulkPickState = @state" +    //修改是否拣选状态
                                "   where seedsPickNo = @seedsPickNo  and goodsId =@goodsId and  batch =@batch   ";  //点击拣选结束，按钮状态
                    //设置参数
                    sqlCmd.Parameters.AddWithValue("@state", 6);
                    sqlCmd.Parameters.AddWithValue("@seedsPickNo", tmpObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@goodsId", tmpObj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@batch", tmpObj.CmdParameters[2]);
                    sqlCmd.CommandText = _strSql;

                    break;
                }
            case 400:
                {
                    // Sets orderState to 6 on every row of the given pick number.
                    _strSql = "update [t_wmsOutPickDetail_tmp] set orderState = @state" +    //修改作业单状态
                                "   where seedsPickNo = @seedsPickNo   "
                                ;
                    //设置参数
                    sqlCmd.Parameters.AddWithValue("@seedsPickNo", tmpObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@state", 6);
                    sqlCmd.CommandText = _strSql;

                    break;
                }
            case 500:
                {
                    // Convert.ToInt16 of the string form throws on non-numeric text or values
                    // outside -32768..32767; the original object, not key, is what gets bound as
                    // @DESK.
                    key = Convert.ToInt16(tmpObj.CmdParameters[0].ToString());
                    _strSql = "SELECT * FROM v_stockOutPickDetailValidation WHERE ORDERSTATE >= @orderState ";
                    // A key of 0 or less skips the desk filter so all desks are returned; for
                    // example "3" adds DESK = @DESK bound to "3".
                    if (key > 0)
                    {
                        _strSql += " AND DESK = @DESK  ";
                        sqlCmd.Parameters.AddWithValue("@DESK", tmpObj.CmdParameters[0]);
                    }
                    // getdate() minus @days keeps rows created within that many days of now; for
                    // example 7 keeps the past week.
                    _strSql += "  and createtime > getdate()-@days";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@orderState", 6);
                    sqlCmd.Parameters.AddWithValue("@days", WmsConstants.VALIDATION_KEEP_DAYS);

                    break;
                }
            case 600:
                {
                    // Returns one label's lines still below state 6, that is, rows that codes 200
                    // or 300 have not yet set; here the label comes first in CmdParameters and the
                    // pick number second.
                    _strSql = "SELECT * FROM v_stockOutPickDetailValidation WHERE seedspickNo= @seedsPickNo and seedsLabelId =@labId "
                        + " and bulkPickState < @state";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@labId", tmpObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@seedsPickNo", tmpObj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@state", 6);
                    break;
                }
            default:
                break;
        }
    }
}
#endregion
}
