/*
 * Adds custom queries for T_NODE on top of Node_base_Imp. CmdPrepare first lets the base build the
 * command for _op_flag. It then replaces the text and adds parameters for any known _cust_op_flag
 * code. Parameter slot 0 of the node supplies the filter for each custom query.
 */
using System;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
namespace ZalviRo.wms.Data.Model  {
	[Serializable]
	class Node_Imp:Node_base_Imp {
        //ADO.Net Data provider行为控制
		protected override void CmdPrepare(SqlCommand sqlCmd) {
			// The base runs first, so an unknown custom code keeps the standard command it built.
			base.CmdPrepare(sqlCmd); 
			Node modelObj = (Node)base.modelObj;
			
			//ADO.Net Data provider行为控制
			switch(_cust_op_flag) {
			case 99:
				// CmdParameters[0] is appended as written after "WHERE DR = 1 " in both the page
				// and the count queries, so both apply the same extra condition. A value starting
				// with AND extends the filter.
				_strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM T_NODE  WHERE DR = 1 " + modelObj.CmdParameters[0].ToString();
				_strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
				_strSql += ";SELECT COUNT(*) FROM T_NODE  WHERE DR = 1 " + modelObj.CmdParameters[0].ToString();
				sqlCmd.CommandText = _strSql;
				sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
				sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
				break;
			case 400:
				// Returns the rows whose flag equals @flag, plus the direct children of such rows.
				// UNION drops rows that appear in both sets.
				_strSql=	"select * from t_node "+
							" where flag =@flag "+
							" union "+
							"  select * from t_node a"+
							" where exists(select 1 from t_node where id =a.parentid "+
							" and flag =@flag)"
							
							;
				sqlCmd.CommandText=_strSql;
				sqlCmd.Parameters.AddWithValue("@flag",modelObj.CmdParameters[0]);
						
				break;
			case 401:
				// Only the direct children of rows whose flag equals @flag are returned. The
				// flagged rows themselves are left out.
				_strSql=	"  select * from t_node a"+
							" where exists(select 1 from t_node where id =a.parentid "+
							" and flag =@flag)"
							;
				sqlCmd.CommandText=_strSql;
				sqlCmd.Parameters.AddWithValue("@flag",modelObj.CmdParameters[0]);
						
				break;
			case 500:
				_strSql=	"  select * from t_node a"+
							" where exists(select 1 from t_node where id =a.parentid "+
							" and flag in {0})"
							;
				// The cleaned list fills {0} as written, and the template has no brackets, so the
				// value must bring its own. For example "(3,4)" gives "flag in (3,4)".
				_strSql = string.Format(_strSql,safeFlagList(modelObj.CmdParameters[0]));
				sqlCmd.CommandText=_strSql;
						
				break;
			case 600:
				_strSql=	"  select * from t_node a"+
							" where exists(select 1 from t_node where id =a.parentid "+
							" and flag in {0})"
							;
				_strSql = string.Format(_strSql,safeFlagList(modelObj.CmdParameters[0]));
				sqlCmd.CommandText=_strSql;
						
				break;
				case 100:
				_strSql=	"SELECT * FROM (SELECT *, ROW_NUMBER() OVER "+
				"(ORDER BY ID DESC) as sortNo FROM T_NODE WHERE DR =1 AND NAME LIKE @NAME )"+
				"AS SORTEDTB WHERE sortNo BETWEEN @START AND @END";

				_strSql += ";SELECT COUNT(*) FROM T_NODE WHERE DR =1 AND NAME LIKE @NAME";
					
				sqlCmd.CommandText=_strSql;

				// Wrapping the name in % makes it a substring match, so "ab" matches "cabd". The
				// count uses the same pattern.
				sqlCmd.Parameters.AddWithValue("@NAME","%"+modelObj.CmdParameters[0]+"%");
				sqlCmd.Parameters.AddWithValue("@START",_rownumStart);
				sqlCmd.Parameters.AddWithValue("@END",_rownumEnd);
						
				break;
				case 200:
				// Counts active nodes whose name matches exactly.
				_strSql = "SELECT COUNT(*) FROM T_NODE WHERE DR =1 AND NAME = @NAME";
						
				sqlCmd.CommandText=_strSql;						
				sqlCmd.Parameters.AddWithValue("@NAME",modelObj.CmdParameters[0]);
						
				break;
				
			case 300:
				// Rows with a positive flag plus their direct children. No parameters are bound.
				_strSql=	"select * from t_node "+
							" where flag >0 "+
							" union "+
							"  select * from t_node a"+
							" where exists(select 1 from t_node where id =a.parentid "+
							" and flag >0)"
							
							;
				sqlCmd.CommandText=_strSql;										
						
				break;
				
			default:											
				break;			
			}
		}

		//只保留数字、逗号、负号、括号和空白，防止拼接进SQL的标志列表被注入
		private static string safeFlagList(object value) {
			// Every other character is removed. For example "(1,2);x" becomes "(1,2)".
			return Regex.Replace(Convert.ToString(value), @"[^0-9,\-\(\)\s]", "");
		}
		
	}// end of class 
} // end of namespace 
