/*
 * Maps rows of dbo.T_WMSINUPPORT to and from WmsInUpPort_base objects for BaseModel_Imp. On a
 * read, datarowToModel copies each column into a working field and also into an O-prefixed twin,
 * so the object carries a snapshot of what was loaded. CmdPrepare builds SQL for the current
 * _op_flag: inserts list only non-null fields through getFields and getValues, and updates set
 * only fields that differ from the snapshot through getChangedFields. fillParameters then binds
 * values to match. On an object that was not filled from a row, the O-prefixed fields keep
 * whatever they started with, and every working field that differs from them is written.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{ 
	/// <summary>
	/// !USER! WmsInUpPort_base.Imp_cs 使用者自定义
	/// </summary>
	[Serializable]
  internal class WmsInUpPort_base_Imp:ZalviRo.Data.BaseObject.BaseModel_Imp
	{
	
		/// <summary>
		/// Each column is checked for presence and DBNull, and a present value is written twice
		/// from the same cell: once to the working field and once to its O-prefixed copy, which
		/// getChangedFields compares against. Skipped columns leave both fields untouched, and
		/// numeric text that won't parse throws FormatException.
		/// </summary>
		protected override void datarowToModel(System.Data.DataRow dr, ZalviRo.Data.BaseObject.BaseModel obj) 
		{ 
			if (dr != null)
			{
				WmsInUpPort_base tmpObj=(WmsInUpPort_base)obj;  

					if (dr.Table.Columns.Contains("ID") && !(dr["ID"] is System.DBNull)) {
						// ID has no O-prefixed copy because it appears only in WHERE ID = @ID and
						// is never part of a SET clause.
						tmpObj.ID = Convert.ToInt32(dr["ID"].ToString());
					}
					if (dr.Table.Columns.Contains("id128") && !(dr["id128"] is System.DBNull))
					{
						tmpObj._id128 = dr["id128"].ToString();
						tmpObj._Oid128 = dr["id128"].ToString();
					}
					if (dr.Table.Columns.Contains("flowNo") && !(dr["flowNo"] is System.DBNull))
					{
						tmpObj._flowNo = dr["flowNo"].ToString();
						tmpObj._OflowNo = dr["flowNo"].ToString();
					}
					if (dr.Table.Columns.Contains("inPreOrder") && !(dr["inPreOrder"] is System.DBNull))
					{
						tmpObj._inPreOrder = dr["inPreOrder"].ToString();
						tmpObj._OinPreOrder = dr["inPreOrder"].ToString();
					}
					if (dr.Table.Columns.Contains("jobNo") && !(dr["jobNo"] is System.DBNull))
					{
						tmpObj._jobNo = dr["jobNo"].ToString();
						tmpObj._OjobNo = dr["jobNo"].ToString();
					}
					if (dr.Table.Columns.Contains("orderNo") && !(dr["orderNo"] is System.DBNull))
					{
						tmpObj._orderNo = dr["orderNo"].ToString();
						tmpObj._OorderNo = dr["orderNo"].ToString();
					}
					if (dr.Table.Columns.Contains("recType") && !(dr["recType"] is System.DBNull))
					{
						tmpObj._recType = Convert.ToInt32(dr["recType"].ToString());
						tmpObj._OrecType = Convert.ToInt32(dr["recType"].ToString());
					}
					if (dr.Table.Columns.Contains("recordId") && !(dr["recordId"] is System.DBNull))
					{
						tmpObj._recordId = Convert.ToInt32(dr["recordId"].ToString());
						tmpObj._OrecordId = Convert.ToInt32(dr["recordId"].ToString());
					}
					if (dr.Table.Columns.Contains("detailId") && !(dr["detailId"] is System.DBNull))
					{
						tmpObj._detailId = Convert.ToInt32(dr["detailId"].ToString());
						tmpObj._OdetailId = Convert.ToInt32(dr["detailId"].ToString());
					}
					if (dr.Table.Columns.Contains("skuId") && !(dr["skuId"] is System.DBNull))
					{
						tmpObj._skuId = Convert.ToInt32(dr["skuId"].ToString());
						tmpObj._OskuId = Convert.ToInt32(dr["skuId"].ToString());
					}
					if (dr.Table.Columns.Contains("skuCode") && !(dr["skuCode"] is System.DBNull))
					{
						tmpObj._skuCode = dr["skuCode"].ToString();
						tmpObj._OskuCode = dr["skuCode"].ToString();
					}
					if (dr.Table.Columns.Contains("batch") && !(dr["batch"] is System.DBNull))
					{
						tmpObj._batch = dr["batch"].ToString();
						tmpObj._Obatch = dr["batch"].ToString();
					}
					if (dr.Table.Columns.Contains("goodsId") && !(dr["goodsId"] is System.DBNull))
					{
						tmpObj._goodsId = dr["goodsId"].ToString();
						tmpObj._OgoodsId = dr["goodsId"].ToString();
					}
					if (dr.Table.Columns.Contains("productDate") && !(dr["productDate"] is System.DBNull))
					{
						tmpObj._productDate = dr["productDate"].ToString();
						tmpObj._OproductDate = dr["productDate"].ToString();
					}
					if (dr.Table.Columns.Contains("validDate") && !(dr["validDate"] is System.DBNull))
					{
						tmpObj._validDate = dr["validDate"].ToString();
						tmpObj._OvalidDate = dr["validDate"].ToString();
					}
					if (dr.Table.Columns.Contains("count") && !(dr["count"] is System.DBNull))
					{
						// ToString and Convert.ToDecimal both follow the current culture, so a
						// value such as 12.5 round-trips when both run under one culture. The same
						// applies to upCount.
						tmpObj._count = Convert.ToDecimal(dr["count"].ToString());
						tmpObj._Ocount = Convert.ToDecimal(dr["count"].ToString());
					}
					if (dr.Table.Columns.Contains("locationId") && !(dr["locationId"] is System.DBNull))
					{
						tmpObj._locationId = dr["locationId"].ToString();
						tmpObj._OlocationId = dr["locationId"].ToString();
					}
					if (dr.Table.Columns.Contains("partion") && !(dr["partion"] is System.DBNull))
					{
						tmpObj._partion = Convert.ToInt32(dr["partion"].ToString());
						tmpObj._Opartion = Convert.ToInt32(dr["partion"].ToString());
					}
					if (dr.Table.Columns.Contains("volType") && !(dr["volType"] is System.DBNull))
					{
						tmpObj._volType = Convert.ToInt32(dr["volType"].ToString());
						tmpObj._OvolType = Convert.ToInt32(dr["volType"].ToString());
					}
					if (dr.Table.Columns.Contains("state") && !(dr["state"] is System.DBNull))
					{
						tmpObj._state = Convert.ToInt32(dr["state"].ToString());
						tmpObj._Ostate = Convert.ToInt32(dr["state"].ToString());
					}
					if (dr.Table.Columns.Contains("upCount") && !(dr["upCount"] is System.DBNull))
					{
						tmpObj._upCount = Convert.ToDecimal(dr["upCount"].ToString());
						tmpObj._OupCount = Convert.ToDecimal(dr["upCount"].ToString());
					}
					if (dr.Table.Columns.Contains("description") && !(dr["description"] is System.DBNull))
					{
						tmpObj._description = dr["description"].ToString();
						tmpObj._Odescription = dr["description"].ToString();
					}
					if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is System.DBNull))
					{
						tmpObj._operater = Convert.ToInt32(dr["operater"].ToString());
						tmpObj._Ooperater = Convert.ToInt32(dr["operater"].ToString());
					}
                    // dr, createtime and lastmodified get no O-prefixed copy because
                    // getChangedFields never writes them from the model.
                    if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is System.DBNull))
                    {
                        tmpObj._dr = Convert.ToBoolean(dr["dr"].ToString());
                    }
                    if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is System.DBNull))
                    {
                        tmpObj._createtime = dr["createtime"].ToString();
                    }
                    if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is System.DBNull))
                    {
                        tmpObj._lastmodified = dr["lastmodified"].ToString();
                    }
			}
		}

		/// <summary>
		/// Cases 1 and 2 build their text from the object's state, while the other flags use fixed
		/// text. A flag with no case leaves _strSql as it was before this call.
		/// </summary>
		protected override void CmdPrepare(System.Data.SqlClient.SqlCommand oraCmd) 
        { 
           WmsInUpPort_base tmpObj=(WmsInUpPort_base)modelObj;
            switch (_op_flag)
            {
                case 1:
					_strSql = "INSERT INTO dbo.T_WMSINUPPORT({0}) VALUES({1} )";
					// If only _flowNo and _batch are non-null, this yields INSERT INTO
					// dbo.T_WMSINUPPORT(FLOWNO,BATCH) VALUES(@FLOWNO,@BATCH ).
					_strSql = string.Format(_strSql, getFields(tmpObj), getValues(tmpObj));
					break;
				case 2:                   
					_strSql = "UPDATE dbo.T_WMSINUPPORT {0} WHERE ID = @ID";
					// For a loaded row where only _batch was edited, this becomes UPDATE
					// dbo.T_WMSINUPPORT  set BATCH  = @BATCH,LASTMODIFIED  = getdate() WHERE ID =
					// @ID. With no edits, the SET clause holds only LASTMODIFIED.
					_strSql = string.Format(_strSql, getChangedFields(tmpObj));
					break;
				case 3:
					_strSql = "delete from dbo.T_WMSINUPPORT  WHERE ID = @ID";
					break;
				case 4:
					_strSql = "SELECT * FROM dbo.T_WMSINUPPORT  WHERE ID = @ID";
					break;
				case 5:
					_strSql = "SELECT * FROM dbo.T_WMSINUPPORT  WHERE DR =1 ";					
					// With rownumEnd above zero, rows are numbered by descending ID and only
					// sortNo values from @START to @END, inclusive, are kept; for example, 1 and
					// 10 give the ten newest DR = 1 rows.
					if (rownumEnd > 0)
						_strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSINUPPORT WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
					// The count query is appended to both the paged and the unpaged text, so the
					// caller gets the rows and then the full DR = 1 count as a second result set.
					// The count is not limited by @START and @END.
					_strSql += ";SELECT COUNT(*) FROM T_WMSINUPPORT  WHERE DR =1";
					break;
				case 7:
					_strSql = "SELECT * FROM dbo.T_WMSINUPPORT   WHERE DR =1";
					_strSql += ";SELECT COUNT(*) FROM T_WMSINUPPORT  WHERE DR =1";
					break;
				case 8:
					_strSql = "SELECT MAX(ID)  FROM dbo.T_WMSINUPPORT   WHERE DR =1";
					break;
				case 9:
					_strSql = "SELECT COUNT(*) FROM T_WMSINUPPORT  WHERE DR =1";
					break;
            }
			oraCmd.CommandText = _strSql;
			fillParameters(oraCmd, tmpObj);          
		} 
		
		/// <summary>
		/// Lists one column for each field that isn't null, in a fixed order that getValues and the
		/// add branch of fillParameters repeat, so the Nth column lines up with the Nth parameter.
		/// </summary>
		private string getFields(WmsInUpPort_base tmpObj)
		{
			string strField = "";
			strField += tmpObj._id128 == null ? "" : "ID128,";
			strField += tmpObj._flowNo == null ? "" : "FLOWNO,";
			strField += tmpObj._inPreOrder == null ? "" : "INPREORDER,";
			strField += tmpObj._jobNo == null ? "" : "JOBNO,";
			strField += tmpObj._orderNo == null ? "" : "ORDERNO,";
			strField += tmpObj._recType == null ? "" : "RECTYPE,";
			strField += tmpObj._recordId == null ? "" : "RECORDID,";
			strField += tmpObj._detailId == null ? "" : "DETAILID,";
			strField += tmpObj._skuId == null ? "" : "SKUID,";
			strField += tmpObj._skuCode == null ? "" : "SKUCODE,";
			strField += tmpObj._batch == null ? "" : "BATCH,";
			strField += tmpObj._goodsId == null ? "" : "GOODSID,";
			strField += tmpObj._productDate == null ? "" : "PRODUCTDATE,";
			strField += tmpObj._validDate == null ? "" : "VALIDDATE,";
			strField += tmpObj._count == null ? "" : "COUNT,";
			strField += tmpObj._locationId == null ? "" : "LOCATIONID,";
			strField += tmpObj._partion == null ? "" : "PARTION,";
			strField += tmpObj._volType == null ? "" : "VOLTYPE,";
			strField += tmpObj._state == null ? "" : "STATE,";
			strField += tmpObj._upCount == null ? "" : "UPCOUNT,";
			strField += tmpObj._description == null ? "" : "DESCRIPTION,";
			strField += tmpObj._operater == null ? "" : "OPERATER,";
			// The Substring call drops the trailing comma. If every field were null, the string
			// would be empty and Substring(0, -1) would throw ArgumentOutOfRangeException.
			return strField.Substring(0, strField.Length-1);
		}
		
		/// <summary>
		/// Mirrors getFields with an @ prefix. Both methods must test the same fields in the same
		/// order, or the INSERT would pair columns with the wrong values or have unequal counts.
		/// </summary>
		private string getValues(WmsInUpPort_base tmpObj)
		{
			string strValue = "";
			strValue += tmpObj._id128 == null ? "" : "@ID128,";
			strValue += tmpObj._flowNo == null ? "" : "@FLOWNO,";
			strValue += tmpObj._inPreOrder == null ? "" : "@INPREORDER,";
			strValue += tmpObj._jobNo == null ? "" : "@JOBNO,";
			strValue += tmpObj._orderNo == null ? "" : "@ORDERNO,";
			strValue += tmpObj._recType == null ? "" : "@RECTYPE,";
			strValue += tmpObj._recordId == null ? "" : "@RECORDID,";
			strValue += tmpObj._detailId == null ? "" : "@DETAILID,";
			strValue += tmpObj._skuId == null ? "" : "@SKUID,";
			strValue += tmpObj._skuCode == null ? "" : "@SKUCODE,";
			strValue += tmpObj._batch == null ? "" : "@BATCH,";
			strValue += tmpObj._goodsId == null ? "" : "@GOODSID,";
			strValue += tmpObj._productDate == null ? "" : "@PRODUCTDATE,";
			strValue += tmpObj._validDate == null ? "" : "@VALIDDATE,";
			strValue += tmpObj._count == null ? "" : "@COUNT,";
			strValue += tmpObj._locationId == null ? "" : "@LOCATIONID,";
			strValue += tmpObj._partion == null ? "" : "@PARTION,";
			strValue += tmpObj._volType == null ? "" : "@VOLTYPE,";
			strValue += tmpObj._state == null ? "" : "@STATE,";
			strValue += tmpObj._upCount == null ? "" : "@UPCOUNT,";
			strValue += tmpObj._description == null ? "" : "@DESCRIPTION,";
			strValue += tmpObj._operater == null ? "" : "@OPERATER,";
			return strValue.Substring(0, strValue.Length-1);
		}
		
		/// <summary>
		/// Compares each working field with the O-prefixed value captured by datarowToModel and
		/// adds an assignment only when they differ, so a null field against a loaded value also
		/// counts as a change. LASTMODIFIED is appended last, which means the clause never ends in
		/// a comma and needs no trimming.
		/// </summary>
		private string getChangedFields(WmsInUpPort_base tmpObj) 
		{
			string strDiff = " set ";
			
			if (tmpObj._id128 != tmpObj._Oid128)
				strDiff += "ID128  = @ID128,";
			if (tmpObj._flowNo != tmpObj._OflowNo)
				strDiff += "FLOWNO  = @FLOWNO,";
			if (tmpObj._inPreOrder != tmpObj._OinPreOrder)
				strDiff += "INPREORDER  = @INPREORDER,";
			if (tmpObj._jobNo != tmpObj._OjobNo)
				strDiff += "JOBNO  = @JOBNO,";
			if (tmpObj._orderNo != tmpObj._OorderNo)
				strDiff += "ORDERNO  = @ORDERNO,";
			if (tmpObj._recType != tmpObj._OrecType)
				strDiff += "RECTYPE  = @RECTYPE,";
			if (tmpObj._recordId != tmpObj._OrecordId)
				strDiff += "RECORDID  = @RECORDID,";
			if (tmpObj._detailId != tmpObj._OdetailId)
				strDiff += "DETAILID  = @DETAILID,";
			if (tmpObj._skuId != tmpObj._OskuId)
				strDiff += "SKUID  = @SKUID,";
			if (tmpObj._skuCode != tmpObj._OskuCode)
				strDiff += "SKUCODE  = @SKUCODE,";
			if (tmpObj._batch != tmpObj._Obatch)
				strDiff += "BATCH  = @BATCH,";
			if (tmpObj._goodsId != tmpObj._OgoodsId)
				strDiff += "GOODSID  = @GOODSID,";
			if (tmpObj._productDate != tmpObj._OproductDate)
				strDiff += "PRODUCTDATE  = @PRODUCTDATE,";
			if (tmpObj._validDate != tmpObj._OvalidDate)
				strDiff += "VALIDDATE  = @VALIDDATE,";
			if (tmpObj._count != tmpObj._Ocount)
				strDiff += "COUNT  = @COUNT,";
			if (tmpObj._locationId != tmpObj._OlocationId)
				strDiff += "LOCATIONID  = @LOCATIONID,";
			if (tmpObj._partion != tmpObj._Opartion)
				strDiff += "PARTION  = @PARTION,";
			if (tmpObj._volType != tmpObj._OvolType)
				strDiff += "VOLTYPE  = @VOLTYPE,";
			if (tmpObj._state != tmpObj._Ostate)
				strDiff += "STATE  = @STATE,";
			if (tmpObj._upCount != tmpObj._OupCount)
				strDiff += "UPCOUNT  = @UPCOUNT,";
			if (tmpObj._description != tmpObj._Odescription)
				strDiff += "DESCRIPTION  = @DESCRIPTION,";
			if (tmpObj._operater != tmpObj._Ooperater)
				strDiff += "OPERATER  = @OPERATER,";          
            strDiff += "LASTMODIFIED  = getdate()";//默认修改最后修改时间
			return strDiff;
		}
		
		private void fillParameters(System.Data.SqlClient.SqlCommand oraCmd, WmsInUpPort_base tmpObj) {
			switch (_op_flag)
			{
				case 3:
				case 4:
                    oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
					return;
				case 8:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
					return;
				case 5:
					// Uses the same rownumEnd test as CmdPrepare, so the bounds are bound exactly
					// when the BETWEEN text was chosen.
					if (rownumEnd > 0)
					{
						oraCmd.Parameters.AddWithValue("@START",_rownumStart);
						oraCmd.Parameters.AddWithValue("@END", _rownumEnd);

					}
					return;
				case 0:
				case 7:
					return;
				case 2:
                    // Every column parameter is bound here whether or not getChangedFields named
                    // it, so whatever subset the SET clause uses always has a value.
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
					oraCmd.Parameters.AddWithValue("@ID128", VerifyDbnull(tmpObj._id128));
					oraCmd.Parameters.AddWithValue("@FLOWNO", VerifyDbnull(tmpObj._flowNo));
					oraCmd.Parameters.AddWithValue("@INPREORDER", VerifyDbnull(tmpObj._inPreOrder));
					oraCmd.Parameters.AddWithValue("@JOBNO", VerifyDbnull(tmpObj._jobNo));
					oraCmd.Parameters.AddWithValue("@ORDERNO", VerifyDbnull(tmpObj._orderNo));
					oraCmd.Parameters.AddWithValue("@RECTYPE", VerifyDbnull(tmpObj._recType));
					oraCmd.Parameters.AddWithValue("@RECORDID", VerifyDbnull(tmpObj._recordId));
					oraCmd.Parameters.AddWithValue("@DETAILID", VerifyDbnull(tmpObj._detailId));
					oraCmd.Parameters.AddWithValue("@SKUID", VerifyDbnull(tmpObj._skuId));
					oraCmd.Parameters.AddWithValue("@SKUCODE", VerifyDbnull(tmpObj._skuCode));
					oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch));
					oraCmd.Parameters.AddWithValue("@GOODSID", VerifyDbnull(tmpObj._goodsId));
					oraCmd.Parameters.AddWithValue("@PRODUCTDATE", VerifyDbnull(tmpObj._productDate));
					oraCmd.Parameters.AddWithValue("@VALIDDATE", VerifyDbnull(tmpObj._validDate));
					oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count));
					oraCmd.Parameters.AddWithValue("@LOCATIONID", VerifyDbnull(tmpObj._locationId));
					oraCmd.Parameters.AddWithValue("@PARTION", VerifyDbnull(tmpObj._partion));
					oraCmd.Parameters.AddWithValue("@VOLTYPE", VerifyDbnull(tmpObj._volType));
					oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
					oraCmd.Parameters.AddWithValue("@UPCOUNT", VerifyDbnull(tmpObj._upCount));
					oraCmd.Parameters.AddWithValue("@DESCRIPTION", VerifyDbnull(tmpObj._description));
					oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
					break;
                case 1:
					// Each null test here must match getFields and getValues. A column listed in
					// VALUES without its parameter added here makes the command fail when it runs.
					if (tmpObj._id128 != null)
						oraCmd.Parameters.AddWithValue("@ID128", VerifyDbnull(tmpObj._id128));
					if (tmpObj._flowNo != null)
						oraCmd.Parameters.AddWithValue("@FLOWNO", VerifyDbnull(tmpObj._flowNo));
					if (tmpObj._inPreOrder != null)
						oraCmd.Parameters.AddWithValue("@INPREORDER", VerifyDbnull(tmpObj._inPreOrder));
					if (tmpObj._jobNo != null)
						oraCmd.Parameters.AddWithValue("@JOBNO", VerifyDbnull(tmpObj._jobNo));
					if (tmpObj._orderNo != null)
						oraCmd.Parameters.AddWithValue("@ORDERNO", VerifyDbnull(tmpObj._orderNo));
					if (tmpObj._recType != null)
						oraCmd.Parameters.AddWithValue("@RECTYPE", VerifyDbnull(tmpObj._recType));
					if (tmpObj._recordId != null)
						oraCmd.Parameters.AddWithValue("@RECORDID", VerifyDbnull(tmpObj._recordId));
					if (tmpObj._detailId != null)
						oraCmd.Parameters.AddWithValue("@DETAILID", VerifyDbnull(tmpObj._detailId));
					if (tmpObj._skuId != null)
						oraCmd.Parameters.AddWithValue("@SKUID", VerifyDbnull(tmpObj._skuId));
					if (tmpObj._skuCode != null)
						oraCmd.Parameters.AddWithValue("@SKUCODE", VerifyDbnull(tmpObj._skuCode));
					if (tmpObj._batch != null)
						oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch));
					if (tmpObj._goodsId != null)
						oraCmd.Parameters.AddWithValue("@GOODSID", VerifyDbnull(tmpObj._goodsId));
					if (tmpObj._productDate != null)
						oraCmd.Parameters.AddWithValue("@PRODUCTDATE", VerifyDbnull(tmpObj._productDate));
					if (tmpObj._validDate != null)
						oraCmd.Parameters.AddWithValue("@VALIDDATE", VerifyDbnull(tmpObj._validDate));
					if (tmpObj._count != null)
						oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count));
					if (tmpObj._locationId != null)
						oraCmd.Parameters.AddWithValue("@LOCATIONID", VerifyDbnull(tmpObj._locationId));
					if (tmpObj._partion != null)
						oraCmd.Parameters.AddWithValue("@PARTION", VerifyDbnull(tmpObj._partion));
					if (tmpObj._volType != null)
						oraCmd.Parameters.AddWithValue("@VOLTYPE", VerifyDbnull(tmpObj._volType));
					if (tmpObj._state != null)
						oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
					if (tmpObj._upCount != null)
						oraCmd.Parameters.AddWithValue("@UPCOUNT", VerifyDbnull(tmpObj._upCount));
					if (tmpObj._description != null)
						oraCmd.Parameters.AddWithValue("@DESCRIPTION", VerifyDbnull(tmpObj._description));
					if (tmpObj._operater != null)
						oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
					break;
            }
        }
        /// <summary>
        /// Overrides the base member so that this mapping reports enumDbInstance.DbInstanceWms.
        /// </summary>
        protected override enumDbInstance instance
        {
            get
            {
                return enumDbInstance.DbInstanceWms; 
            }
        }
    }
}
