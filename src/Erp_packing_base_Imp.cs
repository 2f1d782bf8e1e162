/*
 * Maps T_ERP_PACKING rows to and from an Erp_packing_base model. datarowToModel copies each
 * present, non-null column into the model's internal fields. CmdPrepare picks SQL text from the
 * inherited _op_flag, then fillParameters adds the parameters that text names. Flags 1 to 5 are
 * insert, update, delete, select by id and paged select; 7, 8 and 9 are full list with count,
 * largest id and count, and the list queries keep only DR = 1 rows. The instance property names
 * DS_WMS_MASTER as the database instance.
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
	internal class Erp_packing_base_Imp:BaseModel_Imp
	{

		#region Model抽象 override
		/// <summary>
		/// Each column is copied only when the table has it and its value is not DBNull, so a row
		/// with fewer columns, such as one from a view, fills what it can and leaves the other
		/// fields at their defaults. Numbers are parsed from the value's text, and text that is not
		/// a number throws FormatException.
		/// </summary>
		protected override void datarowToModel(DataRow dr, BaseModel obj)
		{
			// A null row leaves the model as it was.
			if (dr == null)
			  return;
			// The cast throws InvalidCastException if obj is not an Erp_packing_base.
			Erp_packing_base tmpObj = (Erp_packing_base)obj;
                        
                        // id goes through the public ID property, while every other column is
                        // written straight to an internal field.
                        if (dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull))
                               tmpObj.ID= Convert.ToInt32(dr["id"].ToString()); 
							   
                        if (dr.Table.Columns.Contains("entId") &&!(dr["entId"] is DBNull))
                               tmpObj._entId= dr["entId"].ToString(); 
                        if (dr.Table.Columns.Contains("goodsId") &&!(dr["goodsId"] is DBNull))
                               tmpObj._goodsId= dr["goodsId"].ToString(); 
                        if (dr.Table.Columns.Contains("barcode") &&!(dr["barcode"] is DBNull))
                               tmpObj._barcode= dr["barcode"].ToString(); 
                        if (dr.Table.Columns.Contains("packingUnit") &&!(dr["packingUnit"] is DBNull))
                               tmpObj._packingUnit= dr["packingUnit"].ToString(); 
                        if (dr.Table.Columns.Contains("spec") &&!(dr["spec"] is DBNull))
                               tmpObj._spec= dr["spec"].ToString(); 
                        if (dr.Table.Columns.Contains("packingQty") &&!(dr["packingQty"] is DBNull))
                               tmpObj._packingQty= Convert.ToDecimal(dr["packingQty"].ToString()); 
                        if (dr.Table.Columns.Contains("chang") &&!(dr["chang"] is DBNull))
                               tmpObj._chang= Convert.ToDecimal(dr["chang"].ToString()); 
                        if (dr.Table.Columns.Contains("kuan") &&!(dr["kuan"] is DBNull))
                               tmpObj._kuan= Convert.ToDecimal(dr["kuan"].ToString()); 
                        if (dr.Table.Columns.Contains("gao") &&!(dr["gao"] is DBNull))
                               tmpObj._gao= Convert.ToDecimal(dr["gao"].ToString()); 

                        if (dr.Table.Columns.Contains("operater") &&!(dr["operater"] is DBNull))
                               tmpObj._operater  = Convert.ToInt32(dr["operater"].ToString()); 
                        // Convert.ToBoolean on the text expects True or False, which is how a bit
                        // column's value prints; other text throws FormatException.
                        if (dr.Table.Columns.Contains("dr")&&!(dr["dr"] is DBNull))
                               tmpObj._dr = Convert.ToBoolean(dr["dr"].ToString()); 
                     
                        if (dr.Table.Columns.Contains("createtime") &&!(dr["createtime"] is DBNull))
                               tmpObj._createtime= dr["createtime"].ToString(); 
                        if (dr.Table.Columns.Contains("lastmodified") &&!(dr["lastmodified"] is DBNull))
                               tmpObj._lastmodified= dr["lastmodified"].ToString(); 
                }


		/// <summary>
		/// Only sets CommandText and parameters. A flag with no case below leaves _strSql holding
		/// whatever it held before the call.
		/// </summary>
		protected override void CmdPrepare(SqlCommand oraCmd)
		{
                    Erp_packing_base tmpObj = (Erp_packing_base)modelObj;
                    
			switch (this._op_flag)
			{
			    //insert
				case 1:
				#region ---- INSERT ---------------

                        // The INSERT names no ID column, which is why fillParameters adds no @ID
                        // for flag 1.
                        _strSql = @"INSERT INTO dbo. T_ERP_PACKING(ENTID,GOODSID,BARCODE,PACKINGUNIT,SPEC,PACKINGQTY,CHANG,KUAN,GAO,OPERATER) VALUES(@ENTID,@GOODSID,@BARCODE,@PACKINGUNIT,@SPEC,@PACKINGQTY,@CHANG,@KUAN,@GAO,@OPERATER)";
                        
					break;
				#endregion

                //update
				case 2:
				#region ---- UPDATE ---------------
		                // LASTMODIFIED is set by the server's getdate() rather than from the
		                // model, and the row is matched on @ID.
		                _strSql = @"UPDATE dbo.T_ERP_PACKING SET ENTID = @ENTID,GOODSID = @GOODSID,BARCODE = @BARCODE,PACKINGUNIT = @PACKINGUNIT,SPEC = @SPEC,PACKINGQTY = @PACKINGQTY,CHANG = @CHANG,KUAN = @KUAN,GAO = @GAO,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    
		                break;
				#endregion  //update

				case 3:
				#region ---- DELETE ---------------
		                    _strSql = "delete from dbo.T_ERP_PACKING  WHERE ID = @ID";
	                    break;
				#endregion  //delete

				case 4:
				#region ---- SELECT ---------------
		                   _strSql = "SELECT * FROM dbo.T_ERP_PACKING  WHERE ID = @ID";
		                    break;
				#endregion  //select

				case 5:
				#region ---- SELECTALL ---------------
		                   // With rownumEnd at 0 or below, this unpaged DR = 1 query is the one
		                   // used.
		                   _strSql = "SELECT * FROM dbo.T_ERP_PACKING  WHERE DR =1 ";

                           if (rownumEnd > 0)
                           {
                               // Rows are numbered newest id first, and BETWEEN is inclusive. With
                               // @START 11 and @END 20, this returns the 11th to 20th newest rows,
                               // which is the second page of ten.
                               _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_ERP_PACKING WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                           }
                           // A second result set carries the total DR = 1 count, independent of
                           // the page window, so a caller can work out the number of pages.
                           _strSql += ";SELECT COUNT(*) FROM T_ERP_PACKING  WHERE DR =1";
		                   break;
				#endregion  //select

                                case 7:
				#region ---- SELECT ---------------
		                   _strSql = "SELECT * FROM dbo.T_ERP_PACKING   WHERE DR =1";
                           _strSql += ";SELECT COUNT(*) FROM T_ERP_PACKING  WHERE DR =1";
		                    break;
				#endregion  //select
                           case 8:
                               #region ---- SELECT ---------------
                               _strSql = "SELECT MAX(ID)  FROM dbo.T_ERP_PACKING   WHERE DR =1";
                               break;
                               #endregion  //select
                           case 9:
                               #region ---- SELECT ---------------
                               _strSql = "SELECT COUNT(*) FROM T_ERP_PACKING  WHERE DR =1";
                               break;
                           #endregion  //select
            }
            oraCmd.CommandText = _strSql;
            fillParameters(oraCmd, tmpObj);
        }
	#endregion

    #region ------ fillParameters ---------
    /// <summary>
    /// Adds only the parameters named by the statement CmdPrepare chose for the same _op_flag, so
    /// it has to run after that switch.
    /// </summary>
    private void fillParameters(SqlCommand oraCmd, Erp_packing_base tmpObj)
        {
            #region ---- DELETE or SELECT ---------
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

            // @START and @END are added under the same rownumEnd > 0 test that put them into the
            // paged SQL, which keeps the text and the parameters in step.
            if (_op_flag == 5)
            {
                if (rownumEnd > 0)
                {
                    oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                    oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                }
                return;
            }

            // Flags 0 and 7 take no parameters; flag 9 also ends up with none, because it matches
            // none of the tests that follow.
            if (_op_flag == 0||_op_flag==7)
                return;

            // Update needs @ID for its WHERE clause in addition to the column values added below.
            if (_op_flag == 2) { oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID); }

            #endregion
            if (_op_flag == 2 || _op_flag == 1)
            {
                oraCmd.Parameters.AddWithValue("@ENTID",VerifyDbnull(tmpObj._entId));
                oraCmd.Parameters.AddWithValue("@GOODSID",VerifyDbnull(tmpObj._goodsId));
                oraCmd.Parameters.AddWithValue("@BARCODE",VerifyDbnull(tmpObj._barcode));
                oraCmd.Parameters.AddWithValue("@PACKINGUNIT",VerifyDbnull(tmpObj._packingUnit));
                oraCmd.Parameters.AddWithValue("@SPEC",VerifyDbnull(tmpObj._spec));
                oraCmd.Parameters.AddWithValue("@PACKINGQTY",VerifyDbnull(tmpObj._packingQty));
                oraCmd.Parameters.AddWithValue("@CHANG",VerifyDbnull(tmpObj._chang));
                oraCmd.Parameters.AddWithValue("@KUAN",VerifyDbnull(tmpObj._kuan));
                oraCmd.Parameters.AddWithValue("@GAO",VerifyDbnull(tmpObj._gao));
                oraCmd.Parameters.AddWithValue("@OPERATER",VerifyDbnull(tmpObj._operater));
             }
	#endregion
}

        #region var and property override


        /// <summary>
        /// Names the DS_WMS_MASTER member of enumDbInstance as this class's database instance;
        /// WmsStockRecord_base_Imp names DS_WMS_SLAVE instead.
        /// </summary>
        protected override enumDbInstance instance
        {
            get
            {
                return enumDbInstance.DS_WMS_MASTER;
            }
        }

	#endregion

    }
    #endregion
}
