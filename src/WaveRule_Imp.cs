/*
 * Adds custom wave-rule queries on top of WaveRule_base_Imp. After the base preparation,
 * _cust_op_flag picks a statement and fills its parameters from the model's CmdParameters slots.
 * Cases 200 and 300 both use the active column: 200 switches off every rule of a type, and 300
 * reads the rules of a type that are still active.
 */
using System;
using System.Data.SqlClient;

using ZalviRo.Data;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    internal class WaveRule_Imp : WaveRule_base_Imp
    {
        #region for cust cmd
        /// <summary>
        /// 为传入的数据库操作命令提供参数.
        /// </summary>
        /// <param name="sqlCmd">数据库命令.</param>
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);

            WaveRule tmpObj = (WaveRule)modelObj;


            switch (_cust_op_flag)
            {
                case 99:
                    // Pages over the v_waveRule view. "1 = 1" lets the slot 0 text, which is
                    // appended as raw SQL, start with AND or be empty.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo "
                        + " FROM v_waveRule "
                        + " WHERE 1 = 1 " + tmpObj.CmdParameters[0].ToString(); // 用于翻页
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END"
                     + " ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM v_waveRule  WHERE 1 = 1 " + tmpObj.CmdParameters[0].ToString(); // 用于记录总数
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 100: //根据名称获取波次
                    _strSql = "SELECT * FROM t_WaveRule WHERE ruleName = @NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", tmpObj.CmdParameters[0]);
                    break;
                case 200: // 执行任意波次
                    // Sets active to 0 for every rule whose type equals slot 0, not for just one
                    // rule.
                    _strSql = " update t_waveRule set active =0 where type =@type;";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@type", tmpObj.CmdParameters[0]);
                    break;
                case 300: // 获取任意波次
                    _strSql = "SELECT * FROM t_WaveRule WHERE active = @active and type =@type";
                    sqlCmd.CommandText = _strSql;
                    // The active value is fixed at 1 here, so only slot 0 varies between calls.
                    sqlCmd.Parameters.AddWithValue("@active", 1);
                    sqlCmd.Parameters.AddWithValue("@type", tmpObj.CmdParameters[0]);
                    break;
                case 400: // 获取波次类型列表
                    _strSql = "SELECT * FROM t_WaveRule WHERE type = @type";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@type", tmpObj.CmdParameters[0]);
                    break;
            }
        }

        #endregion
    }
}
