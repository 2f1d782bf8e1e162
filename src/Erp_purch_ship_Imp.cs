/*
 * Adds ship queries on top of Erp_purch_ship_base_Imp. CmdPrepare first lets the base build its
 * command, then, for the custom codes in _cust_op_flag, replaces the SQL text and adds the
 * parameters those codes take from the model's CmdParameters. A code with no case here leaves the
 * base command as built.
 */
using System;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data;
using ZalviRo.Data.BaseObject;
using System.Dynamic;


namespace ZalviRo.wms.Data.Model
{
    #region Model
    [Serializable]
    internal class Erp_purch_ship_Imp : Erp_purch_ship_base_Imp
    {
       
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);

            Erp_purch_ship tmpObj = (Erp_purch_ship)modelObj;

            switch (_cust_op_flag)
            {
                case 99:
                    // CmdParameters[0] is added as SQL text after WHERE DR = 1 in both the page
                    // query and the count query. It must therefore be empty or start with a
                    // connector such as AND, and a null value throws at ToString.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM [v_shipPre]  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    // The outer ORDER BY keeps the page newest first, and @START and @END select
                    // an inclusive range of the numbered rows.
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM [v_shipPre]  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;

                    break;
                case 100:
                    // Returns the ships whose ID appears as shipId in t_erp_purch_receive_pre rows
                    // for the given PUR_ORDER.
                    _strSql = "SELECT * FROM t_erp_purch_ship WHERE ID IN (SELECT shipId FROM t_erp_purch_receive_pre WHERE PUR_ORDER = @PUR_ORDER)";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@PUR_ORDER", tmpObj.CmdParameters[0]);

                    break;

                case 200:
                    _strSql = "SELECT * FROM v_purch_receive_ship_detail WHERE SHIPORDER = @SHIPORDER";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@SHIPORDER", tmpObj.CmdParameters[0]);

                    break;
                case 201:
                    _strSql = "SELECT * FROM v_purch_receive_ship_detail WHERE shipid = @shipid";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@shipid", tmpObj.CmdParameters[0]);

                    break;

                case 300:
                    // Several ships can share a shipOrder; the newest comes first.
                    _strSql = "SELECT * FROM t_erp_purch_ship WHERE shipOrder = @shipOrder order by id desc";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@shipOrder", tmpObj.CmdParameters[0]);
                    break;
                


            }
        }
    }
    #endregion
}
