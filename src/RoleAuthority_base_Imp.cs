/*
 * Maps t_RoleAuthority rows, which hold ra_role and ra_authority, to RoleAuthority_base objects
 * and builds the SQL for the standard create, update, delete and query operations. CmdPrepare
 * chooses the statement from _op_flag and passes the command to fillParameters, which adds the
 * parameters that statement names, so both switches must agree on the flags. Listing, count and
 * max queries return only rows with DR = 1.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
	[Serializable]
	internal class RoleAuthority_base_Imp : BaseModel_Imp
	{
		#region Assemble db connection

		protected override void Assem_Model(SqlDataReader reader, BaseModel obj)
		{

		}

		#endregion Assemble db connection

		#region Assemble datatable to object

		protected override void datarowToModel(DataRow dr, BaseModel obj)
		{
			// A null row leaves the object unchanged. Otherwise only columns that exist and are
			// not null are copied, so a partial result set sets only the fields it carries.
			if (dr != null)
			{
				RoleAuthority_base tmpObj = (RoleAuthority_base)obj;
				if (dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull)) //验证数据是否为空
				{
					// Here the id column fills ID, so an object loaded from a row can be updated
					// or deleted straight away.
					tmpObj.ID = Convert.ToInt32(dr["id"].ToString());
				}
				if (dr.Table.Columns.Contains("ra_role") && !(dr["ra_role"] is DBNull)) //验证数据是否为空
				{
					tmpObj._ra_role = Convert.ToInt32(dr["ra_role"].ToString());
				}
				if (dr.Table.Columns.Contains("ra_authority") && !(dr["ra_authority"] is DBNull)) //验证数据是否为空
				{
					tmpObj._ra_authority = Convert.ToInt32(dr["ra_authority"].ToString());
				}
				if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull)) //验证数据是否为空
				{
					// Boolean text such as "True" parses, and any other text throws
					// FormatException.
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
			RoleAuthority_base tmpObj = (RoleAuthority_base)modelObj;
			switch (_op_flag)
			{
				case RoleAuthority_base.OPERATION_CREATE: // create
					// ID and the time columns are left out of the insert.
					_strSql = @"INSERT INTO dbo. T_ROLEAUTHORITY(RA_ROLE,RA_AUTHORITY,OPERATER) VALUES(@RA_ROLE,@RA_AUTHORITY,@OPERATER)";
					break;
				case RoleAuthority_base.OPERATION_UPDATE: // update byid
					// The object's ID selects the row, and LASTMODIFIED takes the server time.
					_strSql = @"UPDATE dbo.T_ROLEAUTHORITY SET RA_ROLE = @RA_ROLE,RA_AUTHORITY = @RA_AUTHORITY,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
					break;
				case RoleAuthority_base.OPERATION_DELETE: // delete byid
					_strSql = @"delete from dbo.T_ROLEAUTHORITY  WHERE ID = @ID";
					break;
				case RoleAuthority_base.OPERATION_QUERYBYID: // query byid
					_strSql = @"SELECT * FROM dbo.T_ROLEAUTHORITY  WHERE ID = @ID";
					break;
				case RoleAuthority_base.OPERATION_QUERYCUSTDATASET: // query dyna condition
					_strSql = @"SELECT * FROM dbo.T_ROLEAUTHORITY  WHERE DR =1 ";
					// Paging applies only when rownumEnd is above zero. Rows are numbered newest
					// ID first, so 11 and 20 return the second ten.
					if (rownumEnd > 0)
					{
						_strSql = @"SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_ROLEAUTHORITY WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
					}
					// In both forms, a count of all rows with DR = 1 follows as a second result
					// set.
					_strSql += @";SELECT COUNT(*) FROM T_ROLEAUTHORITY  WHERE DR =1";
				break;
				case RoleAuthority_base.OPERATION_QUERYALLDATASET: //query all
					_strSql = @"SELECT * FROM dbo.T_ROLEAUTHORITY   WHERE DR =1";
					_strSql += @";SELECT COUNT(*) FROM T_ROLEAUTHORITY  WHERE DR =1";
				break;
				case RoleAuthority_base.OPERATION_QUERYMAXID:// query max id
					_strSql = @"SELECT MAX(ID)  FROM dbo.T_ROLEAUTHORITY   WHERE DR =1";
					break;
				case RoleAuthority_base.OPERATION_QUERYCOUNT: // query counts
					_strSql = @"SELECT COUNT(*) FROM T_ROLEAUTHORITY  WHERE DR =1";
					break;
				// An unrecognised flag keeps the previous _strSql text.
				default:
					break;
			}
			oraCmd.CommandText = _strSql;
			fillParameters( oraCmd,tmpObj);
		}

		private void fillParameters(SqlCommand oraCmd,RoleAuthority_base tmpObj)
		{
			switch (_op_flag)
			{
				case RoleAuthority_base.OPERATION_DELETE: // delete byid
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
				break;
				case RoleAuthority_base.OPERATION_QUERYBYID: // query byid
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
				break;
				case RoleAuthority_base.OPERATION_QUERYCUSTDATASET: // query dyna condition
				// Matches the condition in CmdPrepare, so @START and @END exist exactly when the
				// paged text names them.
				if (rownumEnd > 0)
				{
					oraCmd.Parameters.AddWithValue("@START",_rownumStart);
				    oraCmd.Parameters.AddWithValue("@END",_rownumEnd);
				}
				break;
				case RoleAuthority_base.OPERATION_QUERYALLDATASET: //query all
				break;
				case RoleAuthority_base.OPERATION_UPDATE: // update byid
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
					break;
				case RoleAuthority_base.OPERATION_QUERYMAXID:// query max id
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
					break;
				default:
					break;
			}
			if (_op_flag == RoleAuthority_base.OPERATION_UPDATE || _op_flag == RoleAuthority_base.OPERATION_CREATE)
			{
					oraCmd.Parameters.AddWithValue("@RA_ROLE",VerifyDbnull(tmpObj._ra_role));
					oraCmd.Parameters.AddWithValue("@RA_AUTHORITY",VerifyDbnull(tmpObj._ra_authority));
					oraCmd.Parameters.AddWithValue("@OPERATER",VerifyDbnull(tmpObj._operater));
			}
		}

		#endregion Create command text and parameters

		#region Get DB Instance Name

		/// <summary>
		/// Fixed database instance for this model, the same value the project mapping uses.
		/// </summary>
		protected override enumDbInstance instance
		{
			get { return enumDbInstance.CHWARES_2K; }
		}

		#endregion Get DB Instance Name
	}
}
