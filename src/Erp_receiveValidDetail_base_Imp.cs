/*
 * Maps rows of dbo.T_ERP_RECEIVEVALIDDETAIL to and from Erp_receiveValidDetail_base objects on SQL
 * Server. datarowToModel copies each column that is present and non-null into a field. For most
 * columns it also copies the value into an O-prefixed twin that records what was loaded.
 * CmdPrepare reads the inherited _op_flag and modelObj, picks the SQL text for that operation, and
 * then calls fillParameters for the same flag, so the caller must set both before preparing the
 * command. Inserts list only non-null fields, partial updates set only fields that differ from
 * their O twin, and the list, count and max-ID queries only consider rows whose DR is 1.
 */
using System;
using System.Data;

using System.Data.SqlClient;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// Persistence mapping for one record type. _op_flag, modelObj, _strSql and the row-range
	/// values are not declared in this class and come from the base class it extends.
	/// </summary>
	[Serializable]
	internal class Erp_receiveValidDetail_base_Imp : ZalviRo.Data.BaseObject.BaseModel_Imp
	{
		#region 私有内部继承函数，处理 datarow -> object，以及 从 object 转化为其他 

		/// <summary>
		/// Fills obj from dr; obj must be an Erp_receiveValidDetail_base, and a null row leaves it
		/// untouched. Each column is read only if the row's table has it and its value is not
		/// DBNull, so a narrower SELECT leaves the other fields at their prior values. Each value
		/// passes through ToString and then Convert, so text that does not parse as the target type
		/// throws FormatException.
		/// </summary>
		protected override void datarowToModel(DataRow dr,ZalviRo.Data.BaseObject.BaseModel obj)
		{
			
			if (dr != null)
			{
				// The cast throws InvalidCastException if obj is any other model type.
				Erp_receiveValidDetail_base tmpObj = (Erp_receiveValidDetail_base)obj;
				if (dr.Table.Columns.Contains("id") && (!(dr["id"] is DBNull)))
				{
					// ID gets no O twin because it is only used as the key in WHERE ID = @ID and
					// is never part of a SET clause.
					tmpObj.ID = Convert.ToInt32(dr["id"].ToString());
				}
				if (dr.Table.Columns.Contains("flowNo") && (!(dr["flowNo"] is DBNull)))
				{
					// Setting the field and its twin to the same value marks it unchanged, so a
					// later partial update leaves FLOWNO out of the SET clause until the current
					// value is altered.
					tmpObj._flowNo = (string)dr["flowNo"].ToString();
					tmpObj._OflowNo = (string)dr["flowNo"].ToString();
				}
				if (dr.Table.Columns.Contains("receive_order") && (!(dr["receive_order"] is DBNull)))
				{
					tmpObj._receive_order = (string)dr["receive_order"].ToString();
					tmpObj._Oreceive_order = (string)dr["receive_order"].ToString();
				}
				if (dr.Table.Columns.Contains("purch_d_id") && (!(dr["purch_d_id"] is DBNull)))
				{
					// Numeric columns are parsed from their string form; for example, a stored 42
					// becomes "42" and then 42 through Convert.ToInt32.
					tmpObj._purch_d_id = Convert.ToInt32(dr["purch_d_id"].ToString());
					tmpObj._Opurch_d_id = Convert.ToInt32(dr["purch_d_id"].ToString());
				}   
				if (dr.Table.Columns.Contains("preInOrder") && (!(dr["preInOrder"] is DBNull)))
				{
					tmpObj._preInOrder = (string)dr["preInOrder"].ToString();
					tmpObj._OpreInOrder = (string)dr["preInOrder"].ToString();
				}
				if (dr.Table.Columns.Contains("goods_id") && (!(dr["goods_id"] is DBNull)))
				{
					tmpObj._goods_id = (string)dr["goods_id"].ToString();
					tmpObj._Ogoods_id = (string)dr["goods_id"].ToString();
				}
				if (dr.Table.Columns.Contains("skuId") && (!(dr["skuId"] is DBNull)))
				{
					tmpObj._skuId = Convert.ToInt32(dr["skuId"].ToString());
					tmpObj._OskuId = Convert.ToInt32(dr["skuId"].ToString());
				}   
				if (dr.Table.Columns.Contains("skuCode") && (!(dr["skuCode"] is DBNull)))
				{
					tmpObj._skuCode = (string)dr["skuCode"].ToString();
					tmpObj._OskuCode = (string)dr["skuCode"].ToString();
				}
				if (dr.Table.Columns.Contains("batch") && (!(dr["batch"] is DBNull)))
				{
					tmpObj._batch = (string)dr["batch"].ToString();
					tmpObj._Obatch = (string)dr["batch"].ToString();
				}
				if (dr.Table.Columns.Contains("productDate") && (!(dr["productDate"] is DBNull)))
				{
					tmpObj._productDate = (string)dr["productDate"].ToString();
					tmpObj._OproductDate = (string)dr["productDate"].ToString();
				}
				if (dr.Table.Columns.Contains("validDate") && (!(dr["validDate"] is DBNull)))
				{
					tmpObj._validDate = (string)dr["validDate"].ToString();
					tmpObj._OvalidDate = (string)dr["validDate"].ToString();
				}
				if (dr.Table.Columns.Contains("valid_count") && (!(dr["valid_count"] is DBNull)))
				{
					// Counts and price are parsed with Convert.ToDecimal, which uses the current
					// culture's number format for the text produced by ToString.
					tmpObj._valid_count = Convert.ToDecimal(dr["valid_count"].ToString());
					tmpObj._Ovalid_count = Convert.ToDecimal(dr["valid_count"].ToString());
				}   
				if (dr.Table.Columns.Contains("seeds_count") && (!(dr["seeds_count"] is DBNull)))
				{
					tmpObj._seeds_count = Convert.ToDecimal(dr["seeds_count"].ToString());
					tmpObj._Oseeds_count = Convert.ToDecimal(dr["seeds_count"].ToString());
				}   
				if (dr.Table.Columns.Contains("inCount") && (!(dr["inCount"] is DBNull)))
				{
					tmpObj._inCount = Convert.ToDecimal(dr["inCount"].ToString());
					tmpObj._OinCount = Convert.ToDecimal(dr["inCount"].ToString());
				}   
				if (dr.Table.Columns.Contains("upShelfCount") && (!(dr["upShelfCount"] is DBNull)))
				{
					tmpObj._upShelfCount = Convert.ToDecimal(dr["upShelfCount"].ToString());
					tmpObj._OupShelfCount = Convert.ToDecimal(dr["upShelfCount"].ToString());
				}   
				if (dr.Table.Columns.Contains("validResult") && (!(dr["validResult"] is DBNull)))
				{
					tmpObj._validResult = Convert.ToInt32(dr["validResult"].ToString());
					tmpObj._OvalidResult = Convert.ToInt32(dr["validResult"].ToString());
				}   
				if (dr.Table.Columns.Contains("whType") && (!(dr["whType"] is DBNull)))
				{
					tmpObj._whType = Convert.ToInt32(dr["whType"].ToString());
					tmpObj._OwhType = Convert.ToInt32(dr["whType"].ToString());
				}   
				if (dr.Table.Columns.Contains("reason") && (!(dr["reason"] is DBNull)))
				{
					tmpObj._reason = (string)dr["reason"].ToString();
					tmpObj._Oreason = (string)dr["reason"].ToString();
				}
				if (dr.Table.Columns.Contains("wms_state") && (!(dr["wms_state"] is DBNull)))
				{
					tmpObj._wms_state = Convert.ToInt32(dr["wms_state"].ToString());
					tmpObj._Owms_state = Convert.ToInt32(dr["wms_state"].ToString());
				}   
				if (dr.Table.Columns.Contains("erp_state") && (!(dr["erp_state"] is DBNull)))
				{
					tmpObj._erp_state = Convert.ToInt32(dr["erp_state"].ToString());
					tmpObj._Oerp_state = Convert.ToInt32(dr["erp_state"].ToString());
				}   
				if (dr.Table.Columns.Contains("price") && (!(dr["price"] is DBNull)))
				{
					tmpObj._price = Convert.ToDecimal(dr["price"].ToString());
					tmpObj._Oprice = Convert.ToDecimal(dr["price"].ToString());
				}   
				if (dr.Table.Columns.Contains("validby") && (!(dr["validby"] is DBNull)))
				{
					tmpObj._validby = Convert.ToInt32(dr["validby"].ToString());
					tmpObj._Ovalidby = Convert.ToInt32(dr["validby"].ToString());
				}   
				if (dr.Table.Columns.Contains("validby1") && (!(dr["validby1"] is DBNull)))
				{
					tmpObj._validby1 = Convert.ToInt32(dr["validby1"].ToString());
					tmpObj._Ovalidby1 = Convert.ToInt32(dr["validby1"].ToString());
				}   
				if (dr.Table.Columns.Contains("validbyTime") && (!(dr["validbyTime"] is DBNull)))
				{
					tmpObj._validbyTime = (string)dr["validbyTime"].ToString();
					tmpObj._OvalidbyTime = (string)dr["validbyTime"].ToString();
				}
				if (dr.Table.Columns.Contains("validbyTime1") && (!(dr["validbyTime1"] is DBNull)))
				{
					tmpObj._validbyTime1 = (string)dr["validbyTime1"].ToString();
					tmpObj._OvalidbyTime1 = (string)dr["validbyTime1"].ToString();
				}
				if (dr.Table.Columns.Contains("partion") && (!(dr["partion"] is DBNull)))
				{
					tmpObj._partion = Convert.ToInt32(dr["partion"].ToString());
					tmpObj._Opartion = Convert.ToInt32(dr["partion"].ToString());
				}   
				if (dr.Table.Columns.Contains("operater") && (!(dr["operater"] is DBNull)))
				{
					tmpObj._operater = Convert.ToInt32(dr["operater"].ToString());
					tmpObj._Ooperater = Convert.ToInt32(dr["operater"].ToString());
				}   
				// dr, createtime and lastmodified are loaded without O twins, and none of the
				// insert or update commands below writes them from the object; LASTMODIFIED is set
				// by getdate() on the server instead.
				if (dr.Table.Columns.Contains("dr") && (!(dr["dr"] is DBNull)))
				{
					tmpObj._dr = Convert.ToBoolean(dr["dr"].ToString());
				}
				if (dr.Table.Columns.Contains("createtime") && (!(dr["createtime"] is DBNull)))
				{
					tmpObj._createtime = (string)dr["createtime"].ToString();
				}
				if (dr.Table.Columns.Contains("lastmodified") && (!(dr["lastmodified"] is DBNull)))
				{
					tmpObj._lastmodified = (string)dr["lastmodified"].ToString();
				}
			}
		}

		#endregion

		#region  构造 ORA command
		/// <summary>
		/// Sets oraCmd.CommandText for the operation in _op_flag and binds its parameters. The SQL
		/// and the parameters both come from modelObj's current field values, so any field changes
		/// must be made before this call.
		/// </summary>
		protected override void CmdPrepare(SqlCommand oraCmd)
		{ 
			Erp_receiveValidDetail_base tmpObj = (Erp_receiveValidDetail_base)modelObj;
			switch (_op_flag)
			{
				#region 1, 插入语句
				case OP_INSERT_FLAG:
					// The column list and the placeholder list are built by two separate methods
					// with the same null tests in the same order, so the nth column lines up with
					// the nth placeholder.
					_strSql = "INSERT INTO dbo.T_ERP_RECEIVEVALIDDETAIL({0}) VALUES({1} )";
					_strSql = string.Format(_strSql,getFields(tmpObj),getValues(tmpObj));
					break;
				#endregion

				#region 2，修改语句
				case OP_UPDATE_FLAG:
					// Example: if only _batch and _price differ from their O twins, the text
					// becomes UPDATE dbo.T_ERP_RECEIVEVALIDDETAIL  set BATCH  = @BATCH,PRICE  =
					// @PRICE,LASTMODIFIED  = getdate() WHERE ID = @ID.
					_strSql = "UPDATE dbo.T_ERP_RECEIVEVALIDDETAIL {0} WHERE ID = @ID";
					_strSql = string.Format(_strSql,getChangedFields(tmpObj));
					break;
				#endregion

				#region 10， 修改全部域
				case OP_UPDATE_ALL_FLAG:
					// Writes every mapped column whatever its O twin holds, plus the server time
					// into LASTMODIFIED; DR and CREATETIME are not touched.
					_strSql = "UPDATE dbo.T_ERP_RECEIVEVALIDDETAIL SET FLOWNO = @FLOWNO,RECEIVE_ORDER = @RECEIVE_ORDER,PURCH_D_ID = @PURCH_D_ID,PREINORDER = @PREINORDER,GOODS_ID = @GOODS_ID,SKUID = @SKUID,SKUCODE = @SKUCODE,BATCH = @BATCH,PRODUCTDATE = @PRODUCTDATE,VALIDDATE = @VALIDDATE,VALID_COUNT = @VALID_COUNT,SEEDS_COUNT = @SEEDS_COUNT,INCOUNT = @INCOUNT,UPSHELFCOUNT = @UPSHELFCOUNT,VALIDRESULT = @VALIDRESULT,WHTYPE = @WHTYPE,REASON = @REASON,WMS_STATE = @WMS_STATE,ERP_STATE = @ERP_STATE,PRICE = @PRICE,VALIDBY = @VALIDBY,VALIDBY1 = @VALIDBY1,VALIDBYTIME = @VALIDBYTIME,VALIDBYTIME1 = @VALIDBYTIME1,PARTION = @PARTION,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
					break;
				#endregion

				#region 3, delete 语句
				case OP_DELETE_FLAG:
					// Removes the row outright, whatever its DR value.
					_strSql = "delete from dbo.T_ERP_RECEIVEVALIDDETAIL  WHERE ID = @ID";
					break;
				#endregion

				#region 4,按id 查询
				case OP_FIND_BYID_FLAG:
					// Unlike the list queries, this lookup does not filter on DR, so it also finds
					// rows whose DR is not 1.
					_strSql = "SELECT * FROM dbo.T_ERP_RECEIVEVALIDDETAIL  WHERE ID = @ID";
					break;
				#endregion

				#region 5，按条件查询
				case OP_FIND_BYCOND_FLAG:
					_strSql = "SELECT * FROM dbo.T_ERP_RECEIVEVALIDDETAIL  WHERE DR =1 ";
					// Paging numbers the DR = 1 rows by ID from highest to lowest and keeps an
					// inclusive range. For example, @START 11 and @END 20 return the 11th to 20th
					// newest rows. With rownumEnd at 0 or below, every DR = 1 row is returned.
					if (rownumEnd > 0)
						_strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_ERP_RECEIVEVALIDDETAIL WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
					break;
				#endregion

				#region 7， 查询全部
				case OP_FIND_ALL_FLAG:
					_strSql = "SELECT * FROM dbo.T_ERP_RECEIVEVALIDDETAIL   WHERE DR =1";
					// Produces two result sets: the rows first, then their count.
					_strSql += ";SELECT COUNT(*) FROM T_ERP_RECEIVEVALIDDETAIL  WHERE DR =1";
					break;
				#endregion

				#region 8,查询id最大值
				case OP_GET_IDENTITY_FLAG:
					// MAX over no rows yields a single NULL value when no row has DR = 1.
					_strSql = "SELECT MAX(ID)  FROM dbo.T_ERP_RECEIVEVALIDDETAIL   WHERE DR =1";
					break;
				#endregion

                // Flag 9 runs only the count; fillParameters has no case for it, so no parameters
                // are bound.
                case 9:
                    _strSql = "SELECT COUNT(*) FROM T_ERP_RECEIVEVALIDDETAIL  WHERE DR =1";
                    break;

			}
			// If _op_flag matches no case, _strSql keeps whatever value it held before.
			oraCmd.CommandText = _strSql;
			// Must run after the text is set and under the same _op_flag, so that each @name in
			// the SQL gets a parameter.
			fillParameters(oraCmd,tmpObj);
 
		}
		/// <summary>
		/// Builds the INSERT column list from fields that are not null, each followed by a comma.
		/// For example, with only _flowNo and _price set, it returns "FLOWNO,PRICE".
		/// </summary>
		private String getFields(Erp_receiveValidDetail_base tmpObj)
		{
			String retStr="";
			retStr += tmpObj._flowNo==null?"":"FLOWNO,";
			retStr += tmpObj._receive_order==null?"":"RECEIVE_ORDER,";
			retStr += tmpObj._purch_d_id==null?"":"PURCH_D_ID,";
			retStr += tmpObj._preInOrder==null?"":"PREINORDER,";
			retStr += tmpObj._goods_id==null?"":"GOODS_ID,";
			retStr += tmpObj._skuId==null?"":"SKUID,";
			retStr += tmpObj._skuCode==null?"":"SKUCODE,";
			retStr += tmpObj._batch==null?"":"BATCH,";
			retStr += tmpObj._productDate==null?"":"PRODUCTDATE,";
			retStr += tmpObj._validDate==null?"":"VALIDDATE,";
			retStr += tmpObj._valid_count==null?"":"VALID_COUNT,";
			retStr += tmpObj._seeds_count==null?"":"SEEDS_COUNT,";
			retStr += tmpObj._inCount==null?"":"INCOUNT,";
			retStr += tmpObj._upShelfCount==null?"":"UPSHELFCOUNT,";
			retStr += tmpObj._validResult==null?"":"VALIDRESULT,";
			retStr += tmpObj._whType==null?"":"WHTYPE,";
			retStr += tmpObj._reason==null?"":"REASON,";
			retStr += tmpObj._wms_state==null?"":"WMS_STATE,";
			retStr += tmpObj._erp_state==null?"":"ERP_STATE,";
			retStr += tmpObj._price==null?"":"PRICE,";
			retStr += tmpObj._validby==null?"":"VALIDBY,";
			retStr += tmpObj._validby1==null?"":"VALIDBY1,";
			retStr += tmpObj._validbyTime==null?"":"VALIDBYTIME,";
			retStr += tmpObj._validbyTime1==null?"":"VALIDBYTIME1,";
			retStr += tmpObj._partion==null?"":"PARTION,";
			retStr += tmpObj._operater==null?"":"OPERATER,";

			// Drops the trailing comma. At least one field must be non-null: an empty string would
			// call Substring(0, -1), which throws ArgumentOutOfRangeException.
			return retStr.Substring(0,retStr.Length-1);
		}
		/// <summary>
		/// Builds the matching VALUES placeholders. The order and null tests must stay identical to
		/// getFields and to the insert branch of fillParameters, or values land in the wrong
		/// columns.
		/// </summary>
		private String getValues(Erp_receiveValidDetail_base tmpObj)
		{
			String retStr="";
			retStr += tmpObj._flowNo==null?"":"@FLOWNO,";
			retStr += tmpObj._receive_order==null?"":"@RECEIVE_ORDER,";
			retStr += tmpObj._purch_d_id==null?"":"@PURCH_D_ID,";
			retStr += tmpObj._preInOrder==null?"":"@PREINORDER,";
			retStr += tmpObj._goods_id==null?"":"@GOODS_ID,";
			retStr += tmpObj._skuId==null?"":"@SKUID,";
			retStr += tmpObj._skuCode==null?"":"@SKUCODE,";
			retStr += tmpObj._batch==null?"":"@BATCH,";
			retStr += tmpObj._productDate==null?"":"@PRODUCTDATE,";
			retStr += tmpObj._validDate==null?"":"@VALIDDATE,";
			retStr += tmpObj._valid_count==null?"":"@VALID_COUNT,";
			retStr += tmpObj._seeds_count==null?"":"@SEEDS_COUNT,";
			retStr += tmpObj._inCount==null?"":"@INCOUNT,";
			retStr += tmpObj._upShelfCount==null?"":"@UPSHELFCOUNT,";
			retStr += tmpObj._validResult==null?"":"@VALIDRESULT,";
			retStr += tmpObj._whType==null?"":"@WHTYPE,";
			retStr += tmpObj._reason==null?"":"@REASON,";
			retStr += tmpObj._wms_state==null?"":"@WMS_STATE,";
			retStr += tmpObj._erp_state==null?"":"@ERP_STATE,";
			retStr += tmpObj._price==null?"":"@PRICE,";
			retStr += tmpObj._validby==null?"":"@VALIDBY,";
			retStr += tmpObj._validby1==null?"":"@VALIDBY1,";
			retStr += tmpObj._validbyTime==null?"":"@VALIDBYTIME,";
			retStr += tmpObj._validbyTime1==null?"":"@VALIDBYTIME1,";
			retStr += tmpObj._partion==null?"":"@PARTION,";
			retStr += tmpObj._operater==null?"":"@OPERATER,";

			return retStr.Substring(0,retStr.Length-1);
		}
		private String getChangedFields(Erp_receiveValidDetail_base tmpObj)
		{
			String retStr=" set ";
			if(tmpObj._flowNo != tmpObj._OflowNo) 
			{
				retStr += "FLOWNO  = @FLOWNO,";
			}
			if(tmpObj._receive_order != tmpObj._Oreceive_order) 
			{
				retStr += "RECEIVE_ORDER  = @RECEIVE_ORDER,";
			}
			if(tmpObj._purch_d_id != tmpObj._Opurch_d_id) 
			{
				retStr += "PURCH_D_ID  = @PURCH_D_ID,";
			}
			if(tmpObj._preInOrder != tmpObj._OpreInOrder) 
			{
				retStr += "PREINORDER  = @PREINORDER,";
			}
			if(tmpObj._goods_id != tmpObj._Ogoods_id) 
			{
				retStr += "GOODS_ID  = @GOODS_ID,";
			}
			if(tmpObj._skuId != tmpObj._OskuId) 
			{
				retStr += "SKUID  = @SKUID,";
			}
			if(tmpObj._skuCode != tmpObj._OskuCode) 
			{
				retStr += "SKUCODE  = @SKUCODE,";
			}
			if(tmpObj._batch != tmpObj._Obatch) 
			{
				retStr += "BATCH  = @BATCH,";
			}
			if(tmpObj._productDate != tmpObj._OproductDate) 
			{
				retStr += "PRODUCTDATE  = @PRODUCTDATE,";
			}
			if(tmpObj._validDate != tmpObj._OvalidDate) 
			{
				retStr += "VALIDDATE  = @VALIDDATE,";
			}
			if(tmpObj._valid_count != tmpObj._Ovalid_count) 
			{
				retStr += "VALID_COUNT  = @VALID_COUNT,";
			}
			if(tmpObj._seeds_count != tmpObj._Oseeds_count) 
			{
				retStr += "SEEDS_COUNT  = @SEEDS_COUNT,";
			}
			if(tmpObj._inCount != tmpObj._OinCount) 
			{
				retStr += "INCOUNT  = @INCOUNT,";
			}
			if(tmpObj._upShelfCount != tmpObj._OupShelfCount) 
			{
				retStr += "UPSHELFCOUNT  = @UPSHELFCOUNT,";
			}
			if(tmpObj._validResult != tmpObj._OvalidResult) 
			{
				retStr += "VALIDRESULT  = @VALIDRESULT,";
			}
			if(tmpObj._whType != tmpObj._OwhType) 
			{
				retStr += "WHTYPE  = @WHTYPE,";
			}
			if(tmpObj._reason != tmpObj._Oreason) 
			{
				retStr += "REASON  = @REASON,";
			}
			if(tmpObj._wms_state != tmpObj._Owms_state) 
			{
				retStr += "WMS_STATE  = @WMS_STATE,";
			}
			if(tmpObj._erp_state != tmpObj._Oerp_state) 
			{
				retStr += "ERP_STATE  = @ERP_STATE,";
			}
			if(tmpObj._price != tmpObj._Oprice) 
			{
				retStr += "PRICE  = @PRICE,";
			}
			if(tmpObj._validby != tmpObj._Ovalidby) 
			{
				retStr += "VALIDBY  = @VALIDBY,";
			}
			if(tmpObj._validby1 != tmpObj._Ovalidby1) 
			{
				retStr += "VALIDBY1  = @VALIDBY1,";
			}
			if(tmpObj._validbyTime != tmpObj._OvalidbyTime) 
			{
				retStr += "VALIDBYTIME  = @VALIDBYTIME,";
			}
			if(tmpObj._validbyTime1 != tmpObj._OvalidbyTime1) 
			{
				retStr += "VALIDBYTIME1  = @VALIDBYTIME1,";
			}
			if(tmpObj._partion != tmpObj._Opartion) 
			{
				retStr += "PARTION  = @PARTION,";
			}
			if(tmpObj._operater != tmpObj._Ooperater) 
			{
				retStr += "OPERATER  = @OPERATER,";
			}

			// Always appended last, so the clause never ends with a comma and is never empty; an
			// update with no changed fields still rewrites LASTMODIFIED.
			retStr += "LASTMODIFIED  = getdate()";
			return retStr;
		}
		/// <summary>
		/// Adds parameters to oraCmd according to _op_flag, using names that match the placeholders
		/// produced by CmdPrepare for the same flag.
		/// </summary>
		private void fillParameters(SqlCommand oraCmd,Erp_receiveValidDetail_base tmpObj)
		{
			switch (_op_flag)
			{
				#region 1, 插入语句
				case OP_INSERT_FLAG:
					// Each insert parameter uses the same null test as getValues, so a placeholder
					// and its parameter are either both present or both absent; a placeholder with
					// no parameter makes SQL Server reject the command.
					if (tmpObj._flowNo != null)
						oraCmd.Parameters.AddWithValue("@FLOWNO", VerifyDbnull(tmpObj._flowNo));
					if (tmpObj._receive_order != null)
						oraCmd.Parameters.AddWithValue("@RECEIVE_ORDER", VerifyDbnull(tmpObj._receive_order));
					if (tmpObj._purch_d_id != null)
						oraCmd.Parameters.AddWithValue("@PURCH_D_ID", VerifyDbnull(tmpObj._purch_d_id));
					if (tmpObj._preInOrder != null)
						oraCmd.Parameters.AddWithValue("@PREINORDER", VerifyDbnull(tmpObj._preInOrder));
					if (tmpObj._goods_id != null)
						oraCmd.Parameters.AddWithValue("@GOODS_ID", VerifyDbnull(tmpObj._goods_id));
					if (tmpObj._skuId != null)
						oraCmd.Parameters.AddWithValue("@SKUID", VerifyDbnull(tmpObj._skuId));
					if (tmpObj._skuCode != null)
						oraCmd.Parameters.AddWithValue("@SKUCODE", VerifyDbnull(tmpObj._skuCode));
					if (tmpObj._batch != null)
						oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch));
					if (tmpObj._productDate != null)
						oraCmd.Parameters.AddWithValue("@PRODUCTDATE", VerifyDbnull(tmpObj._productDate));
					if (tmpObj._validDate != null)
						oraCmd.Parameters.AddWithValue("@VALIDDATE", VerifyDbnull(tmpObj._validDate));
					if (tmpObj._valid_count != null)
						oraCmd.Parameters.AddWithValue("@VALID_COUNT", VerifyDbnull(tmpObj._valid_count));
					if (tmpObj._seeds_count != null)
						oraCmd.Parameters.AddWithValue("@SEEDS_COUNT", VerifyDbnull(tmpObj._seeds_count));
					if (tmpObj._inCount != null)
						oraCmd.Parameters.AddWithValue("@INCOUNT", VerifyDbnull(tmpObj._inCount));
					if (tmpObj._upShelfCount != null)
						oraCmd.Parameters.AddWithValue("@UPSHELFCOUNT", VerifyDbnull(tmpObj._upShelfCount));
					if (tmpObj._validResult != null)
						oraCmd.Parameters.AddWithValue("@VALIDRESULT", VerifyDbnull(tmpObj._validResult));
					if (tmpObj._whType != null)
						oraCmd.Parameters.AddWithValue("@WHTYPE", VerifyDbnull(tmpObj._whType));
					if (tmpObj._reason != null)
						oraCmd.Parameters.AddWithValue("@REASON", VerifyDbnull(tmpObj._reason));
					if (tmpObj._wms_state != null)
						oraCmd.Parameters.AddWithValue("@WMS_STATE", VerifyDbnull(tmpObj._wms_state));
					if (tmpObj._erp_state != null)
						oraCmd.Parameters.AddWithValue("@ERP_STATE", VerifyDbnull(tmpObj._erp_state));
					if (tmpObj._price != null)
						oraCmd.Parameters.AddWithValue("@PRICE", VerifyDbnull(tmpObj._price));
					if (tmpObj._validby != null)
						oraCmd.Parameters.AddWithValue("@VALIDBY", VerifyDbnull(tmpObj._validby));
					if (tmpObj._validby1 != null)
						oraCmd.Parameters.AddWithValue("@VALIDBY1", VerifyDbnull(tmpObj._validby1));
					if (tmpObj._validbyTime != null)
						oraCmd.Parameters.AddWithValue("@VALIDBYTIME", VerifyDbnull(tmpObj._validbyTime));
					if (tmpObj._validbyTime1 != null)
						oraCmd.Parameters.AddWithValue("@VALIDBYTIME1", VerifyDbnull(tmpObj._validbyTime1));
					if (tmpObj._partion != null)
						oraCmd.Parameters.AddWithValue("@PARTION", VerifyDbnull(tmpObj._partion));
					if (tmpObj._operater != null)
						oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
					break;
				#endregion

				#region 2, 修改语句
				case OP_UPDATE_FLAG:
					// All 26 column parameters are bound even though the SET clause may name only
					// a few. Extra parameters are sent but not referenced, so the SQL can use any
					// subset without this list changing.
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
					oraCmd.Parameters.AddWithValue("@FLOWNO", VerifyDbnull(tmpObj._flowNo));
					oraCmd.Parameters.AddWithValue("@RECEIVE_ORDER", VerifyDbnull(tmpObj._receive_order));
					oraCmd.Parameters.AddWithValue("@PURCH_D_ID", VerifyDbnull(tmpObj._purch_d_id));
					oraCmd.Parameters.AddWithValue("@PREINORDER", VerifyDbnull(tmpObj._preInOrder));
					oraCmd.Parameters.AddWithValue("@GOODS_ID", VerifyDbnull(tmpObj._goods_id));
					oraCmd.Parameters.AddWithValue("@SKUID", VerifyDbnull(tmpObj._skuId));
					oraCmd.Parameters.AddWithValue("@SKUCODE", VerifyDbnull(tmpObj._skuCode));
					oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch));
					oraCmd.Parameters.AddWithValue("@PRODUCTDATE", VerifyDbnull(tmpObj._productDate));
					oraCmd.Parameters.AddWithValue("@VALIDDATE", VerifyDbnull(tmpObj._validDate));
					oraCmd.Parameters.AddWithValue("@VALID_COUNT", VerifyDbnull(tmpObj._valid_count));
					oraCmd.Parameters.AddWithValue("@SEEDS_COUNT", VerifyDbnull(tmpObj._seeds_count));
					oraCmd.Parameters.AddWithValue("@INCOUNT", VerifyDbnull(tmpObj._inCount));
					oraCmd.Parameters.AddWithValue("@UPSHELFCOUNT", VerifyDbnull(tmpObj._upShelfCount));
					oraCmd.Parameters.AddWithValue("@VALIDRESULT", VerifyDbnull(tmpObj._validResult));
					oraCmd.Parameters.AddWithValue("@WHTYPE", VerifyDbnull(tmpObj._whType));
					oraCmd.Parameters.AddWithValue("@REASON", VerifyDbnull(tmpObj._reason));
					oraCmd.Parameters.AddWithValue("@WMS_STATE", VerifyDbnull(tmpObj._wms_state));
					oraCmd.Parameters.AddWithValue("@ERP_STATE", VerifyDbnull(tmpObj._erp_state));
					oraCmd.Parameters.AddWithValue("@PRICE", VerifyDbnull(tmpObj._price));
					oraCmd.Parameters.AddWithValue("@VALIDBY", VerifyDbnull(tmpObj._validby));
					oraCmd.Parameters.AddWithValue("@VALIDBY1", VerifyDbnull(tmpObj._validby1));
					oraCmd.Parameters.AddWithValue("@VALIDBYTIME", VerifyDbnull(tmpObj._validbyTime));
					oraCmd.Parameters.AddWithValue("@VALIDBYTIME1", VerifyDbnull(tmpObj._validbyTime1));
					oraCmd.Parameters.AddWithValue("@PARTION", VerifyDbnull(tmpObj._partion));
					oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
					break;
				#endregion

				#region 10, 修改全部域
				case OP_UPDATE_ALL_FLAG:
					// Same full list as the partial update; here the SQL references every one of
					// them.
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
					oraCmd.Parameters.AddWithValue("@FLOWNO", VerifyDbnull(tmpObj._flowNo));
					oraCmd.Parameters.AddWithValue("@RECEIVE_ORDER", VerifyDbnull(tmpObj._receive_order));
					oraCmd.Parameters.AddWithValue("@PURCH_D_ID", VerifyDbnull(tmpObj._purch_d_id));
					oraCmd.Parameters.AddWithValue("@PREINORDER", VerifyDbnull(tmpObj._preInOrder));
					oraCmd.Parameters.AddWithValue("@GOODS_ID", VerifyDbnull(tmpObj._goods_id));
					oraCmd.Parameters.AddWithValue("@SKUID", VerifyDbnull(tmpObj._skuId));
					oraCmd.Parameters.AddWithValue("@SKUCODE", VerifyDbnull(tmpObj._skuCode));
					oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch));
					oraCmd.Parameters.AddWithValue("@PRODUCTDATE", VerifyDbnull(tmpObj._productDate));
					oraCmd.Parameters.AddWithValue("@VALIDDATE", VerifyDbnull(tmpObj._validDate));
					oraCmd.Parameters.AddWithValue("@VALID_COUNT", VerifyDbnull(tmpObj._valid_count));
					oraCmd.Parameters.AddWithValue("@SEEDS_COUNT", VerifyDbnull(tmpObj._seeds_count));
					oraCmd.Parameters.AddWithValue("@INCOUNT", VerifyDbnull(tmpObj._inCount));
					oraCmd.Parameters.AddWithValue("@UPSHELFCOUNT", VerifyDbnull(tmpObj._upShelfCount));
					oraCmd.Parameters.AddWithValue("@VALIDRESULT", VerifyDbnull(tmpObj._validResult));
					oraCmd.Parameters.AddWithValue("@WHTYPE", VerifyDbnull(tmpObj._whType));
					oraCmd.Parameters.AddWithValue("@REASON", VerifyDbnull(tmpObj._reason));
					oraCmd.Parameters.AddWithValue("@WMS_STATE", VerifyDbnull(tmpObj._wms_state));
					oraCmd.Parameters.AddWithValue("@ERP_STATE", VerifyDbnull(tmpObj._erp_state));
					oraCmd.Parameters.AddWithValue("@PRICE", VerifyDbnull(tmpObj._price));
					oraCmd.Parameters.AddWithValue("@VALIDBY", VerifyDbnull(tmpObj._validby));
					oraCmd.Parameters.AddWithValue("@VALIDBY1", VerifyDbnull(tmpObj._validby1));
					oraCmd.Parameters.AddWithValue("@VALIDBYTIME", VerifyDbnull(tmpObj._validbyTime));
					oraCmd.Parameters.AddWithValue("@VALIDBYTIME1", VerifyDbnull(tmpObj._validbyTime1));
					oraCmd.Parameters.AddWithValue("@PARTION", VerifyDbnull(tmpObj._partion));
					oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
					break;
				#endregion

				#region 3, delete 语句
				case OP_DELETE_FLAG:
					// Only the key is needed to target the row.
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
					break;
				#endregion

				#region 4,按id 查询
				case OP_FIND_BYID_FLAG:
					// Binds the key for the single-row lookup.
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
					break;
				#endregion

				#region 5,按条件查询
				case OP_FIND_BYCOND_FLAG:
					// Uses the same rownumEnd test as CmdPrepare, so @START and @END are bound
					// only when the paged SQL that references them was chosen.
					if (rownumEnd > 0)
					{
						// The paging bounds come from _rownumStart and _rownumEnd and are passed
						// as given; BETWEEN includes both ends.
						oraCmd.Parameters.AddWithValue("@START", _rownumStart);
						oraCmd.Parameters.AddWithValue("@END",   _rownumEnd);
					}
					break;
				#endregion

				#region 8,查询id最大值
				case OP_GET_IDENTITY_FLAG:
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
					break;
				#endregion
 
			}
		}
		#endregion

        #region 得到数据库实例

        /// <summary>
        /// Names Wms as the database instance for this model's commands.
        /// </summary>
        protected override ZalviRo.Utils.enumDbInstance instance
        {
            get
            {
                return  ZalviRo.Utils.enumDbInstance.Wms;
            }
        }
        #endregion
    }
}
