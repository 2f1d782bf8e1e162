/*
 * Extends Workplan_base_Imp with custom statements chosen by _cust_op_flag. The base CmdPrepare
 * runs first. A matching custom code then replaces CommandText and binds its own parameters from
 * the model's CmdParameters slots; any other code keeps the base statement.
 */
namespace ZalviRo.wms.Data.Model {
using System;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

    [Serializable]
    internal class Workplan_Imp : Workplan_base_Imp 
    {
		protected override void CmdPrepare(SqlCommand sqlCmd)
		{
		    base.CmdPrepare(sqlCmd);
			Workplan tmpObj = (Workplan)modelObj;
			switch (_cust_op_flag)
			{
				case 99:
					// Slot 0's text is appended unparameterised to both the page query and the
					// count, so the total follows the same filter.
					_strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM T_WORKPLAN  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
					_strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
					_strSql += ";SELECT COUNT(*) FROM T_WORKPLAN  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
					sqlCmd.CommandText = _strSql;
					sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
					sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
					break;
				case 100:
					// This is an inner join, so only plans and details that both have DR = 1 are
					// returned; a plan without such details yields no rows.
					_strSql = "SELECT * FROM T_WORKPLAN WP INNER JOIN T_WORKPLANDETAIL WD ON WP.ID = WD.WPD_WORKPLAN " +
                            "WHERE WP.WP_EMP=@EMP AND WP.WP_DATE=@DATE AND WP.DR=1 AND WD.DR=1 ";
					sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@EMP",tmpObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@DATE", tmpObj.CmdParameters[1]);
				break;
                case 200:
                    // Matches on the plan table alone, so a plan with no details is still found.
                    _strSql = "SELECT * FROM T_WORKPLAN WP   WHERE WP.WP_EMP=@EMP AND WP.WP_DATE=@DATE AND WP.DR=1  ";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@EMP", tmpObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@DATE", tmpObj.CmdParameters[1]);
                    break;
                case 300:
                    // Counts every detail row of the plan with no DR filter, and getNextNumber
                    // builds on this count.
                    _strSql = "SELECT COUNT(WPD_WORKPLAN) FROM T_WORKPLANDETAIL WPD   WHERE WPD.WPD_WORKPLAN=@WORKPLAN ";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@WORKPLAN", tmpObj.CmdParameters[0]);
                    break;
			}
		}
    }
	
}
