/*
 * Extends the purchase-detail data access with two custom queries chosen by _cust_op_flag, applied
 * after the base CmdPrepare has prepared the standard command.
 */
using System;
using System.Data.SqlClient;
using System.Web;

using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    internal class Erp_purch_d_Imp : Erp_purch_d_base_Imp
    {
     protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            Erp_purch_d tmp = (Erp_purch_d)modelObj;
            
            switch (_cust_op_flag)
            {
             //查询v_purch_d视图
                case 99:
                    // CmdParameters[0] is appended right after WHERE DR = 1, so it must be empty
                    // or a clause starting with AND; the same text goes into the COUNT statement,
                    // whose total arrives as a second result set.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo " +
                              " FROM v_purch_d " +
                              " WHERE DR = 1 " + tmp.CmdParameters[0].ToString();
                    // BETWEEN is inclusive on sortNo, which numbers rows newest ID first: @START
                    // 11 and @END 20 give the second page of ten.
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END" +
                        " ORDER BY ID DESC";
                    _strSql = _strSql + ";SELECT COUNT(*) FROM v_purch_d " +
                              " WHERE DR = 1 " + tmp.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;
                //按采购单号查使用视图
                case 100:
                    // @ORDERNO is bound to CmdParameters[0] itself as the value.
                    _strSql = "SELECT * FROM v_purch_d WHERE pur_order = @ORDERNO";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@ORDERNO", tmp.CmdParameters[0]);
                    break;
            }
        }
    }
}
