/*
 * Maps T_WMSSTOCKRECORD rows to and from a WmsStockRecord_base model. datarowToModel copies each
 * present, non-null column into the model's internal fields. CmdPrepare picks the statement from
 * the inherited _op_flag, then fillParameters adds the parameters that statement names. Flags 1 to
 * 5 insert, update, delete, select by id and select a page; 7, 8 and 9 list all rows with a count,
 * return the largest id and return a count, each over DR = 1 rows. The instance property names
 * DS_WMS_SLAVE as the database instance.
 */
using System;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;
using System.Data;
using System.Data.Common;

namespace ZalviRo.wms.Data.Model
{
    #region Model
        [Serializable]
	internal class WmsStockRecord_base_Imp:BaseModel_Imp
	{

		#region Model抽象 override
		/// <summary>
		/// Each column is copied only if the row's table has it and the value is not DBNull, so
		/// rows from views with fewer columns fill what they can and leave the rest at their
		/// defaults. Numbers and flags are parsed from text, which throws FormatException on text
		/// that is not a number or True/False.
		/// </summary>
		protected override void datarowToModel(DataRow dr, BaseModel obj)
		{
			// A null row leaves the model as it was.
			if (dr == null)
			  return;
			// Any model that is not a WmsStockRecord_base throws InvalidCastException here.
			WmsStockRecord_base tmpObj = (WmsStockRecord_base)obj;
                        
                        // id is set through the ID property; the other columns go straight to the
                        // model's internal fields.
                        if (dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull))
                               tmpObj.ID= Convert.ToInt32(dr["id"].ToString()); 
							   
                        if (dr.Table.Columns.Contains("id128") &&!(dr["id128"] is DBNull))
                               tmpObj._id128= dr["id128"].ToString(); 
                        if (dr.Table.Columns.Contains("orderNo") &&!(dr["orderNo"] is DBNull))
                               tmpObj._orderNo= dr["orderNo"].ToString(); 
                        // orderDetailId, skuId, rectype, partion and printcnt are read as Int32,
                        // while count, count1, countIn and countOuting are read as decimal.
                        if (dr.Table.Columns.Contains("orderDetailId") && !(dr["orderDetailId"] is DBNull))
                               tmpObj._orderDetailId = Convert.ToInt32(dr["orderDetailId"].ToString()); 
                        if (dr.Table.Columns.Contains("goodsId") &&!(dr["goodsId"] is DBNull))
                               tmpObj._goodsId= dr["goodsId"].ToString(); 
                        if (dr.Table.Columns.Contains("skuId") && !(dr["skuId"] is DBNull))
                               tmpObj._skuId = Convert.ToInt32(dr["skuId"].ToString()); 
                        if (dr.Table.Columns.Contains("skuCode") &&!(dr["skuCode"] is DBNull))
                               tmpObj._skuCode= dr["skuCode"].ToString(); 
                        if (dr.Table.Columns.Contains("batch") &&!(dr["batch"] is DBNull))
                               tmpObj._batch= dr["batch"].ToString(); 
                        if (dr.Table.Columns.Contains("locationId") &&!(dr["locationId"] is DBNull))
                               tmpObj._locationId= dr["locationId"].ToString(); 
                        if (dr.Table.Columns.Contains("count") &&!(dr["count"] is DBNull))
                               tmpObj._count= Convert.ToDecimal(dr["count"].ToString()); 
                        if (dr.Table.Columns.Contains("count1") &&!(dr["count1"] is DBNull))
                               tmpObj._count1= Convert.ToDecimal(dr["count1"].ToString()); 
                        if (dr.Table.Columns.Contains("countIn") &&!(dr["countIn"] is DBNull))
                               tmpObj._countIn= Convert.ToDecimal(dr["countIn"].ToString()); 
                        if (dr.Table.Columns.Contains("countOuting") &&!(dr["countOuting"] is DBNull))
                               tmpObj._countOuting= Convert.ToDecimal(dr["countOuting"].ToString()); 
                        if (dr.Table.Columns.Contains("rectype") && !(dr["rectype"] is DBNull))
                               tmpObj._rectype= Convert.ToInt32(dr["rectype"].ToString()); 
                        // validDate and productDate are kept as the value's text rather than
                        // parsed into dates.
                        if (dr.Table.Columns.Contains("validDate") &&!(dr["validDate"] is DBNull))
                               tmpObj._validDate= dr["validDate"].ToString(); 
                        if (dr.Table.Columns.Contains("productDate") &&!(dr["productDate"] is DBNull))
                               tmpObj._productDate= dr["productDate"].ToString(); 
                        if (dr.Table.Columns.Contains("regeditCode") &&!(dr["regeditCode"] is DBNull))
                               tmpObj._regeditCode= dr["regeditCode"].ToString(); 
                        if (dr.Table.Columns.Contains("description") &&!(dr["description"] is DBNull))
                               tmpObj._description= dr["description"].ToString(); 
                        if (dr.Table.Columns.Contains("partion") && !(dr["partion"] is DBNull))
                               tmpObj._partion= Convert.ToInt32(dr["partion"].ToString()); 
                        if (dr.Table.Columns.Contains("printcnt") && !(dr["printcnt"] is DBNull))
                               tmpObj._printcnt= Convert.ToInt32(dr["printcnt"].ToString()); 
                        if (dr.Table.Columns.Contains("operater") &&!(dr["operater"] is DBNull))
                               tmpObj._operater  = Convert.ToInt32(dr["operater"].ToString());
                        if (dr.Table.Columns.Contains("lastmodified") &&!(dr["lastmodified"] is DBNull))
                            tmpObj._lastmodified = dr["lastmodified"].ToString();

