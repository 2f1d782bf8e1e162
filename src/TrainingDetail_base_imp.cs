/*
 * Maps the T_TRAININGDETAIL table to TrainingDetail_base objects. CmdPrepare chooses a statement
 * from the operation code in _op_flag and hands the command to fillParameters. fillParameters
 * switches on the same code and adds the parameters that statement references. datarowToModel
 * fills a model from a DataRow, and Assem_Model reads nothing from a SqlDataReader. instance
 * routes the table to WMS_PLATFORM, which Connection maps to the platform connection string.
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
	class TrainingDetail_base_Imp : BaseModel_Imp {

   
		/// <summary>
		/// 将对象的属性值赋到Sql参数中
		/// </summary>
		protected override void Assem_Model(SqlDataReader reader,BaseModel obj){
			// Returns at once: nothing is read from the reader, and obj keeps its current values.
			return;
		}

		/// <summary>
		/// DataRow的值赋到Model
		/// </summary>
		protected override void datarowToModel(System.Data.DataRow dr,BaseModel obj) {
			// A null row returns with the model untouched. Each later column is applied only when
			// it exists and is not DBNull, so missing columns keep the model's earlier values.
			if (dr == null) { return; }
				TrainingDetail_base model = (TrainingDetail_base)obj;

			if (dr.Table.Columns.Contains("id")  && !(dr["id"] is System.DBNull)) {
				model.ID =  System.Convert.ToInt32(dr["id"].ToString());
			}
			if (dr.Table.Columns.Contains("train_lesson")  && !(dr["train_lesson"] is System.DBNull)) {
				model._train_lesson =  System.Convert.ToInt32(dr["train_lesson"].ToString());
			}
			if (dr.Table.Columns.Contains("train_student")  && !(dr["train_student"] is System.DBNull)) {
				model._train_student =  System.Convert.ToInt32(dr["train_student"].ToString());
			}
			if (dr.Table.Columns.Contains("train_score")  && !(dr["train_score"] is System.DBNull)) {
				// train_score is parsed as an integer from its string form, so 85 loads but a
				// fractional 85.5 throws a FormatException.
				model._train_score =  System.Convert.ToInt32(dr["train_score"].ToString());
			}
			if (dr.Table.Columns.Contains("train_passed")  && !(dr["train_passed"] is System.DBNull)) {
				// train_passed and dr expect the True or False text that a SQL bit column produces
				// when converted to a string.
				model._train_passed =  System.Convert.ToBoolean(dr["train_passed"].ToString());
			}
			if (dr.Table.Columns.Contains("train_passedDate")  && !(dr["train_passedDate"] is System.DBNull)) {
				model._train_passedDate = dr["train_passedDate"].ToString();
			}
			if (dr.Table.Columns.Contains("dr")  && !(dr["dr"] is System.DBNull)) {
				model._dr =  System.Convert.ToBoolean(dr["dr"].ToString());
			}
			if (dr.Table.Columns.Contains("operater")  && !(dr["operater"] is System.DBNull)) {
				model._operater =  System.Convert.ToInt32(dr["operater"].ToString());
			}
			if (dr.Table.Columns.Contains("create_time")  && !(dr["create_time"] is System.DBNull)) {
				model._create_time = dr["create_time"].ToString();
			}
			if (dr.Table.Columns.Contains("lastmodified")  && !(dr["lastmodified"] is System.DBNull)) {
				model._lastmodified = dr["lastmodified"].ToString();
			}
		}
		
		/// <summary>
		/// 预处理SqlCommand的CommandText和Paramenters值 
		/// </summary>
		/// <param name="oraCmd">SqlCommand对象引用</param>
		protected override void CmdPrepare(SqlCommand oraCmd) {
			TrainingDetail_base tmpObj = (TrainingDetail_base)modelObj;
			// Codes 1 to 4 insert, update, delete or fetch one row by ID. 5 and 7 list rows with
			// DR = 1 together with their count. 8 returns the largest active ID and 9 the active
			// count. An unlisted code keeps the previous _strSql text.
			switch(_op_flag) {
			case 1:
				_strSql = "INSERT INTO dbo. T_TRAININGDETAIL(TRAIN_LESSON,TRAIN_STUDENT,TRAIN_SCORE,TRAIN_PASSED,TRAIN_PASSEDDATE,OPERATER) VALUES(@TRAIN_LESSON,@TRAIN_STUDENT,@TRAIN_SCORE,@TRAIN_PASSED,@TRAIN_PASSEDDATE,@OPERATER)";
				break;
					
			case 2:
				// Update also stamps LASTMODIFIED with the server clock through getdate(); the
				// insert statement does not set that column.
				_strSql = "UPDATE dbo.T_TRAININGDETAIL SET TRAIN_LESSON = @TRAIN_LESSON,TRAIN_STUDENT = @TRAIN_STUDENT,TRAIN_SCORE = @TRAIN_SCORE,TRAIN_PASSED = @TRAIN_PASSED,TRAIN_PASSEDDATE = @TRAIN_PASSEDDATE,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
				break;
					
			case 3:
				_strSql = "delete from dbo.T_TRAININGDETAIL  WHERE ID = @ID";
				break;
					
			case 4:
				_strSql = "SELECT * FROM dbo.T_TRAININGDETAIL  WHERE ID = @ID";
				break;
					
			case 5:
				_strSql = "SELECT * FROM dbo.T_TRAININGDETAIL  WHERE DR =1 ";
				if (rownumEnd >0)
				 {
				// Paging numbers active rows by ID descending and keeps those with sortNo between
				// @START and @END inclusive. With 1 and 25, the query returns the 25 newest
				// records.
				_strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_TRAININGDETAIL WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
				}
				_strSql += ";SELECT COUNT(*) FROM T_TRAININGDETAIL  WHERE DR =1";
				break;
					
			case 7:
				_strSql = "SELECT * FROM dbo.T_TRAININGDETAIL   WHERE DR =1";
				_strSql += ";SELECT COUNT(*) FROM T_TRAININGDETAIL  WHERE DR =1";
				break;
			case 8:
				_strSql = "SELECT MAX(ID)  FROM dbo.T_TRAININGDETAIL   WHERE DR =1";
				break;

			case 9:
				_strSql = "SELECT COUNT(*) FROM T_TRAININGDETAIL  WHERE DR =1";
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
		private void fillParameters(SqlCommand oraCmd,TrainingDetail_base tmpObj) {
			
			switch (_op_flag) {
			
			case 3:
			case 4:				
				oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
				return;
					
			case 8:				
				oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
				return;

			case 5://query list
				// Only the paged form of statement 5 names @START and @END, so this check has to
				// stay identical to the one in CmdPrepare.
				if (rownumEnd>0){					
				oraCmd.Parameters.AddWithValue("@START",_rownumStart);
				oraCmd.Parameters.AddWithValue("@END",_rownumEnd);
				}
					break;
			case 0:
			case 7:
					break;
					
			// Update binds @ID here and then continues to the column parameters below. Insert
			// reaches them through the default branch.
			case 2:			
				oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
				break;
					
			default:
					break;
			}
			
			if (_op_flag != 2 && _op_flag != 1) return;
			oraCmd.Parameters.AddWithValue("@TRAIN_LESSON",VerifyDbnull(tmpObj._train_lesson));
			oraCmd.Parameters.AddWithValue("@TRAIN_STUDENT",VerifyDbnull(tmpObj._train_student));
			oraCmd.Parameters.AddWithValue("@TRAIN_SCORE",VerifyDbnull(tmpObj._train_score));
			oraCmd.Parameters.AddWithValue("@TRAIN_PASSED",VerifyDbnull(tmpObj._train_passed));
			oraCmd.Parameters.AddWithValue("@TRAIN_PASSEDDATE",VerifyDbnull(tmpObj._train_passedDate));
			oraCmd.Parameters.AddWithValue("@OPERATER",VerifyDbnull(tmpObj._operater));
		}
		
		protected override enumDbInstance instance {
			get { return enumDbInstance.WMS_PLATFORM; }
		}
	}
	#endregion
}
