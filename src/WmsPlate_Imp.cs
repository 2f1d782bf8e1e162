/*
 * Extends the plate model's data access with extra commands chosen by _cust_op_flag. The base
 * CmdPrepare runs first and handles the standard _op_flag operations. A matching custom case then
 * replaces the command text and adds its own parameters. Inputs come from tmpObj.CmdParameters,
 * filled by the caller before the command is prepared. Most cases bind the first entry as a
 * parameter. Case 99 instead appends that entry to the SQL text as a filter.
 */
using System;
using System.Data.SqlClient;
using System.Data.Odbc;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// WmsPlate object for table v_wmsPlate
	/// </summary>
	[Serializable]
    internal class WmsPlate_Imp : WmsPlate_base_Imp
    {
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            // The base call runs first. Any parameters it added stay on the command. Its
            // CommandText holds unless a custom case below overwrites it. For a _cust_op_flag with
            // no case, the base command is used unchanged.
            base.CmdPrepare(sqlCmd);
            WmsPlate tmpObj = (WmsPlate)modelObj;
            switch (_cust_op_flag)
            {
                #region cust_op_flag
                // CmdParameters[0] is appended right after "WHERE DR = 1", so it must begin with
                // something like " AND ...". Rows are numbered newest first by ID, and
                // @START..@END is inclusive. For example, 1..15 gives the first fifteen matches.
                // The second result set counts all rows that pass the same filter.
                case 99:
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo" + " " + " FROM v_wmsPlate "
                    + " WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    _strSql = @"SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql = _strSql + ";SELECT COUNT(*) FROM v_wmsPlate "
                               + " WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    // Sets the same text again as two lines above.
                    sqlCmd.CommandText = _strSql;
                    break;

                // Reads the base table, while case 101 reads the view v_wmsPlate, with the same
                // single @plateId filter.
                case 100://根据板子查询
                    _strSql = @"SELECT * FROM t_wmsPlate WHERE plateId = @plateId";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@plateId", tmpObj.CmdParameters[0]);
                    break;
                case 101://根据板子查询  视图
                    _strSql = @"SELECT * FROM [v_wmsPlate] WHERE plateId = @plateId";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@plateId", tmpObj.CmdParameters[0]);
                    break;
                case 200://根据板子删除板子信息
                    _strSql = @"DELETE FROM t_wmsPlate WHERE plateId = @plateId";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@plateId", tmpObj.CmdParameters[0]);
                    break;
                // Returns three result sets in order. First come the distinct wave/desk pairs from
                // the pick detail table. Next come the pairs from the batch pick label table, with
                // dpsOrder and color renamed to match. Last come detail pairs whose wave has no
                // plate in t_wmsPlate yet.
                case 300://动态获得板子数据
                    _strSql = @"SELECT   distinct waveOrder   ,desk  FROM  t_wmsOutPickDetail_tmp a"; //获得波次和分拣台 根据 拣货单
                    _strSql += ";";
                    _strSql += @"SELECT distinct dpsOrder as waveOrder ,color as desk  FROM  t_wmsOutPickLable_tmp "; //获得波次和分拣台 根据 批量拣货单
                    _strSql += ";";
                    _strSql += @"SELECT   distinct waveOrder   ,desk  FROM  t_wmsOutPickDetail_tmp  a where not exists (select 1 from t_wmsPlate where a.waveOrder = waveNo );";

                    sqlCmd.CommandText = _strSql;
                    break;
                // Plates of one wave, newest first.
                case 400:
                    _strSql = "SELECT  *  FROM  t_wmsPlate where waveNo=@waveOrder order by id desc ";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@waveOrder", tmpObj.CmdParameters[0]);
                    break;
                // CmdParameters[0] is the wave number and [1] the desk, matched against the
                // terminal column.
                case 500:
                    _strSql = "SELECT  *  FROM  t_wmsPlate where waveNo=@waveOrder and terminal =@desk";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@waveOrder", tmpObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@desk", tmpObj.CmdParameters[1]);
                    break;
                // Filters the view by pick order number, newest first.
                case 600:
                    _strSql = "SELECT  *  FROM  [v_wmsPlate] where pickOrderNo=@pickOrderNo order by id desc ";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@pickOrderNo", tmpObj.CmdParameters[0]);
                    break;
                #endregion
                default:
                    break;
            }
        }
    }
}
