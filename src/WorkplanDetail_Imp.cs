/*
 * Builds SQL for custom operations on t_workplanDetail after the base preparation. Operation 99
 * pages newest-first rows with a total count, and operation 100 selects every detail row of one
 * workplan.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// t_workplanDetail表的映射,用于增创改查该表的记录
	/// </summary>
    [Serializable]
    internal class WorkplanDetail_Imp : WorkplanDetail_base_Imp
    {
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            WorkplanDetail _model = (WorkplanDetail)modelObj;
            switch (_cust_op_flag)
            {
               
                case 99:
                    // Calling ToString requires slot 0 to be non-null, otherwise a
                    // NullReferenceException is thrown before any SQL is built. Its text continues
                    // the WHERE clause after DR = 1.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_workplanDetail  WHERE DR = 1 " + _model.CmdParameters[0].ToString();
                    // Start 21 and end 30 return the 21st to 30th newest rows, with both bounds
                    // included.
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM t_workplanDetail  WHERE DR = 1 " + _model.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    break;
                case 100:
                    _strSql =
                        @"SELECT * FROM t_workplanDetail WHERE  wpd_workplan = @NAME";

                    sqlCmd.CommandText = _strSql;
                    // Reads the model's _wpd_workplan field rather than a slot, and compares it
                    // with column wpd_workplan even though the parameter is named @NAME.
                    sqlCmd.Parameters.AddWithValue("@NAME", _model._wpd_workplan);
                    break;
            }
        }
    }

}
