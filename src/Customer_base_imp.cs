/*
 * Maps the T_CUSTOMER table to Customer_base objects. CmdPrepare picks SQL text from the shared
 * _op_flag code, writes it to the command and then calls fillParameters. fillParameters switches
 * on the same code, so both must agree on every placeholder. datarowToModel copies a fetched
 * DataRow back into the model. The instance property selects which enumDbInstance the table
 * belongs to, and Connection maps that value to the WMS connection string.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Collections;  			//Hashtable
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data.DataAccess;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model {
	#region Base Implememtation class 基础数据操作的实现类
	[Serializable]
	class Customer_base_Imp : BaseModel_Imp {

        /// <summary>
		/// DataRow的值赋到Model
		/// </summary>
		protected override void datarowToModel(System.Data.DataRow dr,BaseModel obj) {
			// A null row returns with the model unchanged. Each column is copied only if the table
			// has it and its value is not DBNull, so a partial SELECT leaves the other fields at
			// their earlier values. Integer columns are parsed from their string form, so 42 loads
			// as 42, while text such as 4.5 throws a FormatException.
			if (dr == null) { return; }
				Customer_base model = (Customer_base)obj;

			if (dr.Table.Columns.Contains("ID")  && !(dr["ID"] is System.DBNull)) {
				model.ID =  System.Convert.ToInt32(dr["ID"].ToString());
			}
			if (dr.Table.Columns.Contains("customerId")  && !(dr["customerId"] is System.DBNull)) {
				model._customerId = dr["customerId"].ToString();
			}
			if (dr.Table.Columns.Contains("custType")  && !(dr["custType"] is System.DBNull)) {
				model._custType =  System.Convert.ToInt32(dr["custType"].ToString());
			}
			if (dr.Table.Columns.Contains("pickType")  && !(dr["pickType"] is System.DBNull)) {
				model._pickType =  System.Convert.ToInt32(dr["pickType"].ToString());
			}
			if (dr.Table.Columns.Contains("pickGroup")  && !(dr["pickGroup"] is System.DBNull)) {
				model._pickGroup =  System.Convert.ToInt32(dr["pickGroup"].ToString());
			}
			if (dr.Table.Columns.Contains("pickStartOn")  && !(dr["pickStartOn"] is System.DBNull)) {
				model._pickStartOn =  System.Convert.ToInt32(dr["pickStartOn"].ToString());
			}
			if (dr.Table.Columns.Contains("operater")  && !(dr["operater"] is System.DBNull)) {
				model._operater =  System.Convert.ToInt32(dr["operater"].ToString());
			}
			if (dr.Table.Columns.Contains("lastmodified")  && !(dr["lastmodified"] is System.DBNull)) {
				model._lastmodified = dr["lastmodified"].ToString();
			}
			if (dr.Table.Columns.Contains("createtime")  && !(dr["createtime"] is System.DBNull)) {
				model._createtime = dr["createtime"].ToString();
			}
			// A SQL bit column converts to the text True or False, which Convert.ToBoolean parses;
			// text such as 1 would throw.
			if (dr.Table.Columns.Contains("dr")  && !(dr["dr"] is System.DBNull)) {
				model._dr =  System.Convert.ToBoolean(dr["dr"].ToString());
			}
		}
		
		/// <summary>
		/// 预处理SqlCommand的CommandText和Paramenters值 
		/// </summary>
		/// <param name="oraCmd">SqlCommand对象引用</param>
		protected override void CmdPrepare(SqlCommand oraCmd) {
			Customer_base tmpObj = (Customer_base)modelObj;
			// The flag picks one statement. 1 inserts, 2 updates by ID, 3 deletes by ID and 4
			// fetches by ID. 5 and 7 list rows with DR = 1, 8 reads the highest active ID and 9
			// counts active rows. Any other value leaves _strSql holding whatever text it already
			// had.
			switch(_op_flag) {
			case 1:
				_strSql = "INSERT INTO dbo. T_CUSTOMER(CUSTOMERID,CUSTTYPE,PICKTYPE,PICKGROUP,PICKSTARTON,OPERATER) VALUES(@CUSTOMERID,@CUSTTYPE,@PICKTYPE,@PICKGROUP,@PICKSTARTON,@OPERATER)";
				break;
					
			case 2:
				_strSql = "UPDATE dbo.T_CUSTOMER SET CUSTOMERID = @CUSTOMERID,CUSTTYPE = @CUSTTYPE,PICKTYPE = @PICKTYPE,PICKGROUP = @PICKGROUP,PICKSTARTON = @PICKSTARTON,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
				break;
					
			case 3:
				_strSql = "delete from dbo.T_CUSTOMER  WHERE ID = @ID";
				break;
					
			case 4:
				_strSql = "SELECT * FROM dbo.T_CUSTOMER  WHERE ID = @ID";
				break;
					
			case 5:
				_strSql = "SELECT * FROM dbo.T_CUSTOMER  WHERE DR =1 ";
				// With a positive rownumEnd, rows are numbered newest ID first and cut to an
				// inclusive range. For example, @START 11 and @END 20 return the 11th to 20th
				// newest active customers.
				if (rownumEnd >0)
				 {
				_strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_CUSTOMER WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
				}
				// The appended count yields a second result set with the total number of active
				// rows, whatever the page range.
				_strSql += ";SELECT COUNT(*) FROM T_CUSTOMER  WHERE DR =1";
				break;
					
			case 7:
				_strSql = "SELECT * FROM dbo.T_CUSTOMER   WHERE DR =1";
				_strSql += ";SELECT COUNT(*) FROM T_CUSTOMER  WHERE DR =1";
				break;
			case 8:
				_strSql = "SELECT MAX(ID)  FROM dbo.T_CUSTOMER   WHERE DR =1";
				break;

			case 9:
				_strSql = "SELECT COUNT(*) FROM T_CUSTOMER  WHERE DR =1";
				 break;
			
			default: 
				break;
			}
			
			oraCmd.CommandText = _strSql;
			fillParameters(oraCmd,tmpObj);
		}
					
		/// <summary>
		/// 按save,insert,update三种情况给Command赋参数值
		/// </summary>
		private void fillParameters(SqlCommand oraCmd,Customer_base tmpObj) {
			
			switch (_op_flag) {
			
			case 3:
			case 4:				
				// Delete and fetch need only the key, so they return before the column parameters
				// are added below.
				oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
				return;
					
			case 8:				
				oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
				return;

			case 5://query list
				// This test must match the one in CmdPrepare, because @START and @END appear only
				// in the paged statement.
				if (rownumEnd>0){					
				oraCmd.Parameters.AddWithValue("@START",_rownumStart);
				oraCmd.Parameters.AddWithValue("@END",_rownumEnd);
				}
					break;
			case 0:
			case 7:
					break;
					
			case 2:			
				oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
				break;
					
			default:
					break;
			}
			
			// Insert and update reach this point. Update has already bound @ID in its case above.
			if (_op_flag != 2 && _op_flag != 1) return;
			oraCmd.Parameters.AddWithValue("@CUSTOMERID",VerifyDbnull(tmpObj._customerId));
			oraCmd.Parameters.AddWithValue("@CUSTTYPE",VerifyDbnull(tmpObj._custType));
			oraCmd.Parameters.AddWithValue("@PICKTYPE",VerifyDbnull(tmpObj._pickType));
			oraCmd.Parameters.AddWithValue("@PICKGROUP",VerifyDbnull(tmpObj._pickGroup));
			oraCmd.Parameters.AddWithValue("@PICKSTARTON",VerifyDbnull(tmpObj._pickStartOn));
			oraCmd.Parameters.AddWithValue("@OPERATER",VerifyDbnull(tmpObj._operater));
		}
		
		protected override enumDbInstance instance {
			get { return enumDbInstance.WMS_SYG_112_81; }
		}
	}
	#endregion
}
