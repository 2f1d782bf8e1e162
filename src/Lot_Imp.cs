/*
 * Extends the base lot handler with two custom queries chosen by _cust_op_flag after the base
 * preparation: a paged listing with a caller-supplied filter and its total count, and a lookup by
 * lot name.
 */
using System;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    internal class Lot_Imp : Lot_base_Imp
    {
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            Lot oj = (Lot)modelObj;

            switch (_cust_op_flag)
            {
                case 99:
                    // Slot 0 is appended after DR = 1 in both the page statement and the count
                    // statement, so both use the same filter.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_Lot  WHERE DR = 1 " + oj.CmdParameters[0].ToString();
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM t_Lot  WHERE DR = 1 " + oj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);

                    sqlCmd.CommandText = _strSql;
                    break;
                case (int)ImpOperTypes.cUserDefine1:
                    // There is no DR filter here, so lots with DR other than 1 that have this name
                    // are returned too.
                    _strSql = "SELECT * FROM t_Lot WHERE lotName = @NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", oj.CmdParameters[0]);
                    break;
            }
        }
    }
}
