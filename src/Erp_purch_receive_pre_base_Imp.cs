/*
 * Maps rows of the T_ERP_PURCH_RECEIVE_PRE table to Erp_purch_receive_pre_base objects and builds
 * the SQL commands that read and write them. The caller sets _op_flag (and, in the derived class,
 * _cust_op_flag) and modelObj before CmdPrepare runs. CmdPrepare picks the statement text from the
 * flag, and fillParameters binds the parameters that statement names. The derived
 * Erp_purch_receive_pre_Imp runs the base preparation first; for a recognised _cust_op_flag it
 * then replaces the command text with a receiving query or update whose inputs come from
 * CmdParameters by position. Rows read back are copied into models by datarowToModel.
 */
using System;
using System.Data;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// Generic table operations for T_ERP_PURCH_RECEIVE_PRE, selected by _op_flag.
	/// </summary>
	[Serializable]
	class Erp_purch_receive_pre_base_Imp : BaseModel_Imp
		{
			/// <summary>
			/// Copies a column into the model only when the row has that column and its value is
			/// not DBNull, so a partial SELECT or a view leaves the other fields untouched. Numeric
			/// columns are converted through their text form, so a value whose text does not parse
			/// as the target type throws FormatException.
			/// </summary>
			protected override void datarowToModel(DataRow dr, BaseModel obj)
			{
				// A null row leaves obj unchanged instead of throwing.
				if (dr != null)
				{
					// obj must really be an Erp_purch_receive_pre_base; any other BaseModel throws
					// InvalidCastException here.
					Erp_purch_receive_pre_base tableObj = (Erp_purch_receive_pre_base)obj;
					if (dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull))
                        tableObj.ID = Convert.ToInt32(dr["id"].ToString());
					if (dr.Table.Columns.Contains("preInOrderNo") && !(dr["preInOrderNo"] is DBNull))
					{
					    tableObj._preInOrderNo = dr["preInOrderNo"].ToString();
					}
					if (dr.Table.Columns.Contains("pur_order") && !(dr["pur_order"] is DBNull))
					{
					    tableObj._pur_order = dr["pur_order"].ToString();
					}
					if (dr.Table.Columns.Contains("orderType") && !(dr["orderType"] is DBNull))
					{
					    tableObj._orderType = Convert.ToInt32(dr["orderType"].ToString());
					}
					if (dr.Table.Columns.Contains("purch_d_id") && !(dr["purch_d_id"] is DBNull))
					{
					    tableObj._purch_d_id = Convert.ToInt32(dr["purch_d_id"].ToString());
					}
					if (dr.Table.Columns.Contains("shipId") && !(dr["shipId"] is DBNull))
					{
					    tableObj._shipId = Convert.ToInt32(dr["shipId"].ToString());
					}
					if (dr.Table.Columns.Contains("arriveCount") && !(dr["arriveCount"] is DBNull))
					{
					    tableObj._arriveCount = Convert.ToDecimal(dr["arriveCount"].ToString());
					}
					if (dr.Table.Columns.Contains("receiveCount") && !(dr["receiveCount"] is DBNull))
					{
					    tableObj._receiveCount = Convert.ToDecimal(dr["receiveCount"].ToString());
					}
					if (dr.Table.Columns.Contains("validCount") && !(dr["validCount"] is DBNull))
					{
					    tableObj._validCount = Convert.ToDecimal(dr["validCount"].ToString());
					}
					if (dr.Table.Columns.Contains("onShelfCount") && !(dr["onShelfCount"] is DBNull))
					{
					    tableObj._onShelfCount = Convert.ToDecimal(dr["onShelfCount"].ToString());
					}
					if (dr.Table.Columns.Contains("mem") && !(dr["mem"] is DBNull))
					{
					    tableObj._mem = dr["mem"].ToString();
					}
					if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull))
					{
					    tableObj._operater = Convert.ToInt32(dr["operater"].ToString());
					}
			        // The text of dr must be a form Convert.ToBoolean accepts, such as True or
			        // False from a bit column; a text of 1 would throw FormatException.
			        if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull))
					{
                        tableObj._dr = Convert.ToBoolean(dr["dr"].ToString());
					}

		            // Timestamps are kept as the text that ToString gives, so for a datetime
		            // column their format follows the current culture rather than a fixed pattern.
		            if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is DBNull))
					{
                        tableObj._createtime = dr["createtime"].ToString();
					}
			        if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull))
					{
                        tableObj._lastmodified = dr["lastmodified"].ToString();
					}
				}
			}

			/// <summary>
			/// Chooses the statement for _op_flag, stores it in _strSql and on the command, then
			/// binds its parameters; a flag with no case here leaves _strSql as it already was.
			/// </summary>
			protected override void CmdPrepare(System.Data.SqlClient.SqlCommand oraCmd)
			{
				Erp_purch_receive_pre_base tmpObj =(Erp_purch_receive_pre_base) modelObj;
			    switch (_op_flag)
			    {
				case 1://add
					// ID, DR, CREATETIME and LASTMODIFIED are not listed, so the database supplies
					// them on insert.
					_strSql = "INSERT INTO dbo. T_ERP_PURCH_RECEIVE_PRE(PREINORDERNO,PUR_ORDER,ORDERTYPE,PURCH_D_ID,SHIPID,ARRIVECOUNT,RECEIVECOUNT,VALIDCOUNT,ONSHELFCOUNT,MEM,OPERATER) ";
					_strSql += "VALUES(@PREINORDERNO,@PUR_ORDER,@ORDERTYPE,@PURCH_D_ID,@SHIPID,@ARRIVECOUNT,@RECEIVECOUNT,@VALIDCOUNT,@ONSHELFCOUNT,@MEM,@OPERATER)";
					break;
				case 2://update
					_strSql = "UPDATE dbo.T_ERP_PURCH_RECEIVE_PRE ";
                    // LASTMODIFIED is stamped with the server clock by getdate(); DR and
                    // CREATETIME are not changed by an update.
                    _strSql += "SET PREINORDERNO = @PREINORDERNO,PUR_ORDER = @PUR_ORDER,ORDERTYPE = @ORDERTYPE,PURCH_D_ID = @PURCH_D_ID,SHIPID = @SHIPID,ARRIVECOUNT = @ARRIVECOUNT,RECEIVECOUNT = @RECEIVECOUNT,VALIDCOUNT = @VALIDCOUNT,ONSHELFCOUNT = @ONSHELFCOUNT,MEM = @MEM,OPERATER = @OPERATER,LASTMODIFIED = getdate() " ;
					_strSql += " WHERE ID = @ID";
					break;
				case 3://del
					// Removes the row outright, whereas the list, count and max queries only see
					// rows with DR = 1.
					_strSql = "delete from dbo.T_ERP_PURCH_RECEIVE_PRE  WHERE ID = @ID";
					break;
				case 4://getone
					// Unlike the list queries, this lookup does not filter on DR, so it returns
					// the row whatever its DR value.
					_strSql = "SELECT * FROM dbo.T_ERP_PURCH_RECEIVE_PRE  WHERE ID = @ID";
					break;
				case 5://GetFieldValue
					_strSql = "SELECT * FROM dbo.T_ERP_PURCH_RECEIVE_PRE  WHERE DR =1 ";
					// With a positive rownumEnd the rows are numbered from the highest ID down,
					// and only the inclusive sortNo range is returned; for example @START 11 and
					// @END 20 yields the eleventh to twentieth highest IDs. With rownumEnd of zero
					// or less every DR = 1 row is returned.
					if (rownumEnd > 0)
					{
						_strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_ERP_PURCH_RECEIVE_PRE WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
					}
					// The count runs as a second statement, so the result carries the page and the
					// total DR = 1 row count as two result sets, letting a caller work out the
					// number of pages.
					_strSql += ";SELECT COUNT(*) FROM T_ERP_PURCH_RECEIVE_PRE  WHERE DR =1";
					break;
				case 7://Getall
					_strSql = "SELECT * FROM dbo.T_ERP_PURCH_RECEIVE_PRE   WHERE DR =1";
					_strSql += ";SELECT COUNT(*) FROM T_ERP_PURCH_RECEIVE_PRE  WHERE DR =1";
					break;
				case 8://GetMaxID
					// MAX(ID) is taken over DR = 1 rows only, so it can be lower than the highest
					// ID in the table; with no such rows it returns NULL.
					_strSql = "SELECT MAX(ID)  FROM dbo.T_ERP_PURCH_RECEIVE_PRE   WHERE DR =1";
					break;
				case 9:
					_strSql = "SELECT COUNT(*) FROM T_ERP_PURCH_RECEIVE_PRE  WHERE DR =1";
					break;
			
			}
			oraCmd.CommandText = _strSql;
			this.fillParameters(oraCmd, tmpObj);
			
		}
			

			private void fillParameters(System.Data.SqlClient.SqlCommand oraCmd, Erp_purch_receive_pre_base tmpObj)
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
			                // Must test the same rownumEnd condition as CmdPrepare, so @START and
			                // @END are bound exactly when the paged statement uses them.
			                if (rownumEnd > 0)
			                {
                                oraCmd.Parameters.AddWithValue("@START", _rownumStart);
			                    oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
			                }
			                break;
			            }
			        case 0:
			        case 7:
			           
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

			    // INSERT and UPDATE share this one binding step, so these names must match the
			    // placeholders in both texts; @ID is bound separately and only for the update.
			    if (_op_flag == 2 || _op_flag == 1)
				{
					oraCmd.Parameters.AddWithValue("@PREINORDERNO",VerifyDbnull(tmpObj._preInOrderNo));
					oraCmd.Parameters.AddWithValue("@PUR_ORDER",VerifyDbnull(tmpObj._pur_order));
					oraCmd.Parameters.AddWithValue("@ORDERTYPE",VerifyDbnull(tmpObj._orderType));
					oraCmd.Parameters.AddWithValue("@PURCH_D_ID",VerifyDbnull(tmpObj._purch_d_id));
					oraCmd.Parameters.AddWithValue("@SHIPID",VerifyDbnull(tmpObj._shipId));
					oraCmd.Parameters.AddWithValue("@ARRIVECOUNT",VerifyDbnull(tmpObj._arriveCount));
					oraCmd.Parameters.AddWithValue("@RECEIVECOUNT",VerifyDbnull(tmpObj._receiveCount));
					oraCmd.Parameters.AddWithValue("@VALIDCOUNT",VerifyDbnull(tmpObj._validCount));
					oraCmd.Parameters.AddWithValue("@ONSHELFCOUNT",VerifyDbnull(tmpObj._onShelfCount));
					oraCmd.Parameters.AddWithValue("@MEM",VerifyDbnull(tmpObj._mem));
                    oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
				}
			}

			/// <summary>
			/// Reports ERP_WMS_DB_INSTANCE as this class's database instance.
			/// </summary>
			protected override enumDbInstance instance
			{
				get {return enumDbInstance.ERP_WMS_DB_INSTANCE;}
			}
		}
	/// <summary>
	/// Adds the receiving-specific queries selected by _cust_op_flag on top of the generic
	/// operations of the base class.
	/// </summary>
	[Serializable]
	    class Erp_purch_receive_pre_Imp : Erp_purch_receive_pre_base_Imp
		{
			/// <summary>
			/// The base preparation runs first, so the _op_flag operations still work. When
			/// _cust_op_flag matches a case below, its statement replaces the command text and its
			/// parameters are added to the command. CmdParameters is read by position, so callers
			/// must pass values in the order each case uses.
			/// </summary>
			protected override void CmdPrepare(System.Data.SqlClient.SqlCommand sqlCmd)
			{
				base.CmdPrepare(sqlCmd);
				Erp_purch_receive_pre tmpObj =(Erp_purch_receive_pre) modelObj;
				switch (_cust_op_flag)
				{
					case 99://GetFieldValue by Para
						// CmdParameters[0] is inserted into the SQL text after WHERE DR = 1, so it
						// must be a complete condition fragment, such as one beginning with AND.
						// The same fragment is applied to the count, so the total matches the
						// filtered page.
						_strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_erp_purch_receive_pre  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
						_strSql = "SELECT * FROM ("+_strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
						_strSql += ";SELECT COUNT(*) FROM t_erp_purch_receive_pre  WHERE DR = 1 "+ tmpObj.CmdParameters[0].ToString();
						sqlCmd.CommandText = _strSql;
						sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
						sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
						sqlCmd.CommandText = _strSql;
						break;
					case 100:
                        // Reads from the v_purch_d view rather than the table; CmdParameters[0] is
                        // the order number.
                        _strSql = "SELECT * FROM v_purch_d WHERE preInOrderNo = @orderNo";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@orderno", tmpObj.CmdParameters[0]);
						break;
					case 200:
                        // Parameters are [0] the order number and [1] the purch_d_id value.
                        _strSql = "SELECT * FROM t_erp_purch_receive_pre WHERE preInOrderNo = @orderNo and purch_d_id=@id";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@orderNo", tmpObj.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@id", tmpObj.CmdParameters[1]);
						break;
                    case 210:
                        // Finds the rows for a purch_d_id that have not yet been given a
                        // preInOrderNo.
                        _strSql = "SELECT * FROM t_erp_purch_receive_pre WHERE preInOrderNo is null and purch_d_id=@id";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@id", tmpObj.CmdParameters[0]);
                        break;
					case 300:
                        // Gives every unassigned row the new preInOrderNo and shipId in one
                        // statement, where the row's pur_order has a t_erp_purch row whose vender
                        // equals @venderId. Parameters are [0] vendor id, [1] order number and [2]
                        // ship id. Rows that already have a preInOrderNo are left alone, so
                        // repeating the call does not move them.
                        _strSql = "update t_erp_purch_receive_pre set preInorderNo =@preInOrder,shipId=@shipId where preInorderNo is null and exists(select 1 from t_erp_purch where pur_order =  t_erp_purch_receive_pre.pur_order and vender=@venderId)";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@venderId", tmpObj.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@preInOrder", tmpObj.CmdParameters[1]);
                        sqlCmd.Parameters.AddWithValue("@shipId", tmpObj.CmdParameters[2]);
						break;
                    case 400:
                        _strSql = "SELECT * FROM v_purch_d_receive_wince WHERE  [预到号码]=@orderNo";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@orderNo", tmpObj.CmdParameters[0]);
						break;
                    case 401:
                        _strSql = "SELECT * FROM v_purch_d  WHERE   preInOrderNo=@orderNo order by wms_state";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@orderNo", tmpObj.CmdParameters[0]);
						break;
                    case 402:
                        // Returns two result sets. The first holds distinct contact rows whose
                        // venderPinYin contains the search text and whose preInOrderNo has details
                        // in v_purch_d. The second holds those details, ordered by wms_state.
                        _strSql =" SELECT distinct contact,phone,vender,venderName ,preInOrderNo FROM  [v_purch_d_arrive_preSum] a where venderPinYin like '%'+@pinyin+'%' and exists(select 1 from v_purch_d where preInOrderNo =a.preInOrderNo)";
                        _strSql+=";SELECT * FROM v_purch_d a WHERE  1=1  and exists( select 1  FROM  [v_purch_d_arrive_preSum] where [preInOrderNo] =a.[preInOrderNo] and  venderPinYin like '%'+@pinyin+ '%' ) order by wms_state";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@pinyin", tmpObj.CmdParameters[0]);
                        break;
					case 4021:
						// The state filter of 2 applies to the first result set only; the detail
						// query matches on pur_order and pinyin without checking wms_state.
						_strSql ="SELECT distinct vender, venderName,contact,phone,orderType FROM v_purch_rt WHERE pinyin like '%'+ @pinyin +'%' and wms_state=@state";
						_strSql +=";SELECT * FROM v_purch_d a WHERE  1=1  and exists( select 1  FROM  [v_purch_rt] where [pur_order] =a.[pur_order] and  pinyin like '%'+@pinyin+ '%' ) order by wms_state";
						sqlCmd.CommandText = _strSql;
						sqlCmd.Parameters.AddWithValue("@pinyin", tmpObj.CmdParameters[0]);
						sqlCmd.Parameters.AddWithValue("@state", 2);
						break;
                    case 403:
                        // Unlike case 4021, both result sets are limited to details with wms_state
                        // 2.
                        _strSql = " SELECT distinct contact,phone,vender,venderName ,preInOrderNo  FROM  [v_purch_rt] a where pinyin like '%'+@pinyin+'%' and exists(select 1 from v_purch_d where  preInOrderNo =a.preInOrderNo and wms_state=@detailState)";
                        _strSql+=";SELECT * FROM v_purch_d a WHERE  wms_state=@detailState  and exists( select 1  FROM  [v_purch_rt] where  preInOrderNo =a.preInOrderNo and  pinyin like '%'+@pinyin+ '%' )";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@detailState", 2);
                        sqlCmd.Parameters.AddWithValue("@pinyin", tmpObj.CmdParameters[0]);
                        break;
                    case 500:
                        // Adds @count to receiveCount instead of overwriting it, so a stored 5
                        // with a count of 3 becomes 8; a NULL receiveCount stays NULL. Parameters
                        // are [0] order number, [1] detail id, [2] count and [3] operator id.
                        _strSql = "update t_erp_purch_receive_pre set receiveCount =receiveCount+@count ,operater =@operId  ,lastmodified =getdate() where preInOrderNo =@orderNo and purch_d_id =@detailId";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@orderNo", tmpObj.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@detailId", tmpObj.CmdParameters[1]);
                        sqlCmd.Parameters.AddWithValue("@count", tmpObj.CmdParameters[2]);
                        sqlCmd.Parameters.AddWithValue("@operId", tmpObj.CmdParameters[3]);
						break;
                    case 600:
                        // Looks up a barcode within one preInOrderNo; parameters are [0] the order
                        // number and [1] the barcode.
                        _strSql = "SELECT * FROM v_purch_d_arrive_preSum_barcods WHERE [preInOrderNo] =@orderNo and  barcode =@barcode";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@orderNo", tmpObj.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@barcode", tmpObj.CmdParameters[1]);
						break;
                    case 700:
						// Uses the same increment pattern as case 500, applied to onShelfCount
						// with the same parameter order.
						_strSql = "update t_erp_purch_receive_pre set onShelfCount =onShelfCount+@count ,operater =@operId  ,lastmodified =getdate() where preInOrderNo =@orderNo and purch_d_id =@detailId";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@orderNo", tmpObj.CmdParameters[0]);
                        sqlCmd.Parameters.AddWithValue("@detailId", tmpObj.CmdParameters[1]);
                        sqlCmd.Parameters.AddWithValue("@count", tmpObj.CmdParameters[2]);
                        sqlCmd.Parameters.AddWithValue("@operId", tmpObj.CmdParameters[3]);
						break;
	}
			}
		}
}
