/*
 * Builds the SQL text and parameters for custom queries on receive-valid detail rows, choosing the
 * statement by _cust_op_flag after the base preparation has run. Each case reads its inputs from
 * the model's CmdParameters array. Flag 99 takes a raw filter fragment and returns one page plus a
 * total count, while 100, 200 and 300 bind their values as named parameters.
 */
using System;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject ;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// [业务实体层]
	/// </summary>
	[Serializable]
	class Erp_receiveValidDetail_Imp : Erp_receiveValidDetail_base_Imp
	{
		#region 配置SqlCommand
		protected override void CmdPrepare(SqlCommand sqlCmd) 
		{
			// Runs first, so each case below replaces CommandText and adds parameters on top of
			// what it prepared; a flag with no case here keeps the command as the base call set
			// it.
			base.CmdPrepare(sqlCmd);
			// The cast runs before the switch for every flag, so modelObj must be an
			// Erp_receiveValidDetail whatever the flag.
			Erp_receiveValidDetail Model = (Erp_receiveValidDetail)modelObj;

			switch(_cust_op_flag)
			{
				#region 常规
				case 99:
                    // CmdParameters[0] is appended right after WHERE DR = 1 as raw SQL, so it must
                    // be empty or start with a connector such as AND; rows are numbered with the
                    // highest ID first.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_erp_receiveValidDetail  WHERE DR = 1 "+ Model.CmdParameters[0].ToString();
                    // BETWEEN is inclusive: @START 11 and @END 20 keep the eleventh to twentieth
                    // rows, ten in all.
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    // The count repeats the same filter without paging, so the command returns the
                    // page first and the total as a second result set.
                    _strSql += ";SELECT COUNT(*) FROM t_erp_receiveValidDetail  WHERE DR = 1 " + Model.CmdParameters[0].ToString();
					sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", this._rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", this._rownumEnd);
                    sqlCmd.CommandText = _strSql;
					break;
				#endregion
                case 100:
                    _strSql = "SELECT * FROM t_erp_receiveValidDetail WHERE NAME = @NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", Model.CmdParameters[0]);
                    break;

                case 200:
                    _strSql = "SELECT * FROM v_stockInRequestValidDetail WHERE validId = @id";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@id", Model.CmdParameters[0]);
                    break;

                case 300:
                    _strSql = "SELECT * FROM t_erp_receiveValidDetail WHERE  preInOrder =@preInOrder and flowNo = @flowNo ";
                      sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@preInOrder", Model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@flowNo", Model.CmdParameters[1]);
                    break;
			}
		}
		#endregion
	}
}
