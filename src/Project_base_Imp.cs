/*
 * Maps t_Project rows to Project_base objects and builds the SQL for the standard operations.
 * datarowToModel copies each column of a result row into the matching field when the column exists
 * and is not null. CmdPrepare picks a statement from _op_flag, sets it on the command and then
 * calls fillParameters, which adds the parameters that statement names. The two switches use the
 * same flags and must stay in step, because SQL Server rejects a command whose placeholder has no
 * parameter. Listing, count and max queries see only rows with DR = 1, while the by-id query does
 * not filter on DR.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
	[Serializable]
	internal class Project_base_Imp : BaseModel_Imp
	{
		#region Assemble db connection

		protected override void Assem_Model(SqlDataReader reader, BaseModel obj)
		{

		}

		#endregion Assemble db connection

		#region Assemble datatable to object

		protected override void datarowToModel(DataRow dr, BaseModel obj)
		{
			// A null row leaves the object untouched.
			if (dr != null)
			{
				Project_base tmpObj = (Project_base)obj;
				// Each column is checked for presence first, so a query that returns extra or
				// fewer columns sets only the fields it carries and leaves the rest at their
				// earlier values. Values pass through ToString before Convert, so the text must
				// parse as the field's type.
				if (dr.Table.Columns.Contains("pk_t_project") && !(dr["pk_t_project"] is DBNull)) //验证数据是否为空
				{
					tmpObj._pk_t_project = Convert.ToInt32(dr["pk_t_project"].ToString());
				}
				if (dr.Table.Columns.Contains("pj_name") && !(dr["pj_name"] is DBNull)) //验证数据是否为空
				{
					tmpObj._pj_name = dr["pj_name"].ToString();
				}
				if (dr.Table.Columns.Contains("pj_type") && !(dr["pj_type"] is DBNull)) //验证数据是否为空
				{
					tmpObj._pj_type = dr["pj_type"].ToString();
				}
				if (dr.Table.Columns.Contains("pj_dept") && !(dr["pj_dept"] is DBNull)) //验证数据是否为空
				{
					tmpObj._pj_dept = Convert.ToInt32(dr["pj_dept"].ToString());
				}
				if (dr.Table.Columns.Contains("pj_nextDept") && !(dr["pj_nextDept"] is DBNull)) //验证数据是否为空
				{
					tmpObj._pj_nextDept = Convert.ToInt32(dr["pj_nextDept"].ToString());
				}
				if (dr.Table.Columns.Contains("pj_master") && !(dr["pj_master"] is DBNull)) //验证数据是否为空
				{
					tmpObj._pj_master = Convert.ToInt32(dr["pj_master"].ToString());
				}
				if (dr.Table.Columns.Contains("pj_planStartDate") && !(dr["pj_planStartDate"] is DBNull)) //验证数据是否为空
				{
					tmpObj._pj_planStartDate = dr["pj_planStartDate"].ToString();
				}
				if (dr.Table.Columns.Contains("pj_planEndDate") && !(dr["pj_planEndDate"] is DBNull)) //验证数据是否为空
				{
					tmpObj._pj_planEndDate = dr["pj_planEndDate"].ToString();
				}
				if (dr.Table.Columns.Contains("pj_finishDate") && !(dr["pj_finishDate"] is DBNull)) //验证数据是否为空
				{
					tmpObj._pj_finishDate = dr["pj_finishDate"].ToString();
				}
				if (dr.Table.Columns.Contains("pj_percent") && !(dr["pj_percent"] is DBNull)) //验证数据是否为空
				{
					tmpObj._pj_percent = Convert.ToInt32(dr["pj_percent"].ToString());
				}
				if (dr.Table.Columns.Contains("pj_status") && !(dr["pj_status"] is DBNull)) //验证数据是否为空
				{
					tmpObj._pj_status = dr["pj_status"].ToString();
				}
				if (dr.Table.Columns.Contains("pj_mem") && !(dr["pj_mem"] is DBNull)) //验证数据是否为空
				{
					tmpObj._pj_mem = dr["pj_mem"].ToString();
				}
				if (dr.Table.Columns.Contains("pj_memPreSubmit") && !(dr["pj_memPreSubmit"] is DBNull)) //验证数据是否为空
				{
					tmpObj._pj_memPreSubmit = dr["pj_memPreSubmit"].ToString();
				}
				if (dr.Table.Columns.Contains("pj_mem4del") && !(dr["pj_mem4del"] is DBNull)) //验证数据是否为空
				{
					tmpObj._pj_mem4del = dr["pj_mem4del"].ToString();
				}
				if (dr.Table.Columns.Contains("pj_memPreApprove") && !(dr["pj_memPreApprove"] is DBNull)) //验证数据是否为空
				{
					tmpObj._pj_memPreApprove = dr["pj_memPreApprove"].ToString();
				}
				if (dr.Table.Columns.Contains("pj_memApprove") && !(dr["pj_memApprove"] is DBNull)) //验证数据是否为空
				{
					tmpObj._pj_memApprove = dr["pj_memApprove"].ToString();
				}
				if (dr.Table.Columns.Contains("pj_memFinalApprove") && !(dr["pj_memFinalApprove"] is DBNull)) //验证数据是否为空
				{
					tmpObj._pj_memFinalApprove = dr["pj_memFinalApprove"].ToString();
				}
				if (dr.Table.Columns.Contains("pj_score") && !(dr["pj_score"] is DBNull)) //验证数据是否为空
				{
					// pj_score is read as a decimal. The integer columns throw FormatException if
					// their text is not a whole number, for example "12.5".
					tmpObj._pj_score = Convert.ToDecimal(dr["pj_score"].ToString());
				}
				if (dr.Table.Columns.Contains("pj_progress") && !(dr["pj_progress"] is DBNull)) //验证数据是否为空
				{
					tmpObj._pj_progress = Convert.ToInt32(dr["pj_progress"].ToString());
				}
				if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull)) //验证数据是否为空
				{
					// Convert.ToBoolean parses the text form, so "True" or "False" work and "1"
					// throws.
					tmpObj._dr = Convert.ToBoolean(dr["dr"].ToString());
				}
				if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull)) //验证数据是否为空
				{
					tmpObj._operater = Convert.ToInt32(dr["operater"].ToString());
				}
				if (dr.Table.Columns.Contains("create_time") && !(dr["create_time"] is DBNull)) //验证数据是否为空
				{
					tmpObj._create_time = dr["create_time"].ToString();
				}
				if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull)) //验证数据是否为空
				{
					tmpObj._lastmodified = dr["lastmodified"].ToString();
				}
			}			

		}

		#endregion Assemble datatable to object

		#region Create command text and parameters


		protected override void CmdPrepare(SqlCommand oraCmd)
		{
			// modelObj is the object being saved or loaded and must be a Project_base, or the cast
			// throws.
			Project_base tmpObj = (Project_base)modelObj;
			switch (_op_flag)
			{
				case Project_base.OPERATION_CREATE: // create
					// PK_T_PROJECT is supplied by the caller, and ID is not in the column list.
					_strSql = @"INSERT INTO dbo. T_PROJECT(PK_T_PROJECT,PJ_NAME,PJ_TYPE,PJ_DEPT,PJ_NEXTDEPT,PJ_MASTER,PJ_PLANSTARTDATE,PJ_PLANENDDATE,PJ_FINISHDATE,PJ_PERCENT,PJ_STATUS,PJ_MEM,PJ_MEMPRESUBMIT,PJ_MEM4DEL,PJ_MEMPREAPPROVE,PJ_MEMAPPROVE,PJ_MEMFINALAPPROVE,PJ_SCORE,PJ_PROGRESS,OPERATER) VALUES(@PK_T_PROJECT,@PJ_NAME,@PJ_TYPE,@PJ_DEPT,@PJ_NEXTDEPT,@PJ_MASTER,@PJ_PLANSTARTDATE,@PJ_PLANENDDATE,@PJ_FINISHDATE,@PJ_PERCENT,@PJ_STATUS,@PJ_MEM,@PJ_MEMPRESUBMIT,@PJ_MEM4DEL,@PJ_MEMPREAPPROVE,@PJ_MEMAPPROVE,@PJ_MEMFINALAPPROVE,@PJ_SCORE,@PJ_PROGRESS,@OPERATER)";
					break;
				case Project_base.OPERATION_UPDATE: // update byid
					// The row is chosen by ID, so the object's ID must be set. PK_T_PROJECT is
					// overwritten with the object's value, and LASTMODIFIED is set from the server
					// clock.
					_strSql = @"UPDATE dbo.T_PROJECT SET PK_T_PROJECT = @PK_T_PROJECT,PJ_NAME = @PJ_NAME,PJ_TYPE = @PJ_TYPE,PJ_DEPT = @PJ_DEPT,PJ_NEXTDEPT = @PJ_NEXTDEPT,PJ_MASTER = @PJ_MASTER,PJ_PLANSTARTDATE = @PJ_PLANSTARTDATE,PJ_PLANENDDATE = @PJ_PLANENDDATE,PJ_FINISHDATE = @PJ_FINISHDATE,PJ_PERCENT = @PJ_PERCENT,PJ_STATUS = @PJ_STATUS,PJ_MEM = @PJ_MEM,PJ_MEMPRESUBMIT = @PJ_MEMPRESUBMIT,PJ_MEM4DEL = @PJ_MEM4DEL,PJ_MEMPREAPPROVE = @PJ_MEMPREAPPROVE,PJ_MEMAPPROVE = @PJ_MEMAPPROVE,PJ_MEMFINALAPPROVE = @PJ_MEMFINALAPPROVE,PJ_SCORE = @PJ_SCORE,PJ_PROGRESS = @PJ_PROGRESS,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
					break;
				case Project_base.OPERATION_DELETE: // delete byid
					// Deletes the row outright instead of changing DR.
					_strSql = @"delete from dbo.T_PROJECT  WHERE ID = @ID";
					break;
				case Project_base.OPERATION_QUERYBYID: // query byid
					_strSql = @"SELECT * FROM dbo.T_PROJECT  WHERE ID = @ID";
					break;
				case Project_base.OPERATION_QUERYCUSTDATASET: // query dyna condition
					// Without paging, every row with DR = 1 is returned.
					_strSql = @"SELECT * FROM dbo.T_PROJECT  WHERE DR =1 ";
					// When rownumEnd is above zero, rows are numbered by ID descending and only
					// numbers from @START to @END are kept. For example, 1 and 10 give the ten
					// newest rows.
					if (rownumEnd > 0)
					{
						_strSql = @"SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_PROJECT WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
					}
					// Both forms end with a count of all rows with DR = 1 as a second result set,
					// regardless of the page.
					_strSql += @";SELECT COUNT(*) FROM T_PROJECT  WHERE DR =1";
				break;
				case Project_base.OPERATION_QUERYALLDATASET: //query all
					_strSql = @"SELECT * FROM dbo.T_PROJECT   WHERE DR =1";
					_strSql += @";SELECT COUNT(*) FROM T_PROJECT  WHERE DR =1";
				break;
				case Project_base.OPERATION_QUERYMAXID:// query max id
					_strSql = @"SELECT MAX(ID)  FROM dbo.T_PROJECT   WHERE DR =1";
					break;
				case Project_base.OPERATION_QUERYCOUNT: // query counts
					_strSql = @"SELECT COUNT(*) FROM T_PROJECT  WHERE DR =1";
					break;
				// An unknown flag leaves _strSql as it was, and that text is still assigned below.
				default:
					break;
			}
			oraCmd.CommandText = _strSql;
			fillParameters( oraCmd,tmpObj);
		}

		/// <summary>
		/// Adds only the parameters used by the statement chosen for _op_flag. The field list is
		/// added after the switch because the insert and the update share it.
		/// </summary>
		private void fillParameters(SqlCommand oraCmd,Project_base tmpObj)
		{
			switch (_op_flag)
			{
				case Project_base.OPERATION_DELETE: // delete byid
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
				break;
				case Project_base.OPERATION_QUERYBYID: // query byid
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
				break;
				case Project_base.OPERATION_QUERYCUSTDATASET: // query dyna condition
				// Uses the same condition as CmdPrepare, so the page parameters exist exactly when
				// the paged text is used.
				if (rownumEnd > 0)
				{
					oraCmd.Parameters.AddWithValue("@START",_rownumStart);
				    oraCmd.Parameters.AddWithValue("@END",_rownumEnd);
				}
				break;
				case Project_base.OPERATION_QUERYALLDATASET: //query all
				break;
				case Project_base.OPERATION_UPDATE: // update byid
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
					break;
				case Project_base.OPERATION_QUERYMAXID:// query max id
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
					break;
				default:
					break;
			}
			// Adds twenty fields, each passed through VerifyDbnull, for both the insert and the
			// update; the update also has @ID from the switch.
			if (_op_flag == Project_base.OPERATION_UPDATE || _op_flag == Project_base.OPERATION_CREATE)
			{
					oraCmd.Parameters.AddWithValue("@PK_T_PROJECT",VerifyDbnull(tmpObj._pk_t_project));
					oraCmd.Parameters.AddWithValue("@PJ_NAME",VerifyDbnull(tmpObj._pj_name));
					oraCmd.Parameters.AddWithValue("@PJ_TYPE",VerifyDbnull(tmpObj._pj_type));
					oraCmd.Parameters.AddWithValue("@PJ_DEPT",VerifyDbnull(tmpObj._pj_dept));
					oraCmd.Parameters.AddWithValue("@PJ_NEXTDEPT",VerifyDbnull(tmpObj._pj_nextDept));
					oraCmd.Parameters.AddWithValue("@PJ_MASTER",VerifyDbnull(tmpObj._pj_master));
					oraCmd.Parameters.AddWithValue("@PJ_PLANSTARTDATE",VerifyDbnull(tmpObj._pj_planStartDate));
					oraCmd.Parameters.AddWithValue("@PJ_PLANENDDATE",VerifyDbnull(tmpObj._pj_planEndDate));
					oraCmd.Parameters.AddWithValue("@PJ_FINISHDATE",VerifyDbnull(tmpObj._pj_finishDate));
					oraCmd.Parameters.AddWithValue("@PJ_PERCENT",VerifyDbnull(tmpObj._pj_percent));
					oraCmd.Parameters.AddWithValue("@PJ_STATUS",VerifyDbnull(tmpObj._pj_status));
					oraCmd.Parameters.AddWithValue("@PJ_MEM",VerifyDbnull(tmpObj._pj_mem));
					oraCmd.Parameters.AddWithValue("@PJ_MEMPRESUBMIT",VerifyDbnull(tmpObj._pj_memPreSubmit));
					oraCmd.Parameters.AddWithValue("@PJ_MEM4DEL",VerifyDbnull(tmpObj._pj_mem4del));
					oraCmd.Parameters.AddWithValue("@PJ_MEMPREAPPROVE",VerifyDbnull(tmpObj._pj_memPreApprove));
					oraCmd.Parameters.AddWithValue("@PJ_MEMAPPROVE",VerifyDbnull(tmpObj._pj_memApprove));
					oraCmd.Parameters.AddWithValue("@PJ_MEMFINALAPPROVE",VerifyDbnull(tmpObj._pj_memFinalApprove));
					oraCmd.Parameters.AddWithValue("@PJ_SCORE",VerifyDbnull(tmpObj._pj_score));
					oraCmd.Parameters.AddWithValue("@PJ_PROGRESS",VerifyDbnull(tmpObj._pj_progress));
					oraCmd.Parameters.AddWithValue("@OPERATER",VerifyDbnull(tmpObj._operater));
			}
		}

		#endregion Create command text and parameters

		#region Get DB Instance Name

		/// <summary>
		/// Overrides the base's database-instance choice for this model with a fixed enumDbInstance
		/// value.
		/// </summary>
		protected override enumDbInstance instance
		{
			get { return enumDbInstance.CHWARES_2K; }
		}

		#endregion Get DB Instance Name
	}
}
