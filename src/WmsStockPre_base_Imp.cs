/*
 * Maps rows of T_WMSSTOCKPRE to WmsStockPre_base objects and builds the SQL for the table's
 * generic operations. The caller sets _op_flag and modelObj, CmdPrepare picks the statement,
 * fillParameters binds what that statement names, and datarowToModel fills a model from each
 * returned row.
 */
using System;
using System.Data;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// Generic table operations for T_WMSSTOCKPRE, selected by _op_flag.
	/// </summary>
	[Serializable]
	class WmsStockPre_base_Imp : BaseModel_Imp
		{
			/// <summary>
			/// Fills only the fields whose column is present and not DBNull; every other field
			/// keeps its prior value. A numeric column whose text does not parse throws
			/// FormatException.
			/// </summary>
			protected override void datarowToModel(DataRow dr, BaseModel obj)
			{
				if (dr != null)
				{
					// obj must really be a WmsStockPre_base, or the cast throws
					// InvalidCastException.
					WmsStockPre_base tableObj = (WmsStockPre_base)obj;
					if (dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull))
                        tableObj.ID = Convert.ToInt32(dr["id"].ToString());
					if (dr.Table.Columns.Contains("orderno") && !(dr["orderno"] is DBNull))
					{
					    tableObj._orderno = dr["orderno"].ToString();
					}
					if (dr.Table.Columns.Contains("orderDetailId") && !(dr["orderDetailId"] is DBNull))
					{
					    tableObj._orderDetailId = Convert.ToInt32(dr["orderDetailId"].ToString());
					}
					if (dr.Table.Columns.Contains("skuId") && !(dr["skuId"] is DBNull))
					{
					    tableObj._skuId = Convert.ToInt32(dr["skuId"].ToString());
					}
					if (dr.Table.Columns.Contains("skuCode") && !(dr["skuCode"] is DBNull))
					{
					    tableObj._skuCode = dr["skuCode"].ToString();
					}
					if (dr.Table.Columns.Contains("goodsId") && !(dr["goodsId"] is DBNull))
					{
					    tableObj._goodsId = dr["goodsId"].ToString();
					}
					// Product and valid dates are held as text from ToString, so a datetime column
					// arrives in the current culture's format and is bound back as that text on
					// insert and update.
					if (dr.Table.Columns.Contains("productDate") && !(dr["productDate"] is DBNull))
					{
					    tableObj._productDate = dr["productDate"].ToString();
					}
					if (dr.Table.Columns.Contains("validDate") && !(dr["validDate"] is DBNull))
					{
					    tableObj._validDate = dr["validDate"].ToString();
					}
					if (dr.Table.Columns.Contains("batch") && !(dr["batch"] is DBNull))
					{
					    tableObj._batch = dr["batch"].ToString();
					}
					if (dr.Table.Columns.Contains("partion") && !(dr["partion"] is DBNull))
					{
					    tableObj._partion = Convert.ToInt32(dr["partion"].ToString());
					}
					if (dr.Table.Columns.Contains("count") && !(dr["count"] is DBNull))
					{
					    tableObj._count = Convert.ToDecimal(dr["count"].ToString());
					}
					if (dr.Table.Columns.Contains("preLockOut") && !(dr["preLockOut"] is DBNull))
					{
					    tableObj._preLockOut = Convert.ToDecimal(dr["preLockOut"].ToString());
					}
					if (dr.Table.Columns.Contains("state") && !(dr["state"] is DBNull))
					{
					    tableObj._state = Convert.ToInt32(dr["state"].ToString());
					}
					if (dr.Table.Columns.Contains("description") && !(dr["description"] is DBNull))
					{
					    tableObj._description = dr["description"].ToString();
					}
					if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull))
					{
					    tableObj._operater = Convert.ToInt32(dr["operater"].ToString());
					}
					if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull))
					{
					    tableObj._lastmodified = dr["lastmodified"].ToString();
					}
					if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is DBNull))
					{
					    tableObj._createtime = dr["createtime"].ToString();
					}
					// The value's text must read True or False for Convert.ToBoolean to accept it.
					if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull))
					{
                        tableObj._dr = Convert.ToBoolean(dr["dr"].ToString());
					}
				}
			}

			/// <summary>
			/// Maps each _op_flag to its statement; a flag without a case leaves _strSql unchanged
			/// before it is assigned to the command.
			/// </summary>
			protected override void CmdPrepare(System.Data.SqlClient.SqlCommand oraCmd)
			{
				WmsStockPre_base tmpObj =(WmsStockPre_base) modelObj;
				switch (_op_flag)
				{
					case 1://add
						// ID, DR, CREATETIME and LASTMODIFIED are left for the database to supply.
						_strSql = "INSERT INTO dbo. T_WMSSTOCKPRE(ORDERNO,ORDERDETAILID,SKUID,SKUCODE,GOODSID,PRODUCTDATE,VALIDDATE,BATCH,PARTION,COUNT,PRELOCKOUT,STATE,DESCRIPTION,OPERATER) ";
						_strSql += "VALUES(@ORDERNO,@ORDERDETAILID,@SKUID,@SKUCODE,@GOODSID,@PRODUCTDATE,@VALIDDATE,@BATCH,@PARTION,@COUNT,@PRELOCKOUT,@STATE,@DESCRIPTION,@OPERATER)";
						break;
					case 2://update
						_strSql = "UPDATE dbo.T_WMSSTOCKPRE ";
                        // Rewrites every business column, including STATE and PRELOCKOUT, from the
                        // model's current values, so the model must be fully loaded first or
                        // stored values are overwritten by whatever the model holds.
                        _strSql += "SET ORDERNO = @ORDERNO,ORDERDETAILID = @ORDERDETAILID,SKUID = @SKUID,SKUCODE = @SKUCODE,GOODSID = @GOODSID,PRODUCTDATE = @PRODUCTDATE,VALIDDATE = @VALIDDATE,BATCH = @BATCH,PARTION = @PARTION,COUNT = @COUNT,PRELOCKOUT = @PRELOCKOUT,STATE = @STATE,DESCRIPTION = @DESCRIPTION,OPERATER = @OPERATER,LASTMODIFIED = getdate() " ;
						_strSql += " WHERE ID = @ID";
						break;
					case 3://del
						_strSql = "delete from dbo.T_WMSSTOCKPRE  WHERE ID = @ID";
						break;
					case 4://getone
						_strSql = "SELECT * FROM dbo.T_WMSSTOCKPRE  WHERE ID = @ID";
						break;
					case 5://GetFieldValue
                        _strSql = "SELECT * FROM dbo.T_WMSSTOCKPRE  WHERE DR =1 ";
						// Paging example: @START 1 and @END 20 return the 20 highest IDs among DR
						// = 1 rows, and the trailing count gives the total needed to work out the
						// pages.
						if (rownumEnd > 0)
						{
                            _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSSTOCKPRE WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
						}
						_strSql += ";SELECT COUNT(*) FROM T_WMSSTOCKPRE  WHERE DR =1";
						break;
					case 7://Getall
                        _strSql = "SELECT * FROM dbo.T_WMSSTOCKPRE   WHERE DR =1";
						_strSql += ";SELECT COUNT(*) FROM T_WMSSTOCKPRE  WHERE DR =1";
						break;
					case 8://GetMaxID
                        // Only DR = 1 rows count toward the maximum; with none it returns NULL.
                        _strSql = "SELECT MAX(ID)  FROM dbo.T_WMSSTOCKPRE   WHERE DR =1";
						break;
					case 9:
                        _strSql = "SELECT COUNT(*) FROM T_WMSSTOCKPRE  WHERE DR =1";
						break;
			
				}
				oraCmd.CommandText = _strSql;
				this.fillParameters(oraCmd, tmpObj);
			}
			

			private void fillParameters(System.Data.SqlClient.SqlCommand oraCmd, WmsStockPre_base tmpObj)
			{
			    switch (_op_flag)
			    {
			        case 3:
			        case 4:
			            {
                            oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);

			                break;
			            }
			        case 8:
			            {
                            oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);

			                break;
			            }
			     
			        case 5:
			            {
                            // Mirrors the rownumEnd check in CmdPrepare, so the bound parameters
                            // match the chosen statement.
                            if (rownumEnd > 0)
			                {
                                oraCmd.Parameters.AddWithValue("@START", _rownumStart);
			                    oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
			                }
			                break;
			            }
			        case 0:
			        case 7:
			           
                            break;
			        case 9:
			            {
			                break;
			            }
			        case 2:
			            {
			                oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
			                break;
			            }
			    }


                // Each name must match a placeholder in both the INSERT and the UPDATE text, since
                // both bind through this block.
                if (_op_flag == 2 || _op_flag == 1)
				{
					oraCmd.Parameters.AddWithValue("@ORDERNO",VerifyDbnull(tmpObj._orderno));
					oraCmd.Parameters.AddWithValue("@ORDERDETAILID",VerifyDbnull(tmpObj._orderDetailId));
					oraCmd.Parameters.AddWithValue("@SKUID",VerifyDbnull(tmpObj._skuId));
					oraCmd.Parameters.AddWithValue("@SKUCODE",VerifyDbnull(tmpObj._skuCode));
					oraCmd.Parameters.AddWithValue("@GOODSID",VerifyDbnull(tmpObj._goodsId));
					oraCmd.Parameters.AddWithValue("@PRODUCTDATE",VerifyDbnull(tmpObj._productDate));
					oraCmd.Parameters.AddWithValue("@VALIDDATE",VerifyDbnull(tmpObj._validDate));
					oraCmd.Parameters.AddWithValue("@BATCH",VerifyDbnull(tmpObj._batch));
					oraCmd.Parameters.AddWithValue("@PARTION",VerifyDbnull(tmpObj._partion));
					oraCmd.Parameters.AddWithValue("@COUNT",VerifyDbnull(tmpObj._count));
					oraCmd.Parameters.AddWithValue("@PRELOCKOUT",VerifyDbnull(tmpObj._preLockOut));
					oraCmd.Parameters.AddWithValue("@STATE",VerifyDbnull(tmpObj._state));
					oraCmd.Parameters.AddWithValue("@DESCRIPTION",VerifyDbnull(tmpObj._description));
                    oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
				}
			}

			/// <summary>
			/// Reports WMS_DB_INSTANCE as this class's database instance.
			/// </summary>
			protected override enumDbInstance instance
			{
				get {return enumDbInstance.WMS_DB_INSTANCE;}
			}
		}
}
