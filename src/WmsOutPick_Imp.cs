/*
 * Adds two custom commands to the pick model's implementation. After the base prepares the
 * command, _cust_op_flag picks either a paged, filtered listing (99) or a delete by outRequest
 * (200). Other flag values add nothing here.
 */
using System;
using System.Data.SqlClient;
using ZalviRo.Data;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    internal class WmsOutPick_Imp : WmsOutPick_base_Imp
    {
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            WmsOutPick tmpObj = (WmsOutPick)modelObj;
            switch (_cust_op_flag)
            {
                case 99:
                    // The condition text in CmdParameters[0] is appended directly after "DR = 1 ",
                    // so it must be empty or start with a clause such as AND; the same text feeds
                    // the count query.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsOutPick  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    // sortNo numbers rows from the highest ID down, so @START 1 and @END 20 return
                    // the 20 newest matching rows; the count query appended next gives the total
                    // for paging.
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM t_wmsOutPick  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;

                case 200:
                    _strSql = "DELETE FROM t_wmsOutPick WHERE outRequest = @outRequest";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@outRequest",tmpObj.CmdParameters[0]);
                    break;
            }

        }
    }
}
