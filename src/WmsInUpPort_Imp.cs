/*
 * Builds the SQL text and parameters for queries on t_wmsInUpPort, picked by the custom operation
 * flag after the base class prepares the command. The model's first command parameter supplies a
 * lookup value, or for paged listing a raw WHERE fragment.
 */
using System;

namespace ZalviRo.wms.Data.Model
{
	[Serializable]
	internal class WmsInUpPort_Imp : WmsInUpPort_base_Imp
	{
		protected override void CmdPrepare(global::System.Data.SqlClient.SqlCommand sqlCmd)
		{
			base.CmdPrepare(sqlCmd);
			WmsInUpPort wmsInUpPort = (WmsInUpPort)modelObj;
			// Flags not listed add nothing here.
			switch (_cust_op_flag)
			{
			case 99:
				// CmdParameters[0] is appended as raw text after "DR = 1", so it is either empty
				// or begins with a connective such as AND; rows are numbered newest ID first.
				_strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsInUpPort  WHERE DR = 1 " + wmsInUpPort.CmdParameters[0];
				// Example: start 11 and end 20 return rows eleven through twenty, since BETWEEN
				// includes both bounds.
				_strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
				// A second statement gives the total under the same filter, so readers get two
				// result sets: the page, then the count.
				_strSql = _strSql + ";SELECT COUNT(*) FROM t_wmsInUpPort  WHERE DR = 1 " + wmsInUpPort.CmdParameters[0];
				sqlCmd.CommandText = _strSql;
				sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
				sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
				sqlCmd.CommandText = _strSql;
				break;
			case 100:
				_strSql = "SELECT * FROM t_wmsInUpPort WHERE NAME = @NAME";
				sqlCmd.CommandText = _strSql;
				sqlCmd.Parameters.AddWithValue("@NAME", wmsInUpPort.CmdParameters[0]);
				break;
			case 200:
				_strSql = "SELECT * FROM t_wmsInUpPort WHERE id = @id";
				sqlCmd.CommandText = _strSql;
				sqlCmd.Parameters.AddWithValue("@id", wmsInUpPort.CmdParameters[0]);
				break;
			case 300:
				// Cases 300, 310 and 320 count rows whose state is not 6.
				_strSql = "SELECT count(*) FROM t_wmsInUpPort WHERE flowNo = @flowNo ";
				_strSql += " and state!=@status ";
				sqlCmd.CommandText = _strSql;
				sqlCmd.Parameters.AddWithValue("@status", 6);
				sqlCmd.Parameters.AddWithValue("@flowNo", wmsInUpPort.CmdParameters[0]);
				break;
			case 310:
				_strSql = "SELECT count(*) FROM t_wmsInUpPort WHERE detailId = @detailId";
				_strSql += " and state!=@status ";
				sqlCmd.CommandText = _strSql;
				sqlCmd.Parameters.AddWithValue("@status", 6);
				sqlCmd.Parameters.AddWithValue("@detailId", wmsInUpPort.CmdParameters[0]);
				break;
			case 320:
				_strSql = "SELECT count(*) FROM t_wmsInUpPort WHERE orderNo = @orderNo";
				_strSql += " and state!=@status ";
				sqlCmd.CommandText = _strSql;
				sqlCmd.Parameters.AddWithValue("@status", 6);
				sqlCmd.Parameters.AddWithValue("@orderNo", wmsInUpPort.CmdParameters[0]);
				break;
			case 400:
				_strSql = "SELECT * FROM t_wmsInUpPort WHERE jobNo = @jobNo";
				sqlCmd.CommandText = _strSql;
				sqlCmd.Parameters.AddWithValue("@jobNo", wmsInUpPort.CmdParameters[0]);
				break;
			}
		}
	}
}
