/*
 * Maps rows of dbo.T_ERP_PURCH_D to Erp_purch_d_base objects, and builds the SQL text and
 * parameters used to insert, update, delete and query those rows. The base class supplies the
 * model (modelObj), the operation code (_op_flag) and the paging bounds. CmdPrepare picks the
 * statement for _op_flag, then fillParameters binds parameters for the same code, so the two
 * switches must stay in step. datarowToModel copies each loaded column into both a current field
 * and an O-prefixed copy; getChangedFields later compares each pair so an update writes only the
 * columns that changed. Inserts list only non-null fields, and the insert parameters use the same
 * null tests.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// Erp_purch_d表Model实体类Erp_purch_d_base_Imp的Imp派生类
	/// </summary>
	[Serializable]
    internal class Erp_purch_d_base_Imp : BaseModel_Imp
	{
        /// <summary>
        /// Fills obj from one DataRow. A column that is missing from the table, or that holds
        /// DBNull, leaves the matching fields as they were. Numbers are converted by parsing the
        /// value's string form, so a cell whose text is not a valid int or decimal makes Convert
        /// throw a FormatException.
        /// </summary>
        protected override void datarowToModel(DataRow dr, BaseModel obj)
		{
            // A null row is ignored and obj keeps its current values.
            if (dr != null)
            {
                // The cast throws InvalidCastException if the caller passes any other BaseModel
                // type.
                Erp_purch_d_base erp_purch_d_base_tmp = (Erp_purch_d_base)obj;
                // ID has no O-prefixed copy because updates locate the row by ID (WHERE ID = @ID)
                // and never write it.
                if (dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull))
                {
                    // Convert.ToInt32 on the string form works for integer cells. Text such as
                    // "12.0" from a decimal column throws.
                    erp_purch_d_base_tmp.ID = Convert.ToInt32(dr["id"].ToString());
                }
                if (dr.Table.Columns.Contains("pur_order") && !(dr["pur_order"] is DBNull))
                {
                    // Setting both the current and the O-prefixed field marks the freshly loaded
                    // value as unchanged. getChangedFields emits a column only when these two
                    // later differ.
                    erp_purch_d_base_tmp._pur_order = dr["pur_order"].ToString();
                    erp_purch_d_base_tmp._Opur_order = dr["pur_order"].ToString();
                }
                if (dr.Table.Columns.Contains("pur_order_sn") && !(dr["pur_order_sn"] is DBNull))
                {
                    // Int columns are parsed twice from the same string, once for the current
                    // field and once for the baseline, so both start equal.
                    erp_purch_d_base_tmp._pur_order_sn = Convert.ToInt32(dr["pur_order_sn"].ToString());
                    erp_purch_d_base_tmp._Opur_order_sn = Convert.ToInt32(dr["pur_order_sn"].ToString());
                }
                if (dr.Table.Columns.Contains("packingQty") && !(dr["packingQty"] is DBNull))
                {
                    erp_purch_d_base_tmp._packingQty = Convert.ToInt32(dr["packingQty"].ToString());
                    erp_purch_d_base_tmp._OpackingQty = Convert.ToInt32(dr["packingQty"].ToString());
                }
                if (dr.Table.Columns.Contains("goods_id") && !(dr["goods_id"] is DBNull))
                {
                    erp_purch_d_base_tmp._goods_id = dr["goods_id"].ToString();
                    erp_purch_d_base_tmp._Ogoods_id = dr["goods_id"].ToString();
                }
                if (dr.Table.Columns.Contains("batch") && !(dr["batch"] is DBNull))
                {
                    erp_purch_d_base_tmp._batch = dr["batch"].ToString();
                    erp_purch_d_base_tmp._Obatch = dr["batch"].ToString();
                }
                if (dr.Table.Columns.Contains("productDate") && !(dr["productDate"] is DBNull))
                {
                    // Date columns are kept as strings taken from DataRow.ToString(), so their
                    // text follows the current culture's DateTime format, not a fixed format.
                    erp_purch_d_base_tmp._productDate = dr["productDate"].ToString();
                    erp_purch_d_base_tmp._OproductDate = dr["productDate"].ToString();
                }
                if (dr.Table.Columns.Contains("validDate") && !(dr["validDate"] is DBNull))
                {
                    erp_purch_d_base_tmp._validDate = dr["validDate"].ToString();
                    erp_purch_d_base_tmp._OvalidDate = dr["validDate"].ToString();
                }
                if (dr.Table.Columns.Contains("count") && !(dr["count"] is DBNull))
                {
                    // Decimal columns go through Convert.ToDecimal on the string, which also
                    // parses using the current culture's number format.
                    erp_purch_d_base_tmp._count = Convert.ToDecimal(dr["count"].ToString());                    
                    erp_purch_d_base_tmp._Ocount = Convert.ToDecimal(dr["count"].ToString());
                }
                if (dr.Table.Columns.Contains("arriveCount") && !(dr["arriveCount"] is DBNull))
                {
                    erp_purch_d_base_tmp._arriveCount = Convert.ToDecimal(dr["arriveCount"].ToString());                    
                    erp_purch_d_base_tmp._OarriveCount = Convert.ToDecimal(dr["arriveCount"].ToString());
                }
                if (dr.Table.Columns.Contains("receiveCount") && !(dr["receiveCount"] is DBNull))
                {
                    erp_purch_d_base_tmp._receiveCount = Convert.ToDecimal(dr["receiveCount"].ToString());                    
                    erp_purch_d_base_tmp._OreceiveCount = Convert.ToDecimal(dr["receiveCount"].ToString());
                }
                if (dr.Table.Columns.Contains("receiveRemark") && !(dr["receiveRemark"] is DBNull))
                {
                    erp_purch_d_base_tmp._receiveRemark = dr["receiveRemark"].ToString();
                    erp_purch_d_base_tmp._OreceiveRemark = dr["receiveRemark"].ToString();
                }
                if (dr.Table.Columns.Contains("rejectCount") && !(dr["rejectCount"] is DBNull))
                {
                    erp_purch_d_base_tmp._rejectCount = Convert.ToDecimal(dr["rejectCount"].ToString());                    
                    erp_purch_d_base_tmp._OrejectCount = Convert.ToDecimal(dr["rejectCount"].ToString());
                }
                if (dr.Table.Columns.Contains("validCount") && !(dr["validCount"] is DBNull))
                {
                    erp_purch_d_base_tmp._validCount = Convert.ToDecimal(dr["validCount"].ToString());                    
                    erp_purch_d_base_tmp._OvalidCount = Convert.ToDecimal(dr["validCount"].ToString());
                }
                if (dr.Table.Columns.Contains("onShelfCount") && !(dr["onShelfCount"] is DBNull))
                {
                    erp_purch_d_base_tmp._onShelfCount = Convert.ToDecimal(dr["onShelfCount"].ToString());                    
                    erp_purch_d_base_tmp._OonShelfCount = Convert.ToDecimal(dr["onShelfCount"].ToString());
                }
                if (dr.Table.Columns.Contains("storeType") && !(dr["storeType"] is DBNull))
                {
                    erp_purch_d_base_tmp._storeType = Convert.ToInt32(dr["storeType"].ToString());
                    erp_purch_d_base_tmp._OstoreType = Convert.ToInt32(dr["storeType"].ToString());
                }
                if (dr.Table.Columns.Contains("zhitongPartion") && !(dr["zhitongPartion"] is DBNull))
                {
                    erp_purch_d_base_tmp._zhitongPartion = Convert.ToInt32(dr["zhitongPartion"].ToString());
                    erp_purch_d_base_tmp._OzhitongPartion = Convert.ToInt32(dr["zhitongPartion"].ToString());
                }
                if (dr.Table.Columns.Contains("customerId") && !(dr["customerId"] is DBNull))
                {
                    erp_purch_d_base_tmp._customerId = dr["customerId"].ToString();
                    erp_purch_d_base_tmp._OcustomerId = dr["customerId"].ToString();
                }
                if (dr.Table.Columns.Contains("custQty") && !(dr["custQty"] is DBNull))
                {
                    erp_purch_d_base_tmp._custQty = Convert.ToDecimal(dr["custQty"].ToString());                    
                    erp_purch_d_base_tmp._OcustQty = Convert.ToDecimal(dr["custQty"].ToString());
                }
                if (dr.Table.Columns.Contains("custPoNo") && !(dr["custPoNo"] is DBNull))
                {
                    erp_purch_d_base_tmp._custPoNo = dr["custPoNo"].ToString();
                    erp_purch_d_base_tmp._OcustPoNo = dr["custPoNo"].ToString();
                }
                if (dr.Table.Columns.Contains("custNote") && !(dr["custNote"] is DBNull))
                {
                    erp_purch_d_base_tmp._custNote = dr["custNote"].ToString();
                    erp_purch_d_base_tmp._OcustNote = dr["custNote"].ToString();
                }
                if (dr.Table.Columns.Contains("add_date") && !(dr["add_date"] is DBNull))
                {
                    erp_purch_d_base_tmp._add_date = dr["add_date"].ToString();
                    erp_purch_d_base_tmp._Oadd_date = dr["add_date"].ToString();
                }
                if (dr.Table.Columns.Contains("erp_state") && !(dr["erp_state"] is DBNull))
                {
                    erp_purch_d_base_tmp._erp_state = Convert.ToInt32(dr["erp_state"].ToString());
                    erp_purch_d_base_tmp._Oerp_state = Convert.ToInt32(dr["erp_state"].ToString());
                }
                if (dr.Table.Columns.Contains("wms_state") && !(dr["wms_state"] is DBNull))
                {
                    erp_purch_d_base_tmp._wms_state = Convert.ToInt32(dr["wms_state"].ToString());
                    erp_purch_d_base_tmp._Owms_state = Convert.ToInt32(dr["wms_state"].ToString());
                }
                if (dr.Table.Columns.Contains("price") && !(dr["price"] is DBNull))
                {
                    erp_purch_d_base_tmp._price = Convert.ToDecimal(dr["price"].ToString());                    
                    erp_purch_d_base_tmp._Oprice = Convert.ToDecimal(dr["price"].ToString());
                }
                if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull))
                {
                    erp_purch_d_base_tmp._operater = Convert.ToInt32(dr["operater"].ToString());
                    erp_purch_d_base_tmp._Ooperater = Convert.ToInt32(dr["operater"].ToString());
                }
                // dr, createtime and lastmodified have no O-prefixed copy and no parameter
                // anywhere below, so they are read only and never written back through this class.
                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull))
                {
                    // Convert.ToBoolean on a string accepts only "True" or "False" (any case). A
                    // bit column's ToString gives exactly these values.
                    erp_purch_d_base_tmp._dr = Convert.ToBoolean(dr["dr"].ToString());
                }
                if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is DBNull))
                {
                    erp_purch_d_base_tmp._createtime = dr["createtime"].ToString();
                }
                if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull))
                {
                    erp_purch_d_base_tmp._lastmodified = dr["lastmodified"].ToString();
                }
                if (dr.Table.Columns.Contains("ERP_Down") && !(dr["ERP_Down"] is DBNull))
                {
                    // ERP_Down is a flag column and, unlike dr, does have a baseline copy, so it
                    // takes part in change detection.
                    erp_purch_d_base_tmp._ERP_Down = Convert.ToBoolean(dr["ERP_Down"].ToString());                    
                    erp_purch_d_base_tmp._OERP_Down = Convert.ToBoolean(dr["ERP_Down"].ToString());
                }
                if (dr.Table.Columns.Contains("ERP_Down_Date") && !(dr["ERP_Down_Date"] is DBNull))
                {
                    erp_purch_d_base_tmp._ERP_Down_Date = dr["ERP_Down_Date"].ToString();
                    erp_purch_d_base_tmp._OERP_Down_Date = dr["ERP_Down_Date"].ToString();
                }
                if (dr.Table.Columns.Contains("ERP_Down_User") && !(dr["ERP_Down_User"] is DBNull))
                {
                    erp_purch_d_base_tmp._ERP_Down_User = dr["ERP_Down_User"].ToString();
                    erp_purch_d_base_tmp._OERP_Down_User = dr["ERP_Down_User"].ToString();
                }
                if (dr.Table.Columns.Contains("entid") && !(dr["entid"] is DBNull))
                {
                    erp_purch_d_base_tmp._entid = dr["entid"].ToString();
                    erp_purch_d_base_tmp._Oentid = dr["entid"].ToString();
                }
            }
		}
		
        /// <summary>
        /// Sets oraCmd.CommandText from _op_flag and then binds parameters through fillParameters.
        /// Codes: 1 insert, 2 update of changed columns, 10 update of all columns, 3 delete by ID,
        /// 4 select by ID, 5 list rows with DR = 1 (optionally paged), 7 list plus count, 8 maximum
        /// ID, 9 count.
        /// </summary>
        protected override void CmdPrepare(SqlCommand oraCmd)
		{
            // modelObj is held by the base class. It must already hold an Erp_purch_d_base even
            // for list and count codes, because fillParameters reads from it.
            Erp_purch_d_base tmpObj = (Erp_purch_d_base)modelObj;
			// For a code with no case here, _strSql keeps whatever text it already held, and that
			// text becomes the command.
			switch (_op_flag)
			{
				case 1:
					// The column list and the value list come from two separate passes over the
					// same fields in the same order. Column k therefore lines up with parameter k.
					_strSql = "INSERT INTO dbo.T_ERP_PURCH_D({0}) VALUES({1} )";
					// If every insertable field is null, both lists are empty and getFields throws
					// from Substring before any SQL is built.
					_strSql = string.Format(_strSql, getFields(tmpObj), getValues(tmpObj));
					break;
				case 2:
					// {0} receives the whole " set ..." clause, including the SET keyword, from
					// getChangedFields.
					_strSql = "UPDATE dbo.T_ERP_PURCH_D {0} WHERE ID = @ID";
                    // The clause always contains LASTMODIFIED = getdate(), so the UPDATE is valid
                    // even when nothing else changed.
                    _strSql = string.Format(_strSql, getChangedFields(tmpObj));                    
					break;
                case 10:
                    // Writes every column from the model whether it changed or not, so null fields
                    // store NULL. LASTMODIFIED is set from the server clock. DR and CREATETIME are
                    // not in the list and stay as they are.
                    _strSql = "UPDATE dbo.T_ERP_PURCH_D SET PUR_ORDER = @PUR_ORDER,PUR_ORDER_SN = @PUR_ORDER_SN,PACKINGQTY = @PACKINGQTY,GOODS_ID = @GOODS_ID,BATCH = @BATCH,PRODUCTDATE = @PRODUCTDATE,VALIDDATE = @VALIDDATE,COUNT = @COUNT,ARRIVECOUNT = @ARRIVECOUNT,RECEIVECOUNT = @RECEIVECOUNT,RECEIVEREMARK = @RECEIVEREMARK,REJECTCOUNT = @REJECTCOUNT,VALIDCOUNT = @VALIDCOUNT,ONSHELFCOUNT = @ONSHELFCOUNT,STORETYPE = @STORETYPE,ZHITONGPARTION = @ZHITONGPARTION,CUSTOMERID = @CUSTOMERID,CUSTQTY = @CUSTQTY,CUSTPONO = @CUSTPONO,CUSTNOTE = @CUSTNOTE,ADD_DATE = @ADD_DATE,ERP_STATE = @ERP_STATE,WMS_STATE = @WMS_STATE,PRICE = @PRICE,OPERATER = @OPERATER,LASTMODIFIED = getdate(),ERP_DOWN = @ERP_DOWN,ERP_DOWN_DATE = @ERP_DOWN_DATE,ERP_DOWN_USER = @ERP_DOWN_USER,ENTID = @ENTID  WHERE ID = @ID";
                    break;
				case 3:
					// Removes the row from the table, unlike the list queries, which only filter
					// on DR = 1.
					_strSql = "delete from dbo.T_ERP_PURCH_D " + 
" WHERE ID = @ID";					
					break;
				// Returns the single row with this ID, which datarowToModel can then load.
				case 4:
					_strSql = "SELECT * FROM dbo.T_ERP_PURCH_D " + 
" WHERE ID = @ID";					
					break;
                // Without paging this returns every row with DR = 1.
                case 5:
                    _strSql = "SELECT * FROM dbo.T_ERP_PURCH_D " +
                              " WHERE DR =1 ";
                    // When the base class has a positive end bound, rows are numbered by ID
                    // descending, and rows START to END inclusive are returned. Example: START 11
                    // and END 20 give the second page of ten, newest IDs first. The result also
                    // carries an extra sortNo column, which datarowToModel ignores.
                    if (rownumEnd > 0)
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_ERP_PURCH_D WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    break;
                case 7:
                    // Produces two result sets in one batch: the DR = 1 rows, then their count.
                    // The reader must consume them in that order.
                    _strSql = "SELECT * FROM dbo.T_ERP_PURCH_D " +
                              " WHERE DR =1";
                    _strSql = _strSql + ";SELECT COUNT(*) FROM T_ERP_PURCH_D " +
                              " WHERE DR =1";
                    break;
                case 8:
                    // MAX over no matching rows returns a single NULL rather than no row.
                    _strSql = "SELECT MAX(ID) " +
                              " FROM dbo.T_ERP_PURCH_D " +
                              " WHERE DR =1";
                    break;
                case 9:
                    // Counts only rows with DR = 1, the same filter as codes 5 and 7.
                    _strSql = "SELECT COUNT(*) FROM T_ERP_PURCH_D " +
                    " WHERE DR =1";
                    break;				
			}
			// The text is set before parameters are added. fillParameters depends only on _op_flag
			// and the model, so this order is not required by the parameter code itself.
			oraCmd.CommandText = _strSql;
			// Parameters are bound by name, so the parameters added for the chosen code must cover
			// every @ name in the chosen text, or execution fails.
			fillParameters(oraCmd,tmpObj);
		}
		
        /// <summary>
		/// 获取Create sql stmt所需的字段信息
		/// </summary>
		/// <param name="tmpObj">Erp_purch_d_base类型</param>
		/// <returns>返回create string</returns>
        private string getFields(Erp_purch_d_base tmpObj)
		{			
			// Builds the INSERT column list. Each non-null field adds "NAME," and the trailing
			// comma is removed at the end. Example: only _goods_id and _count set gives
			// "GOODS_ID,COUNT".
			string fields = "";			
            // ID, dr, createtime and lastmodified are never listed, so an insert leaves those
            // columns to the table's own defaults.
            fields = fields + ((tmpObj._pur_order == null)?"":"PUR_ORDER,");
            fields = fields + (tmpObj._pur_order_sn == null?"":"PUR_ORDER_SN,");
            fields = fields + (tmpObj._packingQty == null?"":"PACKINGQTY,");
            fields = fields + (tmpObj._goods_id == null?"":"GOODS_ID,");
            fields = fields + (tmpObj._batch == null?"":"BATCH,");
            fields = fields + (tmpObj._productDate == null?"":"PRODUCTDATE,");
            fields = fields + (tmpObj._validDate == null?"":"VALIDDATE,");
            fields = fields + (tmpObj._count == null?"":"COUNT,");
            fields = fields + (tmpObj._arriveCount == null?"":"ARRIVECOUNT,");
            fields = fields + (tmpObj._receiveCount == null?"":"RECEIVECOUNT,");
            fields = fields + (tmpObj._receiveRemark == null?"":"RECEIVEREMARK,");
            fields = fields + (tmpObj._rejectCount == null?"":"REJECTCOUNT,");
            fields = fields + (tmpObj._validCount == null?"":"VALIDCOUNT,");
            fields = fields + (tmpObj._onShelfCount == null?"":"ONSHELFCOUNT,");
            fields = fields + (tmpObj._storeType == null?"":"STORETYPE,");
            fields = fields + (tmpObj._zhitongPartion == null?"":"ZHITONGPARTION,");
            fields = fields + (tmpObj._customerId == null?"":"CUSTOMERID,");
            fields = fields + (tmpObj._custQty == null?"":"CUSTQTY,");
            fields = fields + (tmpObj._custPoNo == null?"":"CUSTPONO,");
            fields = fields + (tmpObj._custNote == null?"":"CUSTNOTE,");
            fields = fields + (tmpObj._add_date == null?"":"ADD_DATE,");
            fields = fields + (tmpObj._erp_state == null?"":"ERP_STATE,");
            fields = fields + (tmpObj._wms_state == null?"":"WMS_STATE,");
            fields = fields + (tmpObj._price == null?"":"PRICE,");
            fields = fields + (tmpObj._operater == null?"":"OPERATER,");
            fields = fields + (tmpObj._ERP_Down == null?"":"ERP_DOWN,");
            fields = fields + (tmpObj._ERP_Down_Date == null?"":"ERP_DOWN_DATE,");
            fields = fields + (tmpObj._ERP_Down_User == null?"":"ERP_DOWN_USER,");
            fields = fields + (tmpObj._entid == null?"":"ENTID,");
			// Requires at least one non-null field. An empty string gives Length - 1 = -1, and
			// Substring throws ArgumentOutOfRangeException.
			return fields.Substring(0,fields.Length-1);
		}
		
		/// <summary>
		/// 获取Create sql stmt所需的字段值
		/// </summary>
		/// <param name="tmpObj">Erp_purch_d_base类型</param>
		/// <returns>返回create values string</returns>
        private string getValues(Erp_purch_d_base tmpObj)
		{			
			// Must test the same fields in the same order as getFields, so the k-th @name fills
			// the k-th column. Example: only _goods_id and _count set gives "@GOODS_ID,@COUNT".
			string values = "";			
            values = values + (tmpObj._pur_order == null ? "" : "@PUR_ORDER,");
            values = values + (tmpObj._pur_order_sn == null ? "" : "@PUR_ORDER_SN,");
            values = values + (tmpObj._packingQty == null ? "" : "@PACKINGQTY,");
            values = values + (tmpObj._goods_id == null ? "" : "@GOODS_ID,");
            values = values + (tmpObj._batch == null ? "" : "@BATCH,");
            values = values + (tmpObj._productDate == null ? "" : "@PRODUCTDATE,");
            values = values + (tmpObj._validDate == null ? "" : "@VALIDDATE,");
            values = values + (tmpObj._count == null ? "" : "@COUNT,");
            values = values + (tmpObj._arriveCount == null ? "" : "@ARRIVECOUNT,");
            values = values + (tmpObj._receiveCount == null ? "" : "@RECEIVECOUNT,");
            values = values + (tmpObj._receiveRemark == null ? "" : "@RECEIVEREMARK,");
            values = values + (tmpObj._rejectCount == null ? "" : "@REJECTCOUNT,");
            values = values + (tmpObj._validCount == null ? "" : "@VALIDCOUNT,");
            values = values + (tmpObj._onShelfCount == null ? "" : "@ONSHELFCOUNT,");
            values = values + (tmpObj._storeType == null ? "" : "@STORETYPE,");
            values = values + (tmpObj._zhitongPartion == null ? "" : "@ZHITONGPARTION,");
            values = values + (tmpObj._customerId == null ? "" : "@CUSTOMERID,");
            values = values + (tmpObj._custQty == null ? "" : "@CUSTQTY,");
            values = values + (tmpObj._custPoNo == null ? "" : "@CUSTPONO,");
            values = values + (tmpObj._custNote == null ? "" : "@CUSTNOTE,");
            values = values + (tmpObj._add_date == null ? "" : "@ADD_DATE,");
            values = values + (tmpObj._erp_state == null ? "" : "@ERP_STATE,");
            values = values + (tmpObj._wms_state == null ? "" : "@WMS_STATE,");
            values = values + (tmpObj._price == null ? "" : "@PRICE,");
            values = values + (tmpObj._operater == null ? "" : "@OPERATER,");
            values = values + (tmpObj._ERP_Down == null ? "" : "@ERP_DOWN,");
            values = values + (tmpObj._ERP_Down_Date == null ? "" : "@ERP_DOWN_DATE,");
            values = values + (tmpObj._ERP_Down_User == null ? "" : "@ERP_DOWN_USER,");
            values = values + (tmpObj._entid == null ? "" : "@ENTID,");
			// Has the same non-empty precondition as getFields, and throws the same way if every
			// field is null.
			return values.Substring(0,values.Length-1);
		}
		
		/// <summary>
		/// 获取Update sql stmt所需变化了的属性字段和对应的值
		/// </summary>
		/// <param name="tmpObj">Erp_purch_d_base类型</param>
		/// <returns>返回update格式 string</returns>
        private string getChangedFields(Erp_purch_d_base tmpObj)
		{
			// Starts the clause with the SET keyword, so the caller's template supplies only
			// "UPDATE table" and "WHERE ID = @ID".
			string fieldvalue = " set ";
			
            // A column is included when its current value differs from the baseline loaded by
            // datarowToModel. For a model never loaded from a row, the baselines keep their
            // initial values, so any field set since then counts as changed.
            if (tmpObj._pur_order != tmpObj._Opur_order)
				fieldvalue = fieldvalue + "PUR_ORDER  = @PUR_ORDER,";
			
			// For value types this != compares values. If these fields are nullable, null against
			// a loaded value also counts as changed.
			if( tmpObj._pur_order_sn != tmpObj._Opur_order_sn)
				fieldvalue = fieldvalue + "PUR_ORDER_SN  = @PUR_ORDER_SN,";
			
			if( tmpObj._packingQty != tmpObj._OpackingQty)
				fieldvalue = fieldvalue + "PACKINGQTY  = @PACKINGQTY,";
			
            if (tmpObj._goods_id != tmpObj._Ogoods_id)
				fieldvalue = fieldvalue + "GOODS_ID  = @GOODS_ID,";
			
            if (tmpObj._batch != tmpObj._Obatch)
				fieldvalue = fieldvalue + "BATCH  = @BATCH,";
			
            if (tmpObj._productDate != tmpObj._OproductDate)
				fieldvalue = fieldvalue + "PRODUCTDATE  = @PRODUCTDATE,";
			
            if (tmpObj._validDate != tmpObj._OvalidDate)
				fieldvalue = fieldvalue + "VALIDDATE  = @VALIDDATE,";
			
			if( tmpObj._count != tmpObj._Ocount)
				fieldvalue = fieldvalue + "COUNT  = @COUNT,";
			
			if( tmpObj._arriveCount != tmpObj._OarriveCount)
				fieldvalue = fieldvalue + "ARRIVECOUNT  = @ARRIVECOUNT,";
			
			if( tmpObj._receiveCount != tmpObj._OreceiveCount)
				fieldvalue = fieldvalue + "RECEIVECOUNT  = @RECEIVECOUNT,";
			
            if (tmpObj._receiveRemark != tmpObj._OreceiveRemark)
				fieldvalue = fieldvalue + "RECEIVEREMARK  = @RECEIVEREMARK,";
			
			if( tmpObj._rejectCount != tmpObj._OrejectCount)
				fieldvalue = fieldvalue + "REJECTCOUNT  = @REJECTCOUNT,";
			
			if( tmpObj._validCount != tmpObj._OvalidCount)
				fieldvalue = fieldvalue + "VALIDCOUNT  = @VALIDCOUNT,";
			
			if( tmpObj._onShelfCount != tmpObj._OonShelfCount)
				fieldvalue = fieldvalue + "ONSHELFCOUNT  = @ONSHELFCOUNT,";
			
			if( tmpObj._storeType != tmpObj._OstoreType)
				fieldvalue = fieldvalue + "STORETYPE  = @STORETYPE,";
			
			if( tmpObj._zhitongPartion != tmpObj._OzhitongPartion)
				fieldvalue = fieldvalue + "ZHITONGPARTION  = @ZHITONGPARTION,";
			
            if (tmpObj._customerId != tmpObj._OcustomerId)
				fieldvalue = fieldvalue + "CUSTOMERID  = @CUSTOMERID,";
			
			if( tmpObj._custQty != tmpObj._OcustQty)
				fieldvalue = fieldvalue + "CUSTQTY  = @CUSTQTY,";
			
            if (tmpObj._custPoNo != tmpObj._OcustPoNo)
				fieldvalue = fieldvalue + "CUSTPONO  = @CUSTPONO,";
			
            if (tmpObj._custNote != tmpObj._OcustNote)
				fieldvalue = fieldvalue + "CUSTNOTE  = @CUSTNOTE,";
			
            if (tmpObj._add_date != tmpObj._Oadd_date)
				fieldvalue = fieldvalue + "ADD_DATE  = @ADD_DATE,";
			
			if( tmpObj._erp_state != tmpObj._Oerp_state)
				fieldvalue = fieldvalue + "ERP_STATE  = @ERP_STATE,";
			
			if( tmpObj._wms_state != tmpObj._Owms_state)
				fieldvalue = fieldvalue + "WMS_STATE  = @WMS_STATE,";
			
			if( tmpObj._price != tmpObj._Oprice)
				fieldvalue = fieldvalue + "PRICE  = @PRICE,";
			
			if( tmpObj._operater != tmpObj._Ooperater)
				fieldvalue = fieldvalue + "OPERATER  = @OPERATER,";
			// LASTMODIFIED is always written and sits between the two groups. Columns before it
			// end with a comma, and columns after it start with one, so the clause never has a
			// stray comma. Example: only _batch and _entid changed gives " set BATCH  =
			// @BATCH,LASTMODIFIED  = getdate(),ENTID  = @ENTID".
			fieldvalue = fieldvalue + "LASTMODIFIED  = getdate()";
			// These later columns must keep their leading comma because they follow the fixed
			// LASTMODIFIED entry.
			if( tmpObj._ERP_Down != tmpObj._OERP_Down)
				fieldvalue = fieldvalue + ",ERP_DOWN  = @ERP_DOWN";
			
            if (tmpObj._ERP_Down_Date != tmpObj._OERP_Down_Date)
				fieldvalue = fieldvalue + ",ERP_DOWN_DATE  = @ERP_DOWN_DATE";
			
            if (tmpObj._ERP_Down_User != tmpObj._OERP_Down_User)
				fieldvalue = fieldvalue + ",ERP_DOWN_USER  = @ERP_DOWN_USER";
			
            if (tmpObj._entid != tmpObj._Oentid)
				fieldvalue = fieldvalue + ",ENTID  = @ENTID";			
			// The baselines are not reset here. After a successful update, calling this again on
			// the same object reports the same columns as changed.
			return fieldvalue;
		}
			
		/// <summary>
		/// 给sql命令parameter赋值，如果值不在范围内则赋值为DBNull
		/// </summary>
		/// <param name="oraCmd">SqlCommand命令</param>
		/// <param name="tmpObj">Erp_purch_d_base类型</param>
		private void fillParameters(SqlCommand oraCmd,Erp_purch_d_base tmpObj)
		{
			// Binds parameters for the same code CmdPrepare used. A code with no case here, such
			// as 9, adds no parameters, which matches SQL that has no @ names.
			switch(_op_flag)
			{
				// Delete and select by ID need only @ID, taken from the model.
				case 3:
				case 4:
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
					break;
				// The MAX(ID) text has no @ID, so this parameter is passed but not referenced by
				// that statement.
				case 8:
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);					
					break;
				case 5:
                    // Uses the same rownumEnd > 0 test as CmdPrepare, so @START and @END are added
                    // exactly when the paged text uses them.
                    if(rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    }				
					break;
				// Code 7 text has no parameters. Code 0 has no matching case in CmdPrepare.
				case 0:		
				case 7:							
					break;
				// Binds every column's parameter, not just the changed ones, so whatever subset
				// getChangedFields put in the SET clause is always bound. VerifyDbnull turns
				// missing values into DBNull, per its summary.
				case 2://Update					
                    // @ID selects the row through WHERE ID = @ID, and the ID value itself is never
                    // updated.
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);					
                    oraCmd.Parameters.AddWithValue("@PUR_ORDER", VerifyDbnull(tmpObj._pur_order));					
                    oraCmd.Parameters.AddWithValue("@PUR_ORDER_SN", VerifyDbnull(tmpObj._pur_order_sn));					
                    oraCmd.Parameters.AddWithValue("@PACKINGQTY", VerifyDbnull(tmpObj._packingQty));					
                    oraCmd.Parameters.AddWithValue("@GOODS_ID", VerifyDbnull(tmpObj._goods_id));					
                    oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch));					
                    oraCmd.Parameters.AddWithValue("@PRODUCTDATE", VerifyDbnull(tmpObj._productDate));					
                    oraCmd.Parameters.AddWithValue("@VALIDDATE", VerifyDbnull(tmpObj._validDate));					
                    oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count));					
                    oraCmd.Parameters.AddWithValue("@ARRIVECOUNT", VerifyDbnull(tmpObj._arriveCount));					
                    oraCmd.Parameters.AddWithValue("@RECEIVECOUNT", VerifyDbnull(tmpObj._receiveCount));					
                    oraCmd.Parameters.AddWithValue("@RECEIVEREMARK", VerifyDbnull(tmpObj._receiveRemark));					
                    oraCmd.Parameters.AddWithValue("@REJECTCOUNT", VerifyDbnull(tmpObj._rejectCount));					
                    oraCmd.Parameters.AddWithValue("@VALIDCOUNT", VerifyDbnull(tmpObj._validCount));					
                    oraCmd.Parameters.AddWithValue("@ONSHELFCOUNT", VerifyDbnull(tmpObj._onShelfCount));					
                    oraCmd.Parameters.AddWithValue("@STORETYPE", VerifyDbnull(tmpObj._storeType));					
                    oraCmd.Parameters.AddWithValue("@ZHITONGPARTION", VerifyDbnull(tmpObj._zhitongPartion));					
                    oraCmd.Parameters.AddWithValue("@CUSTOMERID", VerifyDbnull(tmpObj._customerId));					
                    oraCmd.Parameters.AddWithValue("@CUSTQTY", VerifyDbnull(tmpObj._custQty));					
                    oraCmd.Parameters.AddWithValue("@CUSTPONO", VerifyDbnull(tmpObj._custPoNo));					
                    oraCmd.Parameters.AddWithValue("@CUSTNOTE", VerifyDbnull(tmpObj._custNote));					
                    oraCmd.Parameters.AddWithValue("@ADD_DATE", VerifyDbnull(tmpObj._add_date));					
                    oraCmd.Parameters.AddWithValue("@ERP_STATE", VerifyDbnull(tmpObj._erp_state));					
                    oraCmd.Parameters.AddWithValue("@WMS_STATE", VerifyDbnull(tmpObj._wms_state));					
                    oraCmd.Parameters.AddWithValue("@PRICE", VerifyDbnull(tmpObj._price));					
                    oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));					
                    oraCmd.Parameters.AddWithValue("@ERP_DOWN", VerifyDbnull(tmpObj._ERP_Down));					
                    oraCmd.Parameters.AddWithValue("@ERP_DOWN_DATE", VerifyDbnull(tmpObj._ERP_Down_Date));					
                    oraCmd.Parameters.AddWithValue("@ERP_DOWN_USER", VerifyDbnull(tmpObj._ERP_Down_User));					
                    oraCmd.Parameters.AddWithValue("@ENTID", VerifyDbnull(tmpObj._entid));					
					break;
                // The full-row update references every parameter below, so all of them must be
                // present. LASTMODIFIED needs none because its SQL uses getdate().
                case 10://Update	\ Set LastModify = getdate()
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    oraCmd.Parameters.AddWithValue("@PUR_ORDER", VerifyDbnull(tmpObj._pur_order));
                    oraCmd.Parameters.AddWithValue("@PUR_ORDER_SN", VerifyDbnull(tmpObj._pur_order_sn));
                    oraCmd.Parameters.AddWithValue("@PACKINGQTY", VerifyDbnull(tmpObj._packingQty));
                    oraCmd.Parameters.AddWithValue("@GOODS_ID", VerifyDbnull(tmpObj._goods_id));
                    oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch));
                    oraCmd.Parameters.AddWithValue("@PRODUCTDATE", VerifyDbnull(tmpObj._productDate));
                    oraCmd.Parameters.AddWithValue("@VALIDDATE", VerifyDbnull(tmpObj._validDate));
                    oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count));
                    oraCmd.Parameters.AddWithValue("@ARRIVECOUNT", VerifyDbnull(tmpObj._arriveCount));
                    oraCmd.Parameters.AddWithValue("@RECEIVECOUNT", VerifyDbnull(tmpObj._receiveCount));
                    oraCmd.Parameters.AddWithValue("@RECEIVEREMARK", VerifyDbnull(tmpObj._receiveRemark));
                    oraCmd.Parameters.AddWithValue("@REJECTCOUNT", VerifyDbnull(tmpObj._rejectCount));
                    oraCmd.Parameters.AddWithValue("@VALIDCOUNT", VerifyDbnull(tmpObj._validCount));
                    oraCmd.Parameters.AddWithValue("@ONSHELFCOUNT", VerifyDbnull(tmpObj._onShelfCount));
                    oraCmd.Parameters.AddWithValue("@STORETYPE", VerifyDbnull(tmpObj._storeType));
                    oraCmd.Parameters.AddWithValue("@ZHITONGPARTION", VerifyDbnull(tmpObj._zhitongPartion));
                    oraCmd.Parameters.AddWithValue("@CUSTOMERID", VerifyDbnull(tmpObj._customerId));
                    oraCmd.Parameters.AddWithValue("@CUSTQTY", VerifyDbnull(tmpObj._custQty));
                    oraCmd.Parameters.AddWithValue("@CUSTPONO", VerifyDbnull(tmpObj._custPoNo));
                    oraCmd.Parameters.AddWithValue("@CUSTNOTE", VerifyDbnull(tmpObj._custNote));
                    oraCmd.Parameters.AddWithValue("@ADD_DATE", VerifyDbnull(tmpObj._add_date));
                    oraCmd.Parameters.AddWithValue("@ERP_STATE", VerifyDbnull(tmpObj._erp_state));
                    oraCmd.Parameters.AddWithValue("@WMS_STATE", VerifyDbnull(tmpObj._wms_state));
                    oraCmd.Parameters.AddWithValue("@PRICE", VerifyDbnull(tmpObj._price));
                    oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
                    oraCmd.Parameters.AddWithValue("@ERP_DOWN", VerifyDbnull(tmpObj._ERP_Down));
                    oraCmd.Parameters.AddWithValue("@ERP_DOWN_DATE", VerifyDbnull(tmpObj._ERP_Down_Date));
                    oraCmd.Parameters.AddWithValue("@ERP_DOWN_USER", VerifyDbnull(tmpObj._ERP_Down_User));
                    oraCmd.Parameters.AddWithValue("@ENTID", VerifyDbnull(tmpObj._entid));
                    break;
				// Adds a parameter only for a non-null field, the same test getFields and
				// getValues use. The INSERT text therefore references exactly the parameters added
				// here.
				case 1://Create
					// Because of the null test, VerifyDbnull only sees non-null values on this
					// path. Any DBNull it returns comes from its own range check.
					if(tmpObj._pur_order != null)
						oraCmd.Parameters.AddWithValue("@PUR_ORDER" ,VerifyDbnull(tmpObj._pur_order));
					if(tmpObj._pur_order_sn != null)
						oraCmd.Parameters.AddWithValue("@PUR_ORDER_SN" ,VerifyDbnull(tmpObj._pur_order_sn));
					if(tmpObj._packingQty != null)
						oraCmd.Parameters.AddWithValue("@PACKINGQTY" ,VerifyDbnull(tmpObj._packingQty));
					if(tmpObj._goods_id != null)
						oraCmd.Parameters.AddWithValue("@GOODS_ID" ,VerifyDbnull(tmpObj._goods_id));
					if(tmpObj._batch != null)
						oraCmd.Parameters.AddWithValue("@BATCH" ,VerifyDbnull(tmpObj._batch));
					if(tmpObj._productDate != null)
						oraCmd.Parameters.AddWithValue("@PRODUCTDATE" ,VerifyDbnull(tmpObj._productDate));
					if(tmpObj._validDate != null)
						oraCmd.Parameters.AddWithValue("@VALIDDATE" ,VerifyDbnull(tmpObj._validDate));
					if(tmpObj._count != null)
						oraCmd.Parameters.AddWithValue("@COUNT" ,VerifyDbnull(tmpObj._count));
					if(tmpObj._arriveCount != null)
						oraCmd.Parameters.AddWithValue("@ARRIVECOUNT" ,VerifyDbnull(tmpObj._arriveCount));
					if(tmpObj._receiveCount != null)
						oraCmd.Parameters.AddWithValue("@RECEIVECOUNT" ,VerifyDbnull(tmpObj._receiveCount));
					if(tmpObj._receiveRemark != null)
						oraCmd.Parameters.AddWithValue("@RECEIVEREMARK" ,VerifyDbnull(tmpObj._receiveRemark));
					if(tmpObj._rejectCount != null)
						oraCmd.Parameters.AddWithValue("@REJECTCOUNT" ,VerifyDbnull(tmpObj._rejectCount));
					if(tmpObj._validCount != null)
						oraCmd.Parameters.AddWithValue("@VALIDCOUNT" ,VerifyDbnull(tmpObj._validCount));
					if(tmpObj._onShelfCount != null)
						oraCmd.Parameters.AddWithValue("@ONSHELFCOUNT" ,VerifyDbnull(tmpObj._onShelfCount));
					if(tmpObj._storeType != null)
						oraCmd.Parameters.AddWithValue("@STORETYPE" ,VerifyDbnull(tmpObj._storeType));
					if(tmpObj._zhitongPartion != null)
						oraCmd.Parameters.AddWithValue("@ZHITONGPARTION" ,VerifyDbnull(tmpObj._zhitongPartion));
					if(tmpObj._customerId != null)
						oraCmd.Parameters.AddWithValue("@CUSTOMERID" ,VerifyDbnull(tmpObj._customerId));
					if(tmpObj._custQty != null)
						oraCmd.Parameters.AddWithValue("@CUSTQTY" ,VerifyDbnull(tmpObj._custQty));
					if(tmpObj._custPoNo != null)
						oraCmd.Parameters.AddWithValue("@CUSTPONO" ,VerifyDbnull(tmpObj._custPoNo));
					if(tmpObj._custNote != null)
						oraCmd.Parameters.AddWithValue("@CUSTNOTE" ,VerifyDbnull(tmpObj._custNote));
					if(tmpObj._add_date != null)
						oraCmd.Parameters.AddWithValue("@ADD_DATE" ,VerifyDbnull(tmpObj._add_date));
					if(tmpObj._erp_state != null)
						oraCmd.Parameters.AddWithValue("@ERP_STATE" ,VerifyDbnull(tmpObj._erp_state));
					if(tmpObj._wms_state != null)
						oraCmd.Parameters.AddWithValue("@WMS_STATE" ,VerifyDbnull(tmpObj._wms_state));
					if(tmpObj._price != null)
						oraCmd.Parameters.AddWithValue("@PRICE" ,VerifyDbnull(tmpObj._price));
					if(tmpObj._operater != null)
						oraCmd.Parameters.AddWithValue("@OPERATER" ,VerifyDbnull(tmpObj._operater));
					if(tmpObj._ERP_Down != null)
						oraCmd.Parameters.AddWithValue("@ERP_DOWN" ,VerifyDbnull(tmpObj._ERP_Down));
					if(tmpObj._ERP_Down_Date != null)
						oraCmd.Parameters.AddWithValue("@ERP_DOWN_DATE" ,VerifyDbnull(tmpObj._ERP_Down_Date));
					if(tmpObj._ERP_Down_User != null)
						oraCmd.Parameters.AddWithValue("@ERP_DOWN_USER" ,VerifyDbnull(tmpObj._ERP_Down_User));
					if(tmpObj._entid != null)
						oraCmd.Parameters.AddWithValue("@ENTID" ,VerifyDbnull(tmpObj._entid));					
					break;
			}
		}

		/// <summary>
		/// Reports enumDbInstance.DbWms to the base class as the database instance for this model's
		/// commands.
		/// </summary>
		protected override enumDbInstance instance
		{
			get { return enumDbInstance.DbWms; }
		}
	}
}
