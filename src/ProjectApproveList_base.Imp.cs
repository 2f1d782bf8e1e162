/*
 * Maps T_PROJECTAPPROVELIST rows onto ProjectApproveList_base objects and prepares SQL Server
 * commands for them. CmdPrepare turns the inherited _op_flag into a statement and then calls
 * fillParameters to bind what that statement names. datarowToModel reads rows back into the
 * object's internal fields. The target object is the inherited modelObj, cast to
 * ProjectApproveList_base.
 */
using System;
using System.Data;
using System.Data.SqlClient;  
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model  {
	/// <summary>
	/// ProjectApproveList_base_Imp ADO.Net Data provider行为实现类
	/// </summary>
	[Serializable]
	class ProjectApproveList_base_Imp:BaseModel_Imp {
		
		/// <summary>
		/// IDataReader -> model Object
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="obj"></param>
		protected override void Assem_Model(SqlDataReader reader,BaseModel obj) {
		   
		} 
		
		/// <summary>
		/// ADO.NET DataRow 转换对象 Provider通用
		/// </summary>
		/// <param name="dr"></param>
		/// <param name="obj"></param>
		protected override void datarowToModel(DataRow dr, BaseModel obj)  {            
            // With a null row nothing is written. A column is copied only when it exists in the
            // row's table and is not DBNull, so absent or null columns keep their current values.
            if (dr !=null) {    
                ProjectApproveList_base myObj = (ProjectApproveList_base)obj; 
                if(dr.Table.Columns.Contains("pk_projectApproveList") && !(dr["pk_projectApproveList"] is DBNull)){
	                myObj._pk_projectApproveList = Convert.ToInt32(dr["pk_projectApproveList"].ToString());	                
			    }
                if(dr.Table.Columns.Contains("pa_isProj") && !(dr["pa_isProj"] is DBNull)){
	                // pa_isProj, pa_pass and dr are parsed from text by Convert.ToBoolean, which
	                // accepts "True" or "False" in any case.
	                myObj._pa_isProj = Convert.ToBoolean(dr["pa_isProj"].ToString());	                
			    }
                if(dr.Table.Columns.Contains("pa_id") && !(dr["pa_id"] is DBNull)){
	                myObj._pa_id = Convert.ToInt32(dr["pa_id"].ToString());	                
			    }
                if(dr.Table.Columns.Contains("pa_emp") && !(dr["pa_emp"] is DBNull)){
	                myObj._pa_emp = Convert.ToInt32(dr["pa_emp"].ToString());	                
			    }
                if(dr.Table.Columns.Contains("pa_dept") && !(dr["pa_dept"] is DBNull)){
	                myObj._pa_dept = Convert.ToInt32(dr["pa_dept"].ToString());	                
			    }
                if(dr.Table.Columns.Contains("pa_pass") && !(dr["pa_pass"] is DBNull)){
	                myObj._pa_pass = Convert.ToBoolean(dr["pa_pass"].ToString());	                
			    }
                if(dr.Table.Columns.Contains("pa_score") && !(dr["pa_score"] is DBNull)){
	                // The score is parsed as a decimal from its text. For example, a stored 87.5
	                // yields 87.5m.
	                myObj._pa_score = Convert.ToDecimal(dr["pa_score"].ToString());	                
			    }
                if(dr.Table.Columns.Contains("pa_mem") && !(dr["pa_mem"] is DBNull)){
	                myObj._pa_mem = dr["pa_mem"].ToString();	                
			    }
                if(dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull)){
	                myObj._dr = Convert.ToBoolean(dr["dr"].ToString());	                
			    }
                if(dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull)){
	                myObj._operater = Convert.ToInt32(dr["operater"].ToString());	                
			    }
                if(dr.Table.Columns.Contains("create_time") && !(dr["create_time"] is DBNull)){
	                // Timestamps are kept as text produced by ToString.
	                myObj._create_time = dr["create_time"].ToString();	                
			    }
                if(dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull)){
	                myObj._lastmodified = dr["lastmodified"].ToString();	                
			    }
            }
	    }
						
		/// <summary>
		/// ADO.Net Data provider行为控制
		/// </summary>
		/// <param name="oraCmd"></param>
		protected override void CmdPrepare(SqlCommand oraCmd) {
			// Throws InvalidCastException if modelObj is another model type.
			ProjectApproveList_base tmpObj = (ProjectApproveList_base)modelObj;
			
			// An unlisted flag keeps the _strSql left by an earlier call.
			switch(_op_flag) {
			case OP_FLAG_ADD:
				// The key column PK_PROJECTAPPROVELIST is written from the object, while ID, DR,
				// CREATE_TIME and LASTMODIFIED are left to the table.
				_strSql = "INSERT INTO dbo. T_PROJECTAPPROVELIST(PK_PROJECTAPPROVELIST,PA_ISPROJ,PA_ID,PA_EMP,PA_DEPT,PA_PASS,PA_SCORE,PA_MEM,OPERATER)"+
					" VALUES(@PK_PROJECTAPPROVELIST,@PA_ISPROJ,@PA_ID,@PA_EMP,@PA_DEPT,@PA_PASS,@PA_SCORE,@PA_MEM,@OPERATER)";
				break;
			case OP_FLAG_UPDATE:
				// Every listed column is overwritten from the object, and the row is chosen by ID.
				// The server sets LASTMODIFIED with getdate().
				_strSql = "UPDATE dbo.T_PROJECTAPPROVELIST SET PK_PROJECTAPPROVELIST = @PK_PROJECTAPPROVELIST,PA_ISPROJ = @PA_ISPROJ,PA_ID = @PA_ID,"+
					"PA_EMP = @PA_EMP,PA_DEPT = @PA_DEPT,PA_PASS = @PA_PASS,PA_SCORE = @PA_SCORE,PA_MEM = @PA_MEM,OPERATER = @OPERATER,"+
					"LASTMODIFIED = getdate()  WHERE ID = @ID";
				break;
			case OP_FLAG_BYID_DEL:
				_strSql = "delete from dbo.T_PROJECTAPPROVELIST  WHERE ID = @ID";
				break;
			case OP_FLAG_BYID_GET:
				_strSql = "SELECT * FROM dbo.T_PROJECTAPPROVELIST  WHERE ID = @ID";
				break;
			case OP_FLAG_LIST:
				_strSql = "SELECT * FROM dbo.T_PROJECTAPPROVELIST  WHERE DR =1 ";
				// When rownumEnd is above zero, rows are numbered by descending ID and only those
				// from @START to @END inclusive are returned. Start 1 and end 10 give the ten
				// highest IDs.
				if (rownumEnd >0 ) {
					_strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_PROJECTAPPROVELIST WHERE DR =1 )"+
						"AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
				}
				// A second result set holds the count of all DR = 1 rows, whether or not the first
				// set is paged.
				_strSql += ";SELECT COUNT(*) FROM T_PROJECTAPPROVELIST  WHERE DR =1";
				break;
			case OP_FLAG_LIST_ALL:
				_strSql = "SELECT * FROM dbo.T_PROJECTAPPROVELIST   WHERE DR =1";
				_strSql += ";SELECT COUNT(*) FROM T_PROJECTAPPROVELIST  WHERE DR =1";
				break;
			case OP_FLAG_GET_MAX_ID:
				_strSql = "SELECT MAX(ID)  FROM dbo.T_PROJECTAPPROVELIST   WHERE DR =1";
				break;
			case OP_FLAG_GET_RECORD_COUNT:
				_strSql = "SELECT COUNT(*) FROM T_PROJECTAPPROVELIST  WHERE DR =1";
				break;
			}
			// The text is assigned before fillParameters so the parameters bound next match this
			// statement.
			oraCmd.CommandText=_strSql;
			
			fillParameters(oraCmd,tmpObj);
		}
		
		/// <summary>
		/// 参数准备控制
		/// </summary>
		/// <param name="oraCmd"></param>
		/// <param name="tmpObj"></param>
		private void fillParameters(SqlCommand oraCmd,ProjectApproveList_base tmpObj) {
			
			
			switch(_op_flag) {
			

			case OP_FLAG_BYID_DEL:
			case OP_FLAG_BYID_GET:
				oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
				break;
			case OP_FLAG_GET_MAX_ID:
				oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
				break;
			case OP_FLAG_LIST:
				// This test matches the one that chose the paged SQL, so paging parameters are
				// bound only when the statement uses them.
				if (rownumEnd >0 ) {
		            oraCmd.Parameters.AddWithValue("@START",_rownumStart);
				    oraCmd.Parameters.AddWithValue("@END",_rownumEnd);

                }
                break;
                

			case 0:
			case OP_FLAG_ADD:
			case OP_FLAG_LIST_ALL:
			case OP_FLAG_GET_RECORD_COUNT:
				break;
								
			case OP_FLAG_UPDATE:
				oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
				break;
			}
			
		    // Parameters for the columns are bound only for insert and update. Update reaches here
		    // with @ID already added.
		    if (! (_op_flag==OP_FLAG_UPDATE ||_op_flag==OP_FLAG_ADD)) return;
		    
		    
			// The parameter names mirror the INSERT and UPDATE placeholders, so renaming one
			// requires renaming the other.
			oraCmd.Parameters.AddWithValue("@PK_PROJECTAPPROVELIST",VerifyDbnull(tmpObj._pk_projectApproveList));
			oraCmd.Parameters.AddWithValue("@PA_ISPROJ",VerifyDbnull(tmpObj._pa_isProj));
			oraCmd.Parameters.AddWithValue("@PA_ID",VerifyDbnull(tmpObj._pa_id));
			oraCmd.Parameters.AddWithValue("@PA_EMP",VerifyDbnull(tmpObj._pa_emp));
			oraCmd.Parameters.AddWithValue("@PA_DEPT",VerifyDbnull(tmpObj._pa_dept));
			oraCmd.Parameters.AddWithValue("@PA_PASS",VerifyDbnull(tmpObj._pa_pass));
			oraCmd.Parameters.AddWithValue("@PA_SCORE",VerifyDbnull(tmpObj._pa_score));
			oraCmd.Parameters.AddWithValue("@PA_MEM",VerifyDbnull(tmpObj._pa_mem));
			oraCmd.Parameters.AddWithValue("@OPERATER",VerifyDbnull(tmpObj._operater));

		} 
        protected override enumDbInstance instance
        {
            get
            {
                // Reports SQL Server as the database kind to the base class.
                return enumDbInstance.sqlserver;
            }
        }
	}// end of class 
}  // end of namespace  
