/*
 * Builds SQL for custom operations on t_erp_sale_d after the base preparation has run. Operation
 * 99 returns one page of rows ordered by descending ID with a total count, and operation 100
 * selects rows whose NAME equals slot 0.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// t_erp_sale_d表的映射,用于增创改查该表的记录
	/// </summary>
    [Serializable]
    internal class Erp_sale_d_Imp : Erp_sale_d_base_Imp
    {
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            Erp_sale_d _model = (Erp_sale_d)modelObj;
            switch (_cust_op_flag)
            {
                case 99://分页查询
                    // Slot 0 is pasted in as raw text after DR = 1 and reused in the count query.
                    // It must therefore read as a continuation of the WHERE clause, such as one
                    // starting with AND.
                    _strSql = @"SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_erp_sale_d  WHERE DR = 1 " + _model.CmdParameters[0];
                    // With start 1 and end 10 the outer filter keeps the ten newest matching rows,
                    // since both bounds are inclusive.
                    _strSql = @"SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    //总记录数
                    this._strSql = this._strSql + @";SELECT COUNT(*) FROM t_erp_sale_d  WHERE DR = 1 " + _model.CmdParameters[0];

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    
                    sqlCmd.CommandText = _strSql;
                    break;
                case 100:
                    _strSql = @"SELECT * FROM t_erp_sale_d WHERE NAME = @NAME";

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", _model.CmdParameters[0]);
                    break;
            }
        }
    }

}