                        if (dr.Table.Columns.Contains("createtime") &&!(dr["createtime"] is DBNull))
                               tmpObj._createtime= dr["createtime"].ToString(); 
                        // dr is parsed with Convert.ToBoolean, which accepts the True or False
                        // text that a bit column gives.
                        if (dr.Table.Columns.Contains("dr")&&!(dr["dr"] is DBNull))
                               tmpObj._dr = Convert.ToBoolean(dr["dr"].ToString()); 


            
                }


		/// <summary>
		/// The switch on the inherited _op_flag only picks the SQL text. fillParameters adds
		/// parameters afterwards, so the two must agree on each flag.
		/// </summary>
		protected override void CmdPrepare(SqlCommand oraCmd)
		{
                    WmsStockRecord_base tmpObj = (WmsStockRecord_base)modelObj;

			switch (this._op_flag)
			{
			    //insert
				case 1:
				#region ---- INSERT ---------------

                        // The INSERT lists twenty columns with one parameter each and no ID
                        // column, matching fillParameters, which adds no @ID for flag 1.
                        _strSql = @"INSERT INTO dbo. T_WMSSTOCKRECORD(ID128,ORDERNO,ORDERDETAILID,GOODSID,SKUID,SKUCODE,BATCH,LOCATIONID,COUNT,COUNT1,COUNTIN,COUNTOUTING,RECTYPE,VALIDDATE,PRODUCTDATE,REGEDITCODE,DESCRIPTION,PARTION,PRINTCNT,OPERATER) VALUES(@ID128,@ORDERNO,@ORDERDETAILID,@GOODSID,@SKUID,@SKUCODE,@BATCH,@LOCATIONID,@COUNT,@COUNT1,@COUNTIN,@COUNTOUTING,@RECTYPE,@VALIDDATE,@PRODUCTDATE,@REGEDITCODE,@DESCRIPTION,@PARTION,@PRINTCNT,@OPERATER)";
                        
					break;
				#endregion

                //update
				case 2:
				#region ---- UPDATE ---------------
		                // Every listed column is overwritten from the model, LASTMODIFIED takes
		                // the server's getdate(), and the row is chosen by @ID; CREATETIME and DR
		                // are not touched.
		                _strSql = @"UPDATE dbo.T_WMSSTOCKRECORD SET ID128 = @ID128,ORDERNO = @ORDERNO,ORDERDETAILID = @ORDERDETAILID,GOODSID = @GOODSID,SKUID = @SKUID,SKUCODE = @SKUCODE,BATCH = @BATCH,LOCATIONID = @LOCATIONID,COUNT = @COUNT,COUNT1 = @COUNT1,COUNTIN = @COUNTIN,COUNTOUTING = @COUNTOUTING,RECTYPE = @RECTYPE,VALIDDATE = @VALIDDATE,PRODUCTDATE = @PRODUCTDATE,REGEDITCODE = @REGEDITCODE,DESCRIPTION = @DESCRIPTION,PARTION = @PARTION,PRINTCNT = @PRINTCNT,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    
		                break;
				#endregion  //update

				case 3:
				#region ---- DELETE ---------------
		                    // Removes the row itself rather than changing DR.
		                    _strSql = "delete from dbo.T_WMSSTOCKRECORD  WHERE ID = @ID";
	                    break;
				#endregion  //delete

				case 4:
				#region ---- SELECT ---------------
		                   _strSql = "SELECT * FROM dbo.T_WMSSTOCKRECORD  WHERE ID = @ID";
		                    break;
				#endregion  //select

				case 5:
				#region ---- SELECTALL ---------------
		                   // When rownumEnd is 0 or less, this unpaged DR = 1 query is the one
		                   // used.
		                   _strSql = "SELECT * FROM dbo.T_WMSSTOCKRECORD  WHERE DR =1 ";

                           if (rownumEnd > 0)
                           {
                               // Rows are numbered by ID descending, so with @START 1 and @END 50
                               // the fifty highest-ID DR = 1 rows come back.
                               _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSSTOCKRECORD WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                           }
                           // This count is appended to both forms and returns the full DR = 1
                           // total as a second result set, next to the page.
                           _strSql += ";SELECT COUNT(*) FROM T_WMSSTOCKRECORD  WHERE DR =1";
		                   break;
				#endregion  //select

                                case 7:
				#region ---- SELECT ---------------
		                   _strSql = "SELECT * FROM dbo.T_WMSSTOCKRECORD   WHERE DR =1";
                           _strSql += ";SELECT COUNT(*) FROM T_WMSSTOCKRECORD  WHERE DR =1";
		                    break;
				#endregion  //select
                           case 8:
                               #region ---- SELECT ---------------
                               // Returns the largest ID among DR = 1 rows, or NULL when there are
                               // none.
                               _strSql = "SELECT MAX(ID)  FROM dbo.T_WMSSTOCKRECORD   WHERE DR =1";
                               break;
                               #endregion  //select
                           case 9:
                               #region ---- SELECT ---------------
                               _strSql = "SELECT COUNT(*) FROM T_WMSSTOCKRECORD  WHERE DR =1";
                               break;
                           #endregion  //select
            }
            oraCmd.CommandText = _strSql;
            fillParameters(oraCmd, tmpObj);
        }
	#endregion

