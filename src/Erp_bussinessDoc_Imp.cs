/*
 * Adds two custom queries on top of the standard business-document commands: a filtered, paged
 * listing with a total count, and a lookup by business name. The base CmdPrepare builds the
 * command from _op_flag first; if _cust_op_flag selects one of these queries, its text and
 * parameters are then put on that same command.
 */
using System;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// Erp_bussinessDoc
    /// </summary>
    [Serializable]
    internal class Erp_bussinessDoc_Imp : Erp_bussinessDoc_base_Imp
    {
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            Erp_bussinessDoc obj = (Erp_bussinessDoc)modelObj;
            switch (_cust_op_flag)
            {
                case (byte)enumDFlag.根据条件查询带条数:
                    // The filter text goes straight after "WHERE DR = 1 ", so it must begin with a
                    // connective such as AND. The count query reuses it, keeping the total in step
                    // with the paged rows.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_erp_bussinessDoc  WHERE DR = 1 " + obj.CmdParameters[0].ToString();
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM t_erp_bussinessDoc  WHERE DR = 1 " + obj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;
                case (byte)enumDFlag.根据NAME查询:
                    // There is no DR condition here, so the name match also finds rows whose DR is
                    // not 1.
                    _strSql = "SELECT * FROM t_erp_bussinessDoc WHERE businessName = @NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", obj.CmdParameters[0]);
                    break;
                default:
                    break;
            }
        }

    }
}
