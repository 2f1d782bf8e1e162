/*
 * Maps database rows to receive-log objects and builds the SQL Server commands for them.
 * datarowToModel copies whatever columns a DataRow has into an Erp_purch_receive_log_base.
 * CmdPrepare chooses a statement from _op_flag. fillParameters then binds parameters from that
 * same object and flag, so both methods must be read together. INSERT and UPDATE always bind all
 * ten data columns. The read queries are limited to rows with DR = 1.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// Erp_purch_receive_log_base object
	/// </summary>
	[Serializable]
	internal class Erp_purch_receive_log_base_Imp : BaseModel_Imp
	{
		#region override functions
		/// <summary>
		/// Each column is optional: a column missing from the row, or holding DBNull, leaves that
		/// field as it was. This lets partial SELECTs and views fill the same object. A null row
		/// does nothing. Numbers go through ToString and Convert, so text that does not parse
		/// throws FormatException.
		/// </summary>
		protected override void datarowToModel(DataRow dr, ZalviRo.Data.BaseObject.BaseModel obj)
		{
			if(dr != null)
			{
				Erp_purch_receive_log_base tmpObj = (Erp_purch_receive_log_base)obj;
				if(dr.Table.Columns.Contains("id") && !(dr["id"] is System.DBNull))
				{
					tmpObj.ID = Convert.ToInt32(dr["id"].ToString());
				}
				if(dr.Table.Columns.Contains("preInOrder") && !(dr["preInOrder"] is System.DBNull))
				{
					tmpObj._preInOrder = dr["preInOrder"].ToString();
				}
				if(dr.Table.Columns.Contains("pur_order") && !(dr["pur_order"] is System.DBNull))
				{
					tmpObj._pur_order = dr["pur_order"].ToString();
				}
				if(dr.Table.Columns.Contains("purch_d_id") && !(dr["purch_d_id"] is System.DBNull))
				{
					tmpObj._purch_d_id = Convert.ToInt32(dr["purch_d_id"].ToString());
				}
				if(dr.Table.Columns.Contains("shipId") && !(dr["shipId"] is System.DBNull))
				{
					tmpObj._shipId = Convert.ToInt32(dr["shipId"].ToString());
				}
				if(dr.Table.Columns.Contains("arriveCount") && !(dr["arriveCount"] is System.DBNull))
				{
					tmpObj._arriveCount = Convert.ToDecimal(dr["arriveCount"].ToString());
				}
				if(dr.Table.Columns.Contains("receiveCount") && !(dr["receiveCount"] is System.DBNull))
				{
					tmpObj._receiveCount = Convert.ToDecimal(dr["receiveCount"].ToString());
				}
				if(dr.Table.Columns.Contains("rejectCount") && !(dr["rejectCount"] is System.DBNull))
				{
					tmpObj._rejectCount = Convert.ToDecimal(dr["rejectCount"].ToString());
				}
				if(dr.Table.Columns.Contains("temperature") && !(dr["temperature"] is System.DBNull))
				{
					tmpObj._temperature = Convert.ToDecimal(dr["temperature"].ToString());
				}
				if(dr.Table.Columns.Contains("receiveRemark") && !(dr["receiveRemark"] is System.DBNull))
				{
					tmpObj._receiveRemark = dr["receiveRemark"].ToString();
				}
				if(dr.Table.Columns.Contains("operater") && !(dr["operater"] is System.DBNull))
				{
					tmpObj._operater = Convert.ToInt32(dr["operater"].ToString());
				}
				if(dr.Table.Columns.Contains("dr") && !(dr["dr"] is System.DBNull))
				{
					// Convert.ToBoolean on the text accepts only "True" or "False" (any case). A
					// bit column yields those, but a numeric 1 would come through as "1" and
					// throw.
					tmpObj._dr = Convert.ToBoolean(dr["dr"].ToString());
				}
				if(dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is System.DBNull))
				{
					// The time is kept as the text ToString produces, not as a DateTime.
					tmpObj._createtime = dr["createtime"].ToString();
				}
				if(dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is System.DBNull))
				{
					tmpObj._lastmodified = dr["lastmodified"].ToString();
				}
			}
		}

		/// <summary>
		/// Uses modelObj, which must already be an Erp_purch_receive_log_base, or the cast throws.
		/// The SQL text is set before fillParameters runs, because the parameters must match the
		/// placeholders chosen here.
		/// </summary>
		protected override void CmdPrepare(SqlCommand oraCmd)
        {
            Erp_purch_receive_log_base tmpObj = (Erp_purch_receive_log_base)modelObj;
            switch (_op_flag)
            {
                //INSERT
				case OP_INSERT:
					// The statement names only the ten data columns. ID, DR, CREATETIME and
					// LASTMODIFIED are left to the database.
					_strSql = @"INSERT INTO dbo. T_ERP_PURCH_RECEIVE_LOG(PREINORDER,PUR_ORDER,PURCH_D_ID,SHIPID,ARRIVECOUNT,RECEIVECOUNT,REJECTCOUNT,TEMPERATURE,RECEIVEREMARK,OPERATER) VALUES(@PREINORDER,@PUR_ORDER,@PURCH_D_ID,@SHIPID,@ARRIVECOUNT,@RECEIVECOUNT,@REJECTCOUNT,@TEMPERATURE,@RECEIVEREMARK,@OPERATER)";
                    break;
				//UPDATE
				case OP_UPDATE:
					// Writes all ten data columns whether or not they changed. The server sets
					// LASTMODIFIED itself through getdate().
					_strSql = @"UPDATE dbo.T_ERP_PURCH_RECEIVE_LOG SET PREINORDER = @PREINORDER,PUR_ORDER = @PUR_ORDER,PURCH_D_ID = @PURCH_D_ID,SHIPID = @SHIPID,ARRIVECOUNT = @ARRIVECOUNT,RECEIVECOUNT = @RECEIVECOUNT,REJECTCOUNT = @REJECTCOUNT,TEMPERATURE = @TEMPERATURE,RECEIVEREMARK = @RECEIVEREMARK,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;
				//DELETE
				case OP_DELETE:
					_strSql = @"delete from dbo.T_ERP_PURCH_RECEIVE_LOG  WHERE ID = @ID";
                    break;
                // Load
                case OP_LOAD:
					_strSql = @"SELECT * FROM dbo.T_ERP_PURCH_RECEIVE_LOG  WHERE ID = @ID";
                    break;
                //LOAD ALL FOR LIST
                case OP_LOADALL:
					// When rownumEnd is zero or less, all DR = 1 rows are returned. Otherwise the
					// rows are numbered newest first by ID, and the inclusive range @START..@END
					// is kept. For example, 21..40 gives the second page of twenty.
					_strSql = @"SELECT * FROM dbo.T_ERP_PURCH_RECEIVE_LOG  WHERE DR =1 ";
					//设定了取数的起始行和结束行后的处理
                    if (rownumEnd > 0)
                        _strSql = @"SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_ERP_PURCH_RECEIVE_LOG WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    // A second result set is appended to the batch. It counts every DR = 1 row,
                    // not just the rows on the page, so a caller can work out the page total.
                    _strSql += ";SELECT COUNT(*) FROM T_ERP_PURCH_RECEIVE_LOG  WHERE DR =1";
                    break;
				//LOAD ALL
                case OP_LOADALL_NOPAGE:
					_strSql = @"SELECT * FROM dbo.T_ERP_PURCH_RECEIVE_LOG   WHERE DR =1";
					_strSql += ";SELECT COUNT(*) FROM T_ERP_PURCH_RECEIVE_LOG  WHERE DR =1";
                    break;
                // GET MaxID
                case OP_GETMAXID:
                    // Returns one value, the highest ID among DR = 1 rows. MAX returns NULL when
                    // no such rows exist.
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_ERP_PURCH_RECEIVE_LOG   WHERE DR =1";
                    break;
                // Flag value 9 returns only the DR = 1 row count and binds no parameters.
                case 9:
                    _strSql = "SELECT COUNT(*) FROM T_ERP_PURCH_RECEIVE_LOG  WHERE DR =1";
                    break;
                default:
                    break;
            }
            // Whatever _strSql last held becomes the command text. For a flag with no case this is
            // the text left in the field from before.
            oraCmd.CommandText = _strSql;
            fillParameters(oraCmd, tmpObj);
        }
        #endregion
        #region private methods附加的一些方法

		/// <summary>
		/// 对SqlCommand的参数赋值，这个对SQL的参数化比较有用
		/// </summary>
        private void fillParameters(SqlCommand oraCmd, Erp_purch_receive_log_base tmpObj)
        {
			// Parameter names must match the placeholders CmdPrepare wrote for the same _op_flag.
			switch (_op_flag)
            {
			    // Delete / Load
                case OP_DELETE:
                case OP_LOAD:
					oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
					break;
                // Get MaxId
                case OP_GETMAXID:
					oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
					break;
				//LOAD ALL FOR LIST
                case OP_LOADALL:
					// Tested with the same condition as CmdPrepare, so @START and @END are bound
					// only when the paged query was chosen.
					if(rownumEnd > 0)
                    {
					   oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                       oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                     }
                    break;
                // LOAD ALL
				case OP_LOADALL_NOPAGE:
					break;
                // UPDATE
                case OP_UPDATE:
					//主键
					oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
					break;
            }

			// INSERT and UPDATE share these ten bindings. UPDATE also has @ID, added in the switch
			// above. Each value passes through VerifyDbnull before it is bound.
			if((OP_UPDATE==_op_flag)|| (OP_INSERT==_op_flag))
			{
					oraCmd.Parameters.AddWithValue("@PREINORDER",VerifyDbnull(tmpObj._preInOrder));
					oraCmd.Parameters.AddWithValue("@PUR_ORDER",VerifyDbnull(tmpObj._pur_order));
					oraCmd.Parameters.AddWithValue("@PURCH_D_ID",VerifyDbnull(tmpObj._purch_d_id));
					oraCmd.Parameters.AddWithValue("@SHIPID",VerifyDbnull(tmpObj._shipId));
					oraCmd.Parameters.AddWithValue("@ARRIVECOUNT",VerifyDbnull(tmpObj._arriveCount));
					oraCmd.Parameters.AddWithValue("@RECEIVECOUNT",VerifyDbnull(tmpObj._receiveCount));
					oraCmd.Parameters.AddWithValue("@REJECTCOUNT",VerifyDbnull(tmpObj._rejectCount));
					oraCmd.Parameters.AddWithValue("@TEMPERATURE",VerifyDbnull(tmpObj._temperature));
					oraCmd.Parameters.AddWithValue("@RECEIVEREMARK",VerifyDbnull(tmpObj._receiveRemark));
					oraCmd.Parameters.AddWithValue("@OPERATER",VerifyDbnull(tmpObj._operater));
			}
        }

        #endregion
        protected override enumDbInstance instance
        {
			// Gives enumDbInstance.dist_jit as the database instance for this model.
			get{ return  enumDbInstance.dist_jit; } 
        }
    }
}
