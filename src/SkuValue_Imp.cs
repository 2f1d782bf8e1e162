/*
 * Adds two custom queries on t_SkuValue on top of the standard ones in SkuValue_base_Imp. Its
 * CmdPrepare runs first, and these cases then write their own CommandText.
 */
using System;
using System.Data.SqlClient;

using ZalviRo.Data;
using ZalviRo.wms.Data;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
     internal class SkuValue_Imp : SkuValue_base_Imp
    {
        #region for cust cmd
        /// <summary>
        /// 为传入的数据库操作命令提供参数.
        /// </summary>
        /// <param name="sqlCmd">数据库命令.</param>
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);

            SkuValue tmpObj = (SkuValue)modelObj;


            switch (_cust_op_flag)
            {
                case 99://按条件查询记录，有翻页
                    // Slot 0 is appended after "DR = 1 " as raw SQL, so it must be empty or begin
                    // with a connector such as AND. The same text also filters the count in the
                    // second result set.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo "
                        + " FROM t_SkuValue "
                        + " WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString(); // 用于翻页
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END"
                     + " ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM t_SkuValue  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString(); // 用于记录总数

                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 100://按名称查询记录
                    // Exact match on NAME, with slot 0 bound as the parameter value.
                    _strSql = "SELECT * FROM t_SkuValue WHERE NAME = @NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", tmpObj.CmdParameters[0]);
                    break;
            }
        }

        #endregion
    }
}
