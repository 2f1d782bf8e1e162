/*
 * Maps between the SkuValue model and dbo.T_SKUVALUE. datarowToModel copies a result row into the
 * object. CmdPrepare picks the SQL for the standard operation in _op_flag, writes it to the
 * command, and then calls fillParameters to bind the values that SQL needs. The list and count
 * statements only see rows with DR = 1.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using ZalviRo.Data;
using ZalviRo.wms.Data;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// 数据访问类:SkuValue
	/// </summary>
	[Serializable]
    internal class SkuValue_base_Imp : ZalviRo.Data.BaseObject.BaseModel_Imp
	{
		#region 为对象装入数据集中的数据

		/// <summary>
		/// 为数据模型(对象)装入数据.
		/// </summary>
		/// <param name="dr">数据集.</param>
		/// <param name="obj">数据模型(对象).</param>
		protected override void datarowToModel(DataRow dr, ZalviRo.Data.BaseObject.BaseModel obj)
		{ 
			// A null row leaves the object unchanged. Each column is copied only when the result
			// has it and it is not DBNull, so a partial row fills what it has and leaves the other
			// fields at their current values.
			if(dr != null)
			{
				SkuValue_base skuvalue_obj = (SkuValue_base)obj;
				if((dr.Table.Columns.Contains("ID"))&&(!(dr["ID"] is DBNull)))
				{
					// Integers are read through ToString and Convert.ToInt32, so the column can be
					// any type whose text parses as an int.
					skuvalue_obj.ID = Convert.ToInt32(dr["ID"].ToString());
				}
                if ((dr.Table.Columns.Contains("skuId")) && (!(dr["skuId"] is DBNull)))
                {
                    skuvalue_obj._skuId = Convert.ToInt32(dr["skuId"].ToString());
                }
                if ((dr.Table.Columns.Contains("attID")) && (!(dr["attID"] is DBNull)))
                {
                    skuvalue_obj._attID = Convert.ToInt32(dr["attID"].ToString());
                }
                if ((dr.Table.Columns.Contains("value")) && (!(dr["value"] is DBNull)))
                {
                    skuvalue_obj._value = dr["value"].ToString();
                }
                if ((dr.Table.Columns.Contains("operater")) && (!(dr["operater"] is DBNull)))
                {
                    skuvalue_obj._operater = Convert.ToInt32(dr["operater"].ToString());
                }
                if ((dr.Table.Columns.Contains("lastmodified")) && (!(dr["lastmodified"] is DBNull)))
                {
                    skuvalue_obj._lastmodified = dr["lastmodified"].ToString();
                }
                if ((dr.Table.Columns.Contains("createtime")) && (!(dr["createtime"] is DBNull)))
                {
                    skuvalue_obj._createtime = dr["createtime"].ToString();
                }
                if ((dr.Table.Columns.Contains("dr")) && (!(dr["dr"] is DBNull)))
                {
                    // Convert.ToBoolean on the text works because a bit column reads back as a
                    // bool, whose text is "True" or "False".
                    skuvalue_obj._dr = Convert.ToBoolean(dr["dr"].ToString());
                }

			}			
		}

		#endregion

		#region 为传入的数据库操作命令提供参数.

		/// <summary>
		/// 为传入的数据库操作命令提供参数, 该方法由基类调用, 用于数据添加、更新、查询等操作.
		/// </summary>
		/// <param name="oraCmd">数据库命令.</param>
		protected override void CmdPrepare(SqlCommand oraCmd)
		{
			SkuValue_base tmpObj = (SkuValue_base)modelObj;

			switch (_op_flag)
			{
				case(int)DataOpEnum.Add: 
                    // The insert leaves out ID, LASTMODIFIED and DR, so the table supplies those.
                    _strSql = "INSERT INTO dbo. T_SKUVALUE(SKUID,ATTID,VALUE,OPERATER) VALUES(@SKUID,@ATTID,@VALUE,@OPERATER)";
					break;
				case(int)DataOpEnum.Update:
                    _strSql = "UPDATE dbo.T_SKUVALUE SET SKUID = @SKUID,ATTID = @ATTID,VALUE = @VALUE,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";

					break;
				case(int)DataOpEnum.Delete:
					// Removes the row outright instead of changing DR.
					_strSql = "delete from dbo.T_SKUVALUE  WHERE ID = @ID";
					break;
                case(int)DataOpEnum.GetModel:                                       
					_strSql = "SELECT * FROM dbo.T_SKUVALUE  WHERE ID = @ID";
					break;
                case (int)DataOpEnum.GetListPaged:
                    _strSql = "SELECT * FROM dbo.T_SKUVALUE  WHERE DR =1 ";
					// A positive row end switches to a numbered page. For example, start 1 and end
					// 20 returns the 20 newest rows by ID; with no end, the whole list is
					// returned.
					if(rownumEnd >0)
					{
						_strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_SKUVALUE WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
					}
					// Both branches also return the total count of DR = 1 rows as a second result
					// set.
					_strSql += ";SELECT COUNT(*) FROM T_SKUVALUE  WHERE DR =1";
					break;
                case (int)DataOpEnum.GetList:
					_strSql = "SELECT * FROM dbo.T_SKUVALUE   WHERE DR =1";
					_strSql += ";SELECT COUNT(*) FROM T_SKUVALUE  WHERE DR =1";
					break;
                case (int)DataOpEnum.GetMaxId:
					_strSql = "SELECT MAX(ID)  FROM dbo.T_SKUVALUE   WHERE DR =1";
					break;
                case (int)DataOpEnum.GetRecordCount:
					_strSql = "SELECT COUNT(*) FROM T_SKUVALUE  WHERE DR =1";
					break;
				// Any other flag leaves _strSql as it was. SkuValue_Imp then sets its own text for
				// its custom flags.
				default:
					break;
			}
			
			oraCmd.CommandText = _strSql;
			fillParameters(oraCmd, tmpObj);


		}
		
		
		/// <summary>
		/// 为传入的数据库操作命令填充参数.
		/// </summary>
		/// <param name="oraCmd">数据库命令.</param>
		/// <param name="tmpObj">数据操作实体对象.</param>
		private void fillParameters(SqlCommand oraCmd, SkuValue_base tmpObj)
		{
		    // Binds only the parameters the chosen SQL uses: @ID for delete, get-model and update,
		    // and @START and @END only when the paged branch was taken.
		    switch (_op_flag)
			{
                case (int)DataOpEnum.Delete:
                case (int)DataOpEnum.GetModel:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
					break;
                case (int)DataOpEnum.GetMaxId:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
					break;
				case (int)DataOpEnum.GetListPaged:
					if(rownumEnd >0)
					{
						oraCmd.Parameters.AddWithValue("@START", _rownumStart);
						oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
					}
					break;
                case (int)DataOpEnum.GetRecordCount:
                case (int)DataOpEnum.GetList:
					break;
                case (int)DataOpEnum.Update:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
				default:
					break;
			} 
			
			
			// Add and Update both bind the four data columns, and each value goes through
			// VerifyDbnull first.
			if(_op_flag == (int)DataOpEnum.Update ||_op_flag == (int)DataOpEnum.Add) 
			{


                oraCmd.Parameters.AddWithValue("@SKUID", VerifyDbnull(tmpObj._skuId));
                oraCmd.Parameters.AddWithValue("@ATTID", VerifyDbnull(tmpObj._attID));
                oraCmd.Parameters.AddWithValue("@VALUE", VerifyDbnull(tmpObj._value));
                oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));

			}

		}
		#endregion

		#region For Sql INSERT DELETE UPDATE 
		/// <summary>
		/// 数据访问实例
		/// </summary>
        protected override enumDbInstance instance
		{
			// Tells the base class that this model uses SQL Server.
			get{return enumDbInstance.SQLSERVER;}
		}
		#endregion	
	}
}
