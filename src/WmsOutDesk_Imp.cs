/*
 * Adds custom SQL for out-desk records on top of the generic commands, chosen by _cust_op_flag.
 * base.CmdPrepare runs first and builds the command for _op_flag. A matching custom case then
 * replaces CommandText and adds its own parameters, while any parameters the base added stay
 * attached. A code that matches no case leaves the base command in place.
 */
using ZalviRo.Data.BaseObject;
using System;
using System.Data.SqlClient;
using ZalviRo.Utils;
namespace ZalviRo.wms.Data.Model {
    // 业务表设置
    [Serializable]
    internal class WmsOutDesk_Imp : WmsOutDesk_base_Imp {
        protected override void CmdPrepare(System.Data.SqlClient.SqlCommand sqlCmd) {
            base.CmdPrepare(sqlCmd);
            // The model must be a WmsOutDesk; any other type makes this cast throw
            // InvalidCastException.
            WmsOutDesk tmpObj = (WmsOutDesk)modelObj;
            switch (_cust_op_flag) {
                case 99:
                    // Slot 0 holds filter text that is appended both to this query and to the
                    // count below, so the page and the total are drawn from the same rows.
                    _strSql =
                       @"SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsOutDesk  WHERE DR = 1 "
                        + tmpObj.CmdParameters[0].ToString();
                    // Rows are numbered newest ID first and cut to the inclusive @START..@END
                    // window, and only then ordered by color within that page.
                    _strSql = @"SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY color";
                    _strSql = _strSql + @";SELECT COUNT(*) FROM t_wmsOutDesk  WHERE DR = 1 " +
                        tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;
                
                case 100:
                    _strSql = @"SELECT * FROM t_wmsOutDesk WHERE DESKNAME = @NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME",tmpObj.CmdParameters[0]);
                    break;
                case 200://按货架状态查询可用的分拣设备数据
                    _strSql = @"SELECT * FROM t_wmsOutDesk WHERE state = @deskState and deskType =@deskType";
                    _strSql += " and available=1";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@deskState",tmpObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@deskType", tmpObj.CmdParameters[1]);
                    break;
                case 300://修改指定种类号的设备状态
                    // Every desk of the given type gets the new state, except desks whose state is
                    // 2.
                    _strSql = "UPDATE T_WMSOUTDESK SET STATE =@state1 where  deskType =@deskType and state!=" + 2;
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@state1",tmpObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@deskType",tmpObj.CmdParameters[1]);
                break;
            case 400:
                _strSql = @"SELECT * FROM t_wmsOutDesk WHERE  deskType =@deskType";
                sqlCmd.CommandText = _strSql;
                sqlCmd.Parameters.AddWithValue("@deskType", tmpObj.CmdParameters[0]);
                break;
            case 500:
                _strSql = @"SELECT * FROM t_wmsOutDesk WHERE  color =@color";
                sqlCmd.CommandText = _strSql;
                sqlCmd.Parameters.AddWithValue("@color", tmpObj.CmdParameters[0]);
                break;
            }

        }
    }
}
