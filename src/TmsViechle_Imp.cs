/*
 * Extends the base vehicle command builder with lookups chosen by _cust_op_flag, run after
 * base.CmdPrepare so that a matching code replaces its command text. Code 99 pages the vehicle
 * view with a caller-supplied SQL fragment; the other codes filter by vehicle id, name or state
 * values, each bound from CmdParameters.
 */
using System;

using System.Data.SqlClient;

using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;
namespace ZalviRo.wms.Data.Model
{
#region TmsViechle_base_Imp

[Serializable]
internal class TmsViechle_Imp : TmsViechle_base_Imp
{
    protected override void CmdPrepare(SqlCommand sqlCmd)
    {
        base.CmdPrepare(sqlCmd);
        TmsViechle tmpObj = (TmsViechle)modelObj;

        switch (_cust_op_flag)
        {
            case 99:
                {
                    // CmdParameters[0] is inserted as SQL text after "WHERE DR = 1" in both the
                    // row query and the count, so it must be empty or start with AND; the two
                    // tables then agree on the filter.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo "
                    + " FROM v_tmsViechle  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM v_tmsViechle  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    //设置参数
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;

                    break;
                }
            case 10:
                {
                    // Code 10 reads the table rather than the view, so only the table's own
                    // columns come back.
                    _strSql = " SELECT * FROM t_tmsViechle WHERE viechleId = @viechleId";
                    sqlCmd.CommandText = _strSql;
                    //设置参数
                    sqlCmd.Parameters.AddWithValue("@viechleId", tmpObj.CmdParameters[0]);
                    break;
                }
            case 100:
                {
                    _strSql = " SELECT * FROM t_tmsViechle WHERE NAME = @NAME";
                    sqlCmd.CommandText = _strSql;
                    //设置参数
                    sqlCmd.Parameters.AddWithValue("@NAME", tmpObj.CmdParameters[0]);
                    break;
                }
            case 200:
                {
                    // Code 200 needs two values, state in CmdParameters[0] and transport state in
                    // CmdParameters[1]; code 201 matches state alone.
                    _strSql = " SELECT * FROM v_tmsViechle WHERE state = @state and transState = @tranState";
                    sqlCmd.CommandText = _strSql;
                    //设置参数
                    sqlCmd.Parameters.AddWithValue("@state", tmpObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@tranState", tmpObj.CmdParameters[1]);
                    break;
                }
            case 201:
                {
                    _strSql = " SELECT * FROM v_tmsViechle WHERE state = @state  ";
                    sqlCmd.CommandText = _strSql;
                    //设置参数
                    sqlCmd.Parameters.AddWithValue("@state", tmpObj.CmdParameters[0]);
                    break;
                }
            // Unlisted codes keep the base command unchanged.
            default:
                break;
        }
    }
}
#endregion
}
