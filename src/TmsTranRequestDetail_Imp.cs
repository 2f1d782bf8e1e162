/*
 * Builds the SQL text and parameters for the custom operation flag, after the base class prepares
 * the command. Flag 99 gives one page of rows plus a total count, filtered by text from the
 * model's first command parameter. Flag 100 fetches rows by transNo. Other flags keep the base
 * preparation.
 */
using System;

using System.Transactions;
using System.Data.SqlClient;
namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// model_imp
    /// </summary>
    [Serializable]
    class TmsTranRequestDetail_Imp : TmsTranRequestDetail_base_Imp
    {
        #region override
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            TmsTranRequestDetail model = (TmsTranRequestDetail)modelObj;
            switch (_cust_op_flag)
            {
                case 99:
                    // The filter text goes straight after "DR = 1", so it must be empty or begin
                    // with a connective such as AND.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_tmsTranRequestDetail  WHERE DR = 1 " + model.CmdParameters[0].ToString();
                    // Example: with a start of 11 and an end of 20, this returns the 11th to 20th
                    // newest rows by ID.
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    // A second result set gives the unpaged total for the same filter.
                    _strSql += ";SELECT COUNT(*) FROM t_tmsTranRequestDetail  WHERE DR = 1 " + model.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 100:
                    _strSql = "SELECT * FROM t_tmsTranRequestDetail WHERE transNo = @NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", model.CmdParameters[0]);
                    break;
            }
        }
        #endregion
    }
}
