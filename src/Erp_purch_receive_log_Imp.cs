/***********************************************************
 * 文件名：Erp_purch_receive_log_Imp
 * 描述：表[Erp_purch_receive_log ] 的操作类Erp_purch_receive_log_Imp，本类由工具自动生成，请勿修改!
 ***********************************************************/
using System;
using System.Data.SqlClient;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// Builds the SQL command for receive-log queries selected by a custom operation flag: 99
    /// returns one page of rows plus a total count, and 100 looks up rows by preInOrder. Any other
    /// flag keeps whatever command the base class prepared.
    /// </summary>
    [Serializable]
    internal class Erp_purch_receive_log_Imp : Erp_purch_receive_log_base_Imp
    {
        protected override void CmdPrepare(System.Data.SqlClient.SqlCommand sqlCmd)
        {
            // The base runs first, so cases 99 and 100 replace its CommandText rather than the
            // base overwriting theirs.
            base.CmdPrepare(sqlCmd);
            Erp_purch_receive_log modelObj = (Erp_purch_receive_log)this.modelObj;
            switch (this._cust_op_flag)
            {

                case 99:
                    // The same text is appended after "DR = 1" here and in the count query, so the
                    // page and the total cover the same rows.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_erp_purch_receive_log  WHERE DR = 1 " + modelObj.CmdParameters[0].ToString();
                    // BETWEEN is inclusive, so a start of 11 and an end of 20 returns ten rows,
                    // numbered 11 to 20, newest ID first.
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    // A second result set holds the unpaged row count.
                    _strSql = _strSql + ";SELECT COUNT(*) FROM t_erp_purch_receive_log  WHERE DR = 1 " + modelObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", this._rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", this._rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 100:
                    _strSql = "SELECT * FROM t_erp_purch_receive_log WHERE preInOrder = @NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", modelObj.CmdParameters[0]);
                    break;
            }

        }
    }
}