    #region ------ fillParameters ---------
    /// <summary>
    /// Runs at the end of CmdPrepare, after CommandText is set. Each early return stops before the
    /// column values for flags that do not use them.
    /// </summary>
    private void fillParameters(SqlCommand oraCmd, WmsStockRecord_base tmpObj)
        {
            #region ---- DELETE or SELECT ---------
            // Delete and select-by-id need only @ID.
            if (_op_flag == 3 || _op_flag == 4)
            {
                oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                return;
            }

            if (_op_flag == 8)
            {
                oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                return;
            }

            // The paging parameters follow the same rownumEnd > 0 test used when the SQL was
            // chosen, so the unpaged text gets none.
            if (_op_flag == 5)
            {
                if (rownumEnd > 0)
                {
                    oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                    oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                }
                return;
            }

            // Flags 0 and 7 need nothing; flag 9 reaches the end without matching any test and
            // also gets none.
            if (_op_flag == 0||_op_flag==7)
                return;

            if (_op_flag == 2) { oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID); }

            #endregion
            // Insert and update share one parameter per column, each passed through VerifyDbnull
            // before it is added.
            if (_op_flag == 2 || _op_flag == 1)
            {
                oraCmd.Parameters.AddWithValue("@ID128",VerifyDbnull(tmpObj._id128));
                oraCmd.Parameters.AddWithValue("@ORDERNO",VerifyDbnull(tmpObj._orderNo));
                oraCmd.Parameters.AddWithValue("@ORDERDETAILID",VerifyDbnull(tmpObj._orderDetailId));
                oraCmd.Parameters.AddWithValue("@GOODSID",VerifyDbnull(tmpObj._goodsId));
                oraCmd.Parameters.AddWithValue("@SKUID",VerifyDbnull(tmpObj._skuId));
                oraCmd.Parameters.AddWithValue("@SKUCODE",VerifyDbnull(tmpObj._skuCode));
                oraCmd.Parameters.AddWithValue("@BATCH",VerifyDbnull(tmpObj._batch));
                oraCmd.Parameters.AddWithValue("@LOCATIONID",VerifyDbnull(tmpObj._locationId));
                oraCmd.Parameters.AddWithValue("@COUNT",VerifyDbnull(tmpObj._count));
                oraCmd.Parameters.AddWithValue("@COUNT1",VerifyDbnull(tmpObj._count1));
                oraCmd.Parameters.AddWithValue("@COUNTIN",VerifyDbnull(tmpObj._countIn));
                oraCmd.Parameters.AddWithValue("@COUNTOUTING",VerifyDbnull(tmpObj._countOuting));
                oraCmd.Parameters.AddWithValue("@RECTYPE",VerifyDbnull(tmpObj._rectype));
                oraCmd.Parameters.AddWithValue("@VALIDDATE",VerifyDbnull(tmpObj._validDate));
                oraCmd.Parameters.AddWithValue("@PRODUCTDATE",VerifyDbnull(tmpObj._productDate));
                oraCmd.Parameters.AddWithValue("@REGEDITCODE",VerifyDbnull(tmpObj._regeditCode));
                oraCmd.Parameters.AddWithValue("@DESCRIPTION",VerifyDbnull(tmpObj._description));
                oraCmd.Parameters.AddWithValue("@PARTION",VerifyDbnull(tmpObj._partion));
                oraCmd.Parameters.AddWithValue("@PRINTCNT",VerifyDbnull(tmpObj._printcnt));
                oraCmd.Parameters.AddWithValue("@OPERATER",VerifyDbnull(tmpObj._operater));
             }
	#endregion
}

        #region var and property override


        /// <summary>
        /// Names the DS_WMS_SLAVE member of enumDbInstance as this class's database instance, where
        /// Erp_packing_base_Imp names DS_WMS_MASTER.
        /// </summary>
        protected override enumDbInstance instance
        {
            get
            {
                return enumDbInstance.DS_WMS_SLAVE; 
            }
        }

	#endregion

    }
    #endregion
}
