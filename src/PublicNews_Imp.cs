/*
 * Extends PublicNews_base_Imp with custom statements chosen by _cust_op_flag. CmdPrepare first
 * lets the base class prepare the command. For a matching custom code it then overwrites
 * CommandText and adds that statement's parameters; for any other code the base preparation stays.
 */
namespace ZalviRo.wms.Data.Model {
using System;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

    [Serializable]
    internal class PublicNews_Imp : PublicNews_base_Imp 
    {
		protected override void CmdPrepare(SqlCommand sqlCmd)
		{
			base.CmdPrepare(sqlCmd);
			PublicNews tmpObj = (PublicNews)modelObj;
			switch (_cust_op_flag)
			{
                case 99:
                    // Slot 0's text is appended to both the paged query and the count, so the
                    // total uses the same filter; @START = 1 and @END = 10 give the ten newest
                    // matching rows.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM T_PUBLICNEWS  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM T_PUBLICNEWS  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    break;
                case 100:
                    _strSql = "SELECT * FROM T_PUBLICNEWS WHERE news_authority = @AUTH order by create_time desc";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@AUTH", tmpObj.CmdParameters[0]);
                    break;
                case 200:
                    // Lists DR = 1 authority rows with auth_publicinfomation = 1 and auth_marqueen
                    // = 0 whose parent is a DR = 1 row with auth_uplevel = 0, ordered by parent.
                    _strSql = "select * from t_authority a where dr=1 and auth_publicinfomation=1 and auth_marqueen=0 and exists(select 1 from  t_authority b where dr=1 and auth_uplevel =0 and id = a.auth_uplevel) order by auth_uplevel";
                    sqlCmd.CommandText = _strSql;
                    break;
                case 300:
                    // Returns DR = 1 news filed under any DR = 1 authority that has both
                    // auth_publicinfomation and auth_marqueen set to 1.
                    _strSql = "select * from T_PUBLICNEWS where dr=1 and news_authority in (select id from t_authority a where dr=1 and auth_publicinfomation=1 and auth_marqueen=1 ) ";
                    sqlCmd.CommandText = _strSql;
                    break;
			}
		}
    }
	
}
