/*
 * Maps database rows onto WmsStockPandianStockMirror_base and prepares the standard statements for
 * T_WMSSTOCKPANDIANSTOCKMIRROR. CmdPrepare chooses the SQL text from _op_flag and hands off to
 * fillParameters, which adds the parameters that text needs. Both read the same model object held
 * in modelObj. Every command goes to the ICity2012 database through the instance property.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model {
	/// <summary>
	/// 第二层数据模型接口
	/// </summary>
	[Serializable]
	internal class WmsStockPandianStockMirror_base_Imp : BaseModel_Imp
	{
		/// <summary>
		/// A column is copied only when it is present and not DBNull, so a select that returns just
		/// some columns leaves the other fields unchanged.
		/// </summary>
		protected override void datarowToModel(DataRow dr, BaseModel obj)
		{
			if(dr != null)
			{
				WmsStockPandianStockMirror_base tmpObj = (WmsStockPandianStockMirror_base)obj;
				if (dr.Table.Columns.Contains("id") && !(dr["id"] is System.DBNull))
					tmpObj.ID = Convert.ToInt32(dr["id"].ToString());
				if (dr.Table.Columns.Contains("orderNo") && !(dr["orderNo"] is System.DBNull))
					tmpObj._orderNo = dr["orderNo"].ToString();
				if (dr.Table.Columns.Contains("locationId") && !(dr["locationId"] is System.DBNull))
					tmpObj._locationId = dr["locationId"].ToString();
				if (dr.Table.Columns.Contains("plateId") && !(dr["plateId"] is System.DBNull))
					tmpObj._plateId = dr["plateId"].ToString();
				// skuId is an int and avCount a decimal, each parsed from the value's text, while
				// locationId, plateId and goodsId stay strings. Text that does not parse, such as
				// 12.5 for skuId, throws FormatException.
				if (dr.Table.Columns.Contains("skuId") && !(dr["skuId"] is System.DBNull))
					tmpObj._skuId = Convert.ToInt32(dr["skuId"].ToString());
				if (dr.Table.Columns.Contains("skuCode") && !(dr["skuCode"] is System.DBNull))
					tmpObj._skuCode = dr["skuCode"].ToString();
				if (dr.Table.Columns.Contains("goodsId") && !(dr["goodsId"] is System.DBNull))
					tmpObj._goodsId = dr["goodsId"].ToString();
				if (dr.Table.Columns.Contains("batch") && !(dr["batch"] is System.DBNull))
					tmpObj._batch = dr["batch"].ToString();
				// The date columns are kept as the text of the database value, not as date values.
				if (dr.Table.Columns.Contains("productDate") && !(dr["productDate"] is System.DBNull))
					tmpObj._productDate = dr["productDate"].ToString();
				if (dr.Table.Columns.Contains("validDate") && !(dr["validDate"] is System.DBNull))
					tmpObj._validDate = dr["validDate"].ToString();
				if (dr.Table.Columns.Contains("avCount") && !(dr["avCount"] is System.DBNull))
					tmpObj._avCount = Convert.ToDecimal(dr["avCount"].ToString());
				if (dr.Table.Columns.Contains("state") && !(dr["state"] is System.DBNull))
					tmpObj._state = Convert.ToInt32(dr["state"].ToString());
				if (dr.Table.Columns.Contains("result") && !(dr["result"] is System.DBNull))
					tmpObj._result = Convert.ToInt32(dr["result"].ToString());
				if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is System.DBNull))
					tmpObj._operater = Convert.ToInt32(dr["operater"].ToString());
				if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is System.DBNull))
					tmpObj._lastmodified = dr["lastmodified"].ToString();
				if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is System.DBNull))
					tmpObj._createtime = dr["createtime"].ToString();
				// Convert.ToBoolean accepts only True or False text, which a bit column gives;
				// other text throws FormatException.
				if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is System.DBNull))
					tmpObj._dr = Convert.ToBoolean(dr["dr"].ToString());
			}
		}
		

		protected override void CmdPrepare(SqlCommand oraCmd)
		{			
			WmsStockPandianStockMirror_base tmpObj = (WmsStockPandianStockMirror_base)modelObj;
			switch(_op_flag)
			{
				case (int)enumOperators.ADD:
					// ID and the time and DR columns are not in the insert list, so their values
					// come from the table, not the model.
					_strSql ="INSERT INTO dbo. T_WMSSTOCKPANDIANSTOCKMIRROR(ORDERNO,LOCATIONID,PLATEID,SKUID,SKUCODE,GOODSID,BATCH,PRODUCTDATE,VALIDDATE,AVCOUNT,STATE,RESULT,OPERATER) VALUES(@ORDERNO,@LOCATIONID,@PLATEID,@SKUID,@SKUCODE,@GOODSID,@BATCH,@PRODUCTDATE,@VALIDDATE,@AVCOUNT,@STATE,@RESULT,@OPERATER)";
					break;
				case (int)enumOperators.MODIFY:
					// The update rewrites all thirteen model columns at once and stamps
					// LASTMODIFIED with the database clock.
					_strSql ="UPDATE dbo.T_WMSSTOCKPANDIANSTOCKMIRROR SET ORDERNO = @ORDERNO,LOCATIONID = @LOCATIONID,PLATEID = @PLATEID,SKUID = @SKUID,SKUCODE = @SKUCODE,GOODSID = @GOODSID,BATCH = @BATCH,PRODUCTDATE = @PRODUCTDATE,VALIDDATE = @VALIDDATE,AVCOUNT = @AVCOUNT,STATE = @STATE,RESULT = @RESULT,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
					break;
				case (int)enumOperators.DELETE:
					_strSql ="delete from dbo.T_WMSSTOCKPANDIANSTOCKMIRROR  WHERE ID = @ID";
					break;
                case (int)enumOperators.QUERYBYPK:
					_strSql ="SELECT * FROM dbo.T_WMSSTOCKPANDIANSTOCKMIRROR  WHERE ID = @ID";
					break;
				case (int) enumOperators.QUERY:
					_strSql ="SELECT * FROM dbo.T_WMSSTOCKPANDIANSTOCKMIRROR  WHERE DR =1 ";
                    // Through the rownumEnd setter a window end is never 0 or less, so this paged
                    // form runs unless _rownumEnd was assigned directly.
                    if (rownumEnd > 0)
                    {
                        // sortNo follows ID descending, so a window of 1 to 50 returns the 50 rows
                        // with the highest IDs.
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSSTOCKPANDIANSTOCKMIRROR WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";                        
                    }
                    // The count lands in a second result table and covers all DR = 1 rows, not
                    // just the page.
                    _strSql += ";SELECT COUNT(*) FROM T_WMSSTOCKPANDIANSTOCKMIRROR  WHERE DR =1";
					break;
                case (int)enumOperators.QUERYACTIVED:
					_strSql ="SELECT * FROM dbo.T_WMSSTOCKPANDIANSTOCKMIRROR   WHERE DR =1";
					_strSql += ";SELECT COUNT(*) FROM T_WMSSTOCKPANDIANSTOCKMIRROR  WHERE DR =1";
					break;
                case (int)enumOperators.QUERYMAXPK:
					_strSql ="SELECT MAX(ID)  FROM dbo.T_WMSSTOCKPANDIANSTOCKMIRROR   WHERE DR =1";
					break;
                case (int)enumOperators.QUERYCOUNT:
					_strSql ="SELECT COUNT(*) FROM T_WMSSTOCKPANDIANSTOCKMIRROR  WHERE DR =1";
					break;
			}
			oraCmd.CommandText = _strSql;
			fillParameters(oraCmd,tmpObj);			
		}
		
		private void fillParameters(SqlCommand oraCmd ,WmsStockPandianStockMirror_base tmpObj)
		{
			// DELETE and QUERYBYPK need only @ID and return at once. MODIFY adds @ID and falls
			// through to the column parameters, and ADD has no case here and also reaches them.
			switch(_op_flag)
			{
				case (int)enumOperators.DELETE:
				case (int)enumOperators.QUERYBYPK:
					oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
					return;
				case (int)enumOperators.QUERYMAXPK:
					oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
					return;
                case (int)enumOperators.QUERY:
                    if (rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    }
                    return;
                case (int)enumOperators.QUERYBYCOMPANY:
				case (int)enumOperators.QUERYACTIVED:
					return;
				case (int)enumOperators.MODIFY:
					oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
					break;
			}

			// QUERYCOUNT and any flag without a case stop here, so they get no column parameters.
			if(_op_flag != (int)enumOperators.MODIFY && _op_flag != (int)enumOperators.ADD)
				return;
			// Each value passes through VerifyDbnull, which sends an empty string as NULL: a
			// _batch of "" is stored as NULL, while a _skuId of 0 is sent as 0.
			oraCmd.Parameters.AddWithValue("@ORDERNO", VerifyDbnull(tmpObj._orderNo));
			oraCmd.Parameters.AddWithValue("@LOCATIONID", VerifyDbnull(tmpObj._locationId));
			oraCmd.Parameters.AddWithValue("@PLATEID", VerifyDbnull(tmpObj._plateId));
			oraCmd.Parameters.AddWithValue("@SKUID", VerifyDbnull(tmpObj._skuId));
			oraCmd.Parameters.AddWithValue("@SKUCODE", VerifyDbnull(tmpObj._skuCode));
			oraCmd.Parameters.AddWithValue("@GOODSID", VerifyDbnull(tmpObj._goodsId));
			oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch));
			oraCmd.Parameters.AddWithValue("@PRODUCTDATE", VerifyDbnull(tmpObj._productDate));
			oraCmd.Parameters.AddWithValue("@VALIDDATE", VerifyDbnull(tmpObj._validDate));
			oraCmd.Parameters.AddWithValue("@AVCOUNT", VerifyDbnull(tmpObj._avCount));
			oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
			oraCmd.Parameters.AddWithValue("@RESULT", VerifyDbnull(tmpObj._result));
			oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
		}
		protected override enumDbInstance instance
		{
			get { return enumDbInstance.ICity2012; }
		}
	}
}
