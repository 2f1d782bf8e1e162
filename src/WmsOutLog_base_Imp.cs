/*
 * Maps rows of the T_WMSOUTLOG table onto WmsOutLog_base objects and builds the SQL command for
 * each operation the base class requests. CmdPrepare reads the current _op_flag and modelObj,
 * chooses the SQL text, and then calls fillParameters. fillParameters binds only the parameters
 * that text uses, reading the model's internal fields directly. datarowToModel runs in the other
 * direction and copies a fetched DataRow back into the same fields.
 */
namespace ZalviRo.wms.Data.Model{
using System;		
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Common;

using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;
	
	/// <summary>
	/// Model层
	/// 摘要说明: T_WMSOUTLOG 的实体类（基类）
	/// </summary>
	[Serializable]
	internal class WmsOutLog_base_Imp : BaseModel_Imp
	{
		protected override void Assem_Model(System.Data.SqlClient.SqlDataReader reader, BaseModel obj){
			
		}
	
/// <summary>
/// 赋值方法
/// </summary>
/// <param name="dr">数据集对象实例</param>
/// <param name="model">WmsOutLog实体类</param>
/// <returns></returns>
		protected override void datarowToModel(DataRow dr,BaseModel obj)
		{
			if(dr != null)
			{
				// Each column is copied only when the row's table has it and the value is not
				// DBNull, so a partial SELECT leaves the other fields at their defaults. Numbers
				// go through ToString and then Convert, so a non-numeric string throws a
				// FormatException.
				WmsOutLog_base model = (WmsOutLog_base)obj;
				if(dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull))
                {
                    model.ID=Convert.ToInt32(dr["id"].ToString());
                }
				if(dr.Table.Columns.Contains("orderNo") && !(dr["orderNo"] is DBNull))
                {
                    model._orderNo=dr["orderNo"].ToString();
                }
				if(dr.Table.Columns.Contains("pickOrderNo") && !(dr["pickOrderNo"] is DBNull))
                {
                    model._pickOrderNo=dr["pickOrderNo"].ToString();
                }
				if(dr.Table.Columns.Contains("goodsId") && !(dr["goodsId"] is DBNull))
                {
                    model._goodsId=dr["goodsId"].ToString();
                }
				if(dr.Table.Columns.Contains("batch") && !(dr["batch"] is DBNull))
                {
                    model._batch=dr["batch"].ToString();
                }
				if(dr.Table.Columns.Contains("orderState") && !(dr["orderState"] is DBNull))
                {
                    model._orderState=Convert.ToInt32(dr["orderState"].ToString());
                }
				if(dr.Table.Columns.Contains("pickState") && !(dr["pickState"] is DBNull))
                {
                    model._pickState=Convert.ToInt32(dr["pickState"].ToString());
                }
				if(dr.Table.Columns.Contains("bulkPickState") && !(dr["bulkPickState"] is DBNull))
                {
                    model._bulkPickState=Convert.ToInt32(dr["bulkPickState"].ToString());
                }
				if(dr.Table.Columns.Contains("batchPickState") && !(dr["batchPickState"] is DBNull))
                {
                    model._batchPickState=Convert.ToInt32(dr["batchPickState"].ToString());
                }
				if(dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull))
                {
                    model._operater=Convert.ToInt32(dr["operater"].ToString());
                }
				if(dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull))
                {
                    model._lastmodified=dr["lastmodified"].ToString();
                }
				if(dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is DBNull))
                {
                    model._createtime=dr["createtime"].ToString();
                }
				if(dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull))
                {
                    // A bit column comes back as a bool whose string is "True" or "False", which
                    // Convert.ToBoolean parses back to the same value.
                    model._dr=Convert.ToBoolean(dr["dr"].ToString());
                }
			}
		}
		
		/// <summary>
		/// This must run after _op_flag and modelObj are set, because both the SQL text and the
		/// parameters depend on them.
		/// </summary>
		protected override void CmdPrepare(SqlCommand oraCmd){
			WmsOutLog_base tmpObj = (WmsOutLog_base)modelObj;
			switch(_op_flag){
				case OP_ADDNEW:
					// The insert names no ID, LASTMODIFIED, CREATETIME or DR column, so the
					// model's values for those fields are not written.
					_strSql = @"INSERT INTO dbo. T_WMSOUTLOG(ORDERNO,PICKORDERNO,GOODSID,BATCH,ORDERSTATE,PICKSTATE,BULKPICKSTATE,BATCHPICKSTATE,OPERATER) VALUES(@ORDERNO,@PICKORDERNO,@GOODSID,@BATCH,@ORDERSTATE,@PICKSTATE,@BULKPICKSTATE,@BATCHPICKSTATE,@OPERATER)";
					break;
				case OP_UPDATE:
					// LASTMODIFIED is stamped with the server clock by getdate(), not taken from
					// the model.
					_strSql = @"UPDATE dbo.T_WMSOUTLOG SET ORDERNO = @ORDERNO,PICKORDERNO = @PICKORDERNO,GOODSID = @GOODSID,BATCH = @BATCH,ORDERSTATE = @ORDERSTATE,PICKSTATE = @PICKSTATE,BULKPICKSTATE = @BULKPICKSTATE,BATCHPICKSTATE = @BATCHPICKSTATE,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
					break;
				case OP_DELETE:
					_strSql = @"delete from dbo.T_WMSOUTLOG  WHERE ID = @ID";
					break;
				case OP_GETMODEL:
					_strSql = @"SELECT * FROM dbo.T_WMSOUTLOG  WHERE ID = @ID";
					break;
				case OP_GETLIST:
                    _strSql = @"SELECT * FROM dbo.T_WMSOUTLOG  WHERE DR =1 ";
                    if (rownumEnd > 0)
                    {
                        // Paging numbers the rows that have DR = 1, newest ID first, and keeps an
                        // inclusive range. For example, START 11 and END 20 return the 11th to the
                        // 20th newest rows.
                        _strSql = @"SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSOUTLOG WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                     }
                    // The appended COUNT makes the batch return two result sets: the rows first,
                    // then the total of rows with DR = 1, which ignores paging.
                    _strSql += ";SELECT COUNT(*) FROM T_WMSOUTLOG  WHERE DR =1";
					break;
				case OP_GETLSTALL:
					_strSql = @"SELECT * FROM dbo.T_WMSOUTLOG   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_WMSOUTLOG  WHERE DR =1";
					break;
				case  OP_GETMAXID:
					_strSql = @"SELECT MAX(ID)  FROM dbo.T_WMSOUTLOG   WHERE DR =1";
					break;
				case  OP_GETCOUNT:
					_strSql = @"SELECT COUNT(*) FROM T_WMSOUTLOG  WHERE DR =1";
					break;
			}
			oraCmd.CommandText = _strSql;
			fillParameters(oraCmd,tmpObj);
		}

		/// <summary>
		/// AddWithValue binds by name, so the order of the calls does not have to match the column
		/// order in the SQL.
		/// </summary>
		private void fillParameters(SqlCommand oraCmd,WmsOutLog_base tmpObj){
			switch(_op_flag){
				case OP_DELETE:
				case OP_GETMODEL:
					oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
					return;
				case OP_GETMAXID:
					oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
					return;
				case OP_GETLIST:
					// This uses the same rownumEnd test as CmdPrepare, so @START and @END are
					// added only when the paged query that uses them was chosen.
					if(rownumEnd > 0){
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    }
					return;
				case OP_GETLSTALL:
					return;
				// The update binds @ID here and then breaks out of the switch into the shared
				// block below, which adds the column values. OP_GETCOUNT has no case, so it
				// reaches the block with no parameters and the block then skips it.
				case OP_UPDATE:
					oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
			}
			if(_op_flag==OP_UPDATE || _op_flag==OP_ADDNEW){
				// Every column value passes through VerifyDbnull before binding, the same way for
				// insert and update.
				oraCmd.Parameters.AddWithValue("@ORDERNO", VerifyDbnull( tmpObj._orderNo));
				oraCmd.Parameters.AddWithValue("@PICKORDERNO", VerifyDbnull( tmpObj._pickOrderNo));
				oraCmd.Parameters.AddWithValue("@GOODSID", VerifyDbnull( tmpObj._goodsId));
				oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull( tmpObj._batch));
				oraCmd.Parameters.AddWithValue("@ORDERSTATE", VerifyDbnull( tmpObj._orderState));
				oraCmd.Parameters.AddWithValue("@PICKSTATE", VerifyDbnull( tmpObj._pickState));
				oraCmd.Parameters.AddWithValue("@BULKPICKSTATE", VerifyDbnull( tmpObj._bulkPickState));
				oraCmd.Parameters.AddWithValue("@BATCHPICKSTATE", VerifyDbnull( tmpObj._batchPickState));
				oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull( tmpObj._operater));
			}
		}

        /// <summary>
        /// Tells the base class to use the WMS database instance for every command this class
        /// builds.
        /// </summary>
        protected override enumDbInstance instance { get { return enumDbInstance.WMS; } }

	}
}
