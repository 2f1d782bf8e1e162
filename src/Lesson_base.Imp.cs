/*
 * Maps T_LESSON rows onto Lesson_base objects and builds the SQL Server command for each operation
 * the base class asks for. CmdPrepare reads the inherited _op_flag and picks the statement, then
 * calls fillParameters, which binds the parameters that statement names. datarowToModel works the
 * other way, copying row columns into the lesson's internal fields. The object acted on is the
 * inherited modelObj, which must be a Lesson_base.
 */
using System;
using System.Data;
using System.Data.SqlClient;  
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model  {
	/// <summary>
	/// Lesson_base_Imp ADO.Net Data provider行为实现类
	/// </summary>
	[Serializable]
	class Lesson_base_Imp:BaseModel_Imp {
		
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
            // A null row leaves obj untouched. A column is copied only when the row's table has it
            // and its value is not DBNull, so a partial SELECT or a null column keeps the field's
            // current value.
            if (dr !=null) {    
                Lesson_base myObj = (Lesson_base)obj; 
                if(dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull)){
	                // Integers are parsed from the value's text, so a stored 42 becomes "42" and
	                // then the int 42.
	                myObj.ID = Convert.ToInt32(dr["id"].ToString());	                
			    }
                if(dr.Table.Columns.Contains("le_category") && !(dr["le_category"] is DBNull)){
	                myObj._le_category = Convert.ToInt32(dr["le_category"].ToString());	                
			    }
                if(dr.Table.Columns.Contains("le_name") && !(dr["le_name"] is DBNull)){
	                myObj._le_name = dr["le_name"].ToString();	                
			    }
                if(dr.Table.Columns.Contains("le_desc") && !(dr["le_desc"] is DBNull)){
	                myObj._le_desc = dr["le_desc"].ToString();	                
			    }
                if(dr.Table.Columns.Contains("le_startdate") && !(dr["le_startdate"] is DBNull)){
	                // Dates are kept as their ToString text; for a DateTime value that text
	                // follows the current culture's format.
	                myObj._le_startdate = dr["le_startdate"].ToString();	                
			    }
                if(dr.Table.Columns.Contains("le_enddate") && !(dr["le_enddate"] is DBNull)){
	                myObj._le_enddate = dr["le_enddate"].ToString();	                
			    }
                if(dr.Table.Columns.Contains("le_location") && !(dr["le_location"] is DBNull)){
	                myObj._le_location = dr["le_location"].ToString();	                
			    }
                if(dr.Table.Columns.Contains("le_xuefen") && !(dr["le_xuefen"] is DBNull)){
	                myObj._le_xuefen = Convert.ToInt32(dr["le_xuefen"].ToString());	                
			    }
                if(dr.Table.Columns.Contains("le_trainer") && !(dr["le_trainer"] is DBNull)){
	                myObj._le_trainer = dr["le_trainer"].ToString();	                
			    }
                if(dr.Table.Columns.Contains("le_master") && !(dr["le_master"] is DBNull)){
	                myObj._le_master = Convert.ToInt32(dr["le_master"].ToString());	                
			    }
                if(dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull)){
	                // Convert.ToBoolean parses the text "True" or "False" in any letter case, as a
	                // bit column prints.
	                myObj._dr = Convert.ToBoolean(dr["dr"].ToString());	                
			    }
                if(dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull)){
	                myObj._operater = Convert.ToInt32(dr["operater"].ToString());	                
			    }
                if(dr.Table.Columns.Contains("create_time") && !(dr["create_time"] is DBNull)){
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
			// The cast throws InvalidCastException when modelObj is not a Lesson_base.
			Lesson_base tmpObj = (Lesson_base)modelObj;
			
			// A flag not listed here leaves _strSql holding its previous text.
			switch(_op_flag) {
			case OP_FLAG_ADD:
				// ID, DR, CREATE_TIME and LASTMODIFIED are not named, so the table itself supplies
				// those values.
				_strSql = "INSERT INTO dbo. T_LESSON(LE_CATEGORY,LE_NAME,LE_DESC,LE_STARTDATE,LE_ENDDATE,LE_LOCATION,LE_XUEFEN,LE_TRAINER,LE_MASTER,OPERATER)"+
					" VALUES(@LE_CATEGORY,@LE_NAME,@LE_DESC,@LE_STARTDATE,@LE_ENDDATE,@LE_LOCATION,@LE_XUEFEN,@LE_TRAINER,@LE_MASTER,@OPERATER)";
				break;
			case OP_FLAG_UPDATE:
				// ID is only the WHERE key and is never changed. LASTMODIFIED is stamped by the
				// server with getdate() and is not taken from the object.
				_strSql = "UPDATE dbo.T_LESSON SET LE_CATEGORY = @LE_CATEGORY,LE_NAME = @LE_NAME,LE_DESC = @LE_DESC,LE_STARTDATE = @LE_STARTDATE,"+
					"LE_ENDDATE = @LE_ENDDATE,LE_LOCATION = @LE_LOCATION,LE_XUEFEN = @LE_XUEFEN,LE_TRAINER = @LE_TRAINER,LE_MASTER = @LE_MASTER,"+
					"OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
				break;
			case OP_FLAG_BYID_DEL:
				_strSql = "delete from dbo.T_LESSON  WHERE ID = @ID";
				break;
			case OP_FLAG_BYID_GET:
				_strSql = "SELECT * FROM dbo.T_LESSON  WHERE ID = @ID";
				break;
			case OP_FLAG_LIST:
				_strSql = "SELECT * FROM dbo.T_LESSON  WHERE DR =1 ";
				// A positive rownumEnd pages the list. Rows are numbered newest ID first and only
				// numbers @START to @END inclusive are kept, so start 11 and end 20 give the 11th
				// to 20th active lessons.
				if (rownumEnd >0 ) {
					_strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_LESSON WHERE DR =1 )"+
						"AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
				}
				// The count is a second statement, so the reader gets two result sets: the rows,
				// then the total of DR = 1 rows for the whole table, not just the page.
				_strSql += ";SELECT COUNT(*) FROM T_LESSON  WHERE DR =1";
				break;
			case OP_FLAG_LIST_ALL:
				_strSql = "SELECT * FROM dbo.T_LESSON   WHERE DR =1";
				_strSql += ";SELECT COUNT(*) FROM T_LESSON  WHERE DR =1";
				break;
			case OP_FLAG_GET_MAX_ID:
				_strSql = "SELECT MAX(ID)  FROM dbo.T_LESSON   WHERE DR =1";
				break;
			case OP_FLAG_GET_RECORD_COUNT:
				_strSql = "SELECT COUNT(*) FROM T_LESSON  WHERE DR =1";
				break;
			}
			// The text is set before fillParameters, so the parameters added next belong to this
			// statement.
			oraCmd.CommandText=_strSql;
			
			fillParameters(oraCmd,tmpObj);
		}
		
		/// <summary>
		/// 参数准备控制
		/// </summary>
		/// <param name="oraCmd"></param>
		/// <param name="tmpObj"></param>
		private void fillParameters(SqlCommand oraCmd,Lesson_base tmpObj) {
			
			
			switch(_op_flag) {
			

			case OP_FLAG_BYID_DEL:
			case OP_FLAG_BYID_GET:
				oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
				break;
			case OP_FLAG_GET_MAX_ID:
				oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
				break;
			case OP_FLAG_LIST:
				if (rownumEnd >0 ) {
		            // This uses the same rownumEnd test that chose the paged query, so @START and
		            // @END are bound exactly when they appear in the SQL.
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
			
		    // Every operation except insert and update ends here. Update already has @ID from the
		    // switch, and insert gets only the field parameters below.
		    if (! (_op_flag==OP_FLAG_UPDATE ||_op_flag==OP_FLAG_ADD)) return;
		    
		    
			// Each parameter name must match a placeholder in the INSERT and UPDATE text.
			oraCmd.Parameters.AddWithValue("@LE_CATEGORY",VerifyDbnull(tmpObj._le_category));
			oraCmd.Parameters.AddWithValue("@LE_NAME",VerifyDbnull(tmpObj._le_name));
			oraCmd.Parameters.AddWithValue("@LE_DESC",VerifyDbnull(tmpObj._le_desc));
			oraCmd.Parameters.AddWithValue("@LE_STARTDATE",VerifyDbnull(tmpObj._le_startdate));
			oraCmd.Parameters.AddWithValue("@LE_ENDDATE",VerifyDbnull(tmpObj._le_enddate));
			oraCmd.Parameters.AddWithValue("@LE_LOCATION",VerifyDbnull(tmpObj._le_location));
			oraCmd.Parameters.AddWithValue("@LE_XUEFEN",VerifyDbnull(tmpObj._le_xuefen));
			oraCmd.Parameters.AddWithValue("@LE_TRAINER",VerifyDbnull(tmpObj._le_trainer));
			oraCmd.Parameters.AddWithValue("@LE_MASTER",VerifyDbnull(tmpObj._le_master));
			oraCmd.Parameters.AddWithValue("@OPERATER",VerifyDbnull(tmpObj._operater));

		} 
        protected override enumDbInstance instance
        {
            get
            {
                // Tells the base class that this provider targets SQL Server.
                return enumDbInstance.sqlserver;
            }
        }
	}// end of class 
}  // end of namespace  
