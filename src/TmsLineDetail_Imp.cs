/*
 * Builds custom SQL for line detail records. CmdPrepare first lets the base class set the standard
 * statement for _op_flag. When _cust_op_flag matches one of the codes here, it then replaces
 * CommandText and adds that code's parameters. Each code reads its inputs from fixed slots of the
 * model's CmdParameters, and a code with no case leaves the base statement in place.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;

namespace ZalviRo.wms.Data.Model {
    /// <summary>
    /// 第二层数据模型接口
    /// </summary>
    [Serializable]
    internal class TmsLineDetail_Imp : TmsLineDetail_base_Imp
    {

        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            TmsLineDetail tmpObj = (TmsLineDetail)modelObj;
            switch (_cust_op_flag)
            {

                
                case 99:
                    // Slot 0 is spliced into the text as-is, here and in the count below, so it
                    // must be a SQL condition fragment starting with AND, or empty.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_tmsLineDetail  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    // BETWEEN is inclusive and ROW_NUMBER starts at 1, so a window of 1 to 20
                    // returns the 20 highest IDs; the appended count becomes a second result table
                    // whose total ignores the window.
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql = _strSql + ";SELECT COUNT(*) FROM t_tmsLineDetail  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);

                    sqlCmd.CommandText = _strSql;
                    break;
                case 100:
                    _strSql = "SELECT * FROM v_tmsLineDetail WHERE custName like @NAME ";
                    sqlCmd.CommandText = _strSql;
                    // The name is wrapped for a substring match, so an input of Li becomes %Li%.
                    sqlCmd.Parameters.AddWithValue("@NAME", String.Format("%{0}%",tmpObj.CmdParameters[0]));
                    break;
                case 200:
                    // Lists customers with no line detail row yet. Slot 1 is the appended
                    // condition and slots 2 and 3 are the row window, not the _rownumStart and
                    // _rownumEnd fields that code 99 uses.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY custName) as sortNo FROM v_customer a WHERE not exists (select 1 from t_tmsLineDetail where custId = a.custId)" + tmpObj.CmdParameters[1].ToString();
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY custName ";
                    _strSql = _strSql + ";SELECT COUNT(*) FROM  v_customer a WHERE not exists (select 1 from t_tmsLineDetail where custId = a.custId)" + tmpObj.CmdParameters[1].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", tmpObj.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@END", tmpObj.CmdParameters[3]);
                    break;
                case 300:
                    _strSql = "SELECT * FROM v_tmsLineDetail WHERE lineId = @lineId order by lineOrder ";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@lineId", tmpObj.CmdParameters[0]);
                    break;
                case 400:
                    // Shifts positions inside one line: with adjust 1, start 3 and end 5, orders
                    // 3, 4 and 5 become 4, 5 and 6. The slots are 0 lineId, 1 start, 2 end and 3
                    // adjust.
                    _strSql = "update t_tmsLineDetail set lineOrder = lineOrder + @adjust WHERE lineId = @lineId and lineOrder between @start and @end";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@lineId", tmpObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@adjust", tmpObj.CmdParameters[3]);
                    sqlCmd.Parameters.AddWithValue("@start", tmpObj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@end", tmpObj.CmdParameters[2]);
                    break;
                case 500:
                    _strSql = "SELECT * FROM t_tmsLineDetail WHERE custId =@custId  ";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@custId", tmpObj.CmdParameters[0]);
                    break;
            }
        }
    }
}
