/*
 * Builds the SQL for temporary pick-label operations after the base preparation. Code 99 pages
 * t_wmsOutPickLable_tmp with a total count, and codes 100 and 200 select labels matching a color,
 * elabId and elabAddress, with code 200 adding stricter conditions. Parameter slots 0 to 2 map to
 * the same placeholders in both lookups.
 */
using System;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    internal class WmsOutPickLable_tmp_Imp : WmsOutPickLable_tmp_base_Imp
    {
        #region implements of baseobject

        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            // Base preparation runs first; the cases below overwrite CommandText for their codes,
            // and any other code keeps what the base prepared.
            base.CmdPrepare(sqlCmd);
            WmsOutPickLable_tmp obj = (WmsOutPickLable_tmp)modelObj;
            switch (_cust_op_flag)
            {
                case 99:  //query all with paging
                    // The raw text in CmdParameters[0] is appended to both the page and the count
                    // query, and @START and @END bound the inclusive row-number range.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsOutPickLable_tmp  WHERE DR = 1 " + obj.CmdParameters[0].ToString();
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM t_wmsOutPickLable_tmp  WHERE DR = 1 " + obj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 100://query by color
                    _strSql = "SELECT * FROM t_wmsOutPickLable_tmp WHERE color=@color and elabId = @elabId and elabAddress =@elabAddress";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@color", obj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@elabId", obj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@elabAddress", obj.CmdParameters[2]);
                    break;
                case 200:
                    // Beyond the three matches, a row qualifies only with pickCount 0, plate above
                    // 0 and state 0, and with its count equal to slot 3; that slot is bound as
                    // @pickCount but compared against the count column.
                    _strSql = " SELECT * FROM t_wmsOutPickLable_tmp WHERE color=@color and elabId = @elabId  and elabAddress =@elabAddress"+
                        "  and pickCount= 0 and count=@pickCount and plate>0  and state =0";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@color", obj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@elabId", obj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@elabAddress", obj.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@pickCount", obj.CmdParameters[3]);
                    break;
            }
        }
        #endregion
    }
}
