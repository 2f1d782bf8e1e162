/*
 * Maps rows of the T_WMSOUTPICKDETAIL table to and from WmsOutPickDetail_base objects through
 * ADO.NET for SQL Server. datarowToModel copies each present, non-null column of a DataRow into
 * the object's working field and also into a matching _O field that records the loaded value.
 * CmdPrepare reads the inherited _op_flag to pick the SQL text for the inherited modelObj, then
 * fillParameters binds the parameters that text names, so the two switches must stay in step.
 * getFields, getValues and the insert branch of fillParameters must all apply the same null test
 * to each text column. Updates under flag 2 write only the columns whose working value differs
 * from its _O copy, plus LASTMODIFIED.
 */
using System;
using System.Data;
using System.Data.SqlClient;


using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// Data-access companion for WmsOutPickDetail_base: it overrides the base hooks for
    /// row-to-object mapping, command text and database instance, and keeps no state of its own
    /// beyond what it reads from the base (modelObj, _op_flag, _strSql and the row-number bounds).
    /// </summary>
    [Serializable]
    class WmsOutPickDetail_base_Imp : BaseModel_Imp
    {
        /// <summary>
        /// 实现转换函数
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="obj"></param>
        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {

            // A null row leaves obj untouched. A column that is missing from dr.Table, or is
            // DBNull in this row, is skipped, so the matching field keeps whatever value it
            // already had; callers can therefore fill an object from a partial SELECT without
            // wiping other fields.
            if (dr != null)
            {   
                #region 转换实体
                // A direct cast, so passing any other BaseModel type throws InvalidCastException
                // before a field is touched.
                WmsOutPickDetail_base tmpObj = (WmsOutPickDetail_base)obj;
                
                // ID is parsed from its text form and has no _O copy, so it never takes part in
                // change detection; it only feeds the @ID parameter in fillParameters.
                if (dr.Table.Columns.Contains("id") && !(dr["id"] is System.DBNull))
                    tmpObj.ID = Convert.ToInt32(dr["id"].ToString());
                // The chained assignment stores the same loaded value in both the working field
                // and its _O twin; getChangedFields later compares the two, so a freshly loaded
                // object reports no changes until a working field is reassigned.
                if (dr.Table.Columns.Contains("pickOrderNo") && !(dr["pickOrderNo"] is System.DBNull))
                    tmpObj._pickOrderNo = tmpObj._OpickOrderNo = dr["pickOrderNo"].ToString();
                if (dr.Table.Columns.Contains("customerId") && !(dr["customerId"] is System.DBNull))
                    tmpObj._customerId = tmpObj._OcustomerId = dr["customerId"].ToString();
                if (dr.Table.Columns.Contains("customerName") && !(dr["customerName"] is System.DBNull))
                    tmpObj._customerName = tmpObj._OcustomerName = dr["customerName"].ToString();
                if (dr.Table.Columns.Contains("custAddress") && !(dr["custAddress"] is System.DBNull))
                    tmpObj._custAddress = tmpObj._OcustAddress = dr["custAddress"].ToString();
                // Numeric columns go through ToString and then Convert, so a value whose text does
                // not parse as an Int32 (for example a fractional or out-of-range number) throws
                // FormatException or OverflowException here.
                if (dr.Table.Columns.Contains("skuId") && !(dr["skuId"] is System.DBNull))
                    tmpObj._skuId = tmpObj._OskuId = Convert.ToInt32(dr["skuId"].ToString());
                if (dr.Table.Columns.Contains("skuCode") && !(dr["skuCode"] is System.DBNull))
                    tmpObj._skuCode = tmpObj._OskuCode = dr["skuCode"].ToString();
                if (dr.Table.Columns.Contains("goodsId") && !(dr["goodsId"] is System.DBNull))
                    tmpObj._goodsId = tmpObj._OgoodsId = dr["goodsId"].ToString();
                if (dr.Table.Columns.Contains("batch") && !(dr["batch"] is System.DBNull))
                    tmpObj._batch = tmpObj._Obatch = dr["batch"].ToString();
                // Decimal columns round-trip through text; both decimal.ToString and
                // Convert.ToDecimal(string) use the current culture, so the separator written is
                // the one read back.
                if (dr.Table.Columns.Contains("lackCount") && !(dr["lackCount"] is System.DBNull))
                    tmpObj._lackCount = tmpObj._OlackCount = Convert.ToDecimal(dr["lackCount"].ToString());
                if (dr.Table.Columns.Contains("count") && !(dr["count"] is System.DBNull))
                    tmpObj._count = tmpObj._Ocount = Convert.ToDecimal(dr["count"].ToString());
                if (dr.Table.Columns.Contains("locationId") && !(dr["locationId"] is System.DBNull))
                    tmpObj._locationId = tmpObj._OlocationId = dr["locationId"].ToString();
                if (dr.Table.Columns.Contains("bulkCount") && !(dr["bulkCount"] is System.DBNull))
                    tmpObj._bulkCount = tmpObj._ObulkCount = Convert.ToDecimal(dr["bulkCount"].ToString());
                if (dr.Table.Columns.Contains("batch1Count") && !(dr["batch1Count"] is System.DBNull))
                    tmpObj._batch1Count = tmpObj._Obatch1Count = Convert.ToDecimal(dr["batch1Count"].ToString());
                if (dr.Table.Columns.Contains("batch2Count") && !(dr["batch2Count"] is System.DBNull))
                    tmpObj._batch2Count = tmpObj._Obatch2Count = Convert.ToDecimal(dr["batch2Count"].ToString());
                if (dr.Table.Columns.Contains("boxcnt") && !(dr["boxcnt"] is System.DBNull))
                    tmpObj._boxcnt = tmpObj._Oboxcnt = Convert.ToInt32(dr["boxcnt"].ToString());
                if (dr.Table.Columns.Contains("batchPicked") && !(dr["batchPicked"] is System.DBNull))
                    tmpObj._batchPicked = tmpObj._ObatchPicked = Convert.ToDecimal(dr["batchPicked"].ToString());
                if (dr.Table.Columns.Contains("bulkPicked") && !(dr["bulkPicked"] is System.DBNull))
                    tmpObj._bulkPicked = tmpObj._ObulkPicked = Convert.ToDecimal(dr["bulkPicked"].ToString());
                // Date-like columns are held as strings; if the column holds a DateTime, ToString
                // formats it in the current culture, and that same text is later bound back as a
                // string parameter.
                if (dr.Table.Columns.Contains("productDate") && !(dr["productDate"] is System.DBNull))
                    tmpObj._productDate = tmpObj._OproductDate = dr["productDate"].ToString();
                if (dr.Table.Columns.Contains("validDate") && !(dr["validDate"] is System.DBNull))
                    tmpObj._validDate = tmpObj._OvalidDate = dr["validDate"].ToString();
                if (dr.Table.Columns.Contains("state") && !(dr["state"] is System.DBNull))
                    tmpObj._state = tmpObj._Ostate = Convert.ToInt32(dr["state"].ToString());
                if (dr.Table.Columns.Contains("bulkPickState") && !(dr["bulkPickState"] is System.DBNull))
                    tmpObj._bulkPickState = tmpObj._ObulkPickState = Convert.ToInt32(dr["bulkPickState"].ToString());
                if (dr.Table.Columns.Contains("batchPickState") && !(dr["batchPickState"] is System.DBNull))
                    tmpObj._batchPickState = tmpObj._ObatchPickState = Convert.ToInt32(dr["batchPickState"].ToString());
                if (dr.Table.Columns.Contains("whtype") && !(dr["whtype"] is System.DBNull))
                    tmpObj._whtype = tmpObj._Owhtype = Convert.ToInt32(dr["whtype"].ToString());
                if (dr.Table.Columns.Contains("description") && !(dr["description"] is System.DBNull))
                    tmpObj._description = tmpObj._Odescription = dr["description"].ToString();
                if (dr.Table.Columns.Contains("confirmedCount") && !(dr["confirmedCount"] is System.DBNull))
                    tmpObj._confirmedCount = tmpObj._OconfirmedCount = Convert.ToDecimal(dr["confirmedCount"].ToString());
                if (dr.Table.Columns.Contains("checkedBy") && !(dr["checkedBy"] is System.DBNull))
                    tmpObj._checkedBy = tmpObj._OcheckedBy = Convert.ToInt32(dr["checkedBy"].ToString());
                if (dr.Table.Columns.Contains("checkedBy1") && !(dr["checkedBy1"] is System.DBNull))
                    tmpObj._checkedBy1 = tmpObj._OcheckedBy1 = Convert.ToInt32(dr["checkedBy1"].ToString());
                if (dr.Table.Columns.Contains("validReason") && !(dr["validReason"] is System.DBNull))
                    tmpObj._validReason = tmpObj._OvalidReason = Convert.ToInt32(dr["validReason"].ToString());
                if (dr.Table.Columns.Contains("validSolution") && !(dr["validSolution"] is System.DBNull))
                    tmpObj._validSolution = tmpObj._OvalidSolution = Convert.ToInt32(dr["validSolution"].ToString());
                if (dr.Table.Columns.Contains("validRemark") && !(dr["validRemark"] is System.DBNull))
                    tmpObj._validRemark = tmpObj._OvalidRemark = dr["validRemark"].ToString();
                if (dr.Table.Columns.Contains("solutionRemark") && !(dr["solutionRemark"] is System.DBNull))
                    tmpObj._solutionRemark = tmpObj._OsolutionRemark = dr["solutionRemark"].ToString();
                if (dr.Table.Columns.Contains("checkedTime") && !(dr["checkedTime"] is System.DBNull))
                    tmpObj._checkedTime = tmpObj._OcheckedTime = dr["checkedTime"].ToString();
                if (dr.Table.Columns.Contains("price") && !(dr["price"] is System.DBNull))
                    tmpObj._price = tmpObj._Oprice = Convert.ToDecimal(dr["price"].ToString());
                if (dr.Table.Columns.Contains("salesperson") && !(dr["salesperson"] is System.DBNull))
                    tmpObj._salesperson = tmpObj._Osalesperson = dr["salesperson"].ToString();
                if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is System.DBNull))
                    tmpObj._operater = tmpObj._Ooperater = Convert.ToInt32(dr["operater"].ToString());
                // dr is parsed with Convert.ToBoolean on its text: a bit column yields "True" or
                // "False" and parses, while text such as "1" would throw FormatException. The list
                // queries in CmdPrepare keep only rows with DR = 1.
                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is System.DBNull))
                    tmpObj._dr = Convert.ToBoolean(dr["dr"].ToString());
                // createtime and lastmodified, like dr, get no _O copy and are never written by
                // getFields or getChangedFields; LASTMODIFIED is instead stamped by getdate() on
                // updates.
                if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is System.DBNull))
                    tmpObj._createtime = dr["createtime"].ToString();
                if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is System.DBNull))
                    tmpObj._lastmodified = dr["lastmodified"].ToString();
                #endregion
            }
        }

        /// <summary>
        /// 实现commandtext
        /// </summary>
        /// <param name="oraCmd">SqlCommand</param>
        protected override void CmdPrepare(SqlCommand oraCmd)
        {
            // The object to persist comes from the inherited modelObj, not from a parameter, so
            // the caller must set it before the command is prepared.
            WmsOutPickDetail_base tmpObj = (WmsOutPickDetail_base)modelObj;

            #region 执行类型
            // Only flags 1 to 5 and 7 to 10 assign _strSql; for any other value, such as 0,
            // _strSql keeps whatever it held before and that text becomes the command text below.
            switch (_op_flag)
            {
                // Insert: the column list and the placeholder list are both built from the current
                // object, so the statement shape varies with which text fields are null.
                case 1: //新建一条记录
                    {
                        _strSql = "INSERT INTO dbo.T_WMSOUTPICKDETAIL({0}) VALUES({1} )";
                        // Example: with only _pickOrderNo set among the nullable text fields, this
                        // yields "INSERT INTO
                        // dbo.T_WMSOUTPICKDETAIL(PICKORDERNO,SKUID,LACKCOUNT,...,PRICE,OPERATER)
                        // VALUES(@PICKORDERNO,@SKUID,@LACKCOUNT,...,@PRICE,@OPERATER )". ID is not
                        // listed, so its value comes from the database side.
                        _strSql = string.Format(_strSql,getFields(tmpObj),getValues(tmpObj));
                        break;
                    }
                // Partial update: the SET clause lists only changed columns, taken from the
                // difference between working and _O fields.
                case 2: //修改一条记录
                    {
                        _strSql = "UPDATE dbo.T_WMSOUTPICKDETAIL {0} WHERE ID = @ID";
                        // getChangedFields already begins with " set " and always ends with the
                        // LASTMODIFIED assignment, so the formatted text is always a complete
                        // UPDATE even when nothing else changed.
                        _strSql = string.Format(_strSql,getChangedFields(tmpObj));
                        break;
                    }
                case 3: //删除一条记录
                    {
                        // Physical delete by primary key; unlike the list queries it does not look
                        // at DR.
                        _strSql = "delete from dbo.T_WMSOUTPICKDETAIL  WHERE ID = @ID";
                        break;
                    }
                case 4: //根据主键查询
                    {
                        // Fetch by primary key; no DR filter, so a row with DR other than 1 is
                        // still returned.
                        _strSql = "SELECT * FROM dbo.T_WMSOUTPICKDETAIL  WHERE ID = @ID";
                        break;
                    }
                case 5: //查询全部(带分页)
                    {
                        // Unpaged form, used when rownumEnd is zero or negative: every row with DR
                        // = 1, in no guaranteed order.
                        _strSql = "SELECT * FROM dbo.T_WMSOUTPICKDETAIL  WHERE DR =1 ";
                        // Paged form numbers the DR = 1 rows by descending ID and keeps sortNo
                        // from @START to @END inclusive. Example: start 11, end 20 returns the
                        // 11th to 20th highest IDs, at most ten rows.
                        if (rownumEnd > 0)
                            _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSOUTPICKDETAIL WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                        break;
                    }
                case 7: //查询全部，返回表和记录总数
                    {
                        
						// Flag 7 sends two statements in one batch, so the reader receives two
						// result sets: the DR = 1 rows first, then their count.
						_strSql = "SELECT * FROM dbo.T_WMSOUTPICKDETAIL   WHERE DR =1";
						_strSql += ";SELECT COUNT(*) FROM T_WMSOUTPICKDETAIL  WHERE DR =1";


                        break;
                    }
                case 8: //查询最大ID
                    {
                        
						// MAX over DR = 1 rows only; when no such row exists SQL Server returns a
						// single NULL value.
						_strSql = "SELECT MAX(ID)  FROM dbo.T_WMSOUTPICKDETAIL   WHERE DR =1";
	
                        break;
                    }
                case 9: //查询记录总数
                    {
                        
						// Same count as the second statement of flag 7, without the rows.
						_strSql = "SELECT COUNT(*) FROM T_WMSOUTPICKDETAIL  WHERE DR =1";
	
                        break;
                    }
                // Full update: every data column is assigned from a parameter whatever its _O
                // value, so unchanged columns are rewritten with their current values too.
                case 10:{   //根据主健修改一条记录
                        // Each @name here must have a matching parameter added in the flag 10
                        // branch of fillParameters; LASTMODIFIED is set by the server clock, not
                        // by a parameter.
                        _strSql = "UPDATE dbo.T_WMSOUTPICKDETAIL SET PICKORDERNO = @PICKORDERNO,CUSTOMERID = @CUSTOMERID,CUSTOMERNAME = @CUSTOMERNAME,CUSTADDRESS = @CUSTADDRESS,SKUID = @SKUID,SKUCODE = @SKUCODE,GOODSID = @GOODSID,BATCH = @BATCH,LACKCOUNT = @LACKCOUNT,COUNT = @COUNT,LOCATIONID = @LOCATIONID,BULKCOUNT = @BULKCOUNT,BATCH1COUNT = @BATCH1COUNT,BATCH2COUNT = @BATCH2COUNT,BOXCNT = @BOXCNT,BATCHPICKED = @BATCHPICKED,BULKPICKED = @BULKPICKED,PRODUCTDATE = @PRODUCTDATE,VALIDDATE = @VALIDDATE,STATE = @STATE,BULKPICKSTATE = @BULKPICKSTATE,BATCHPICKSTATE = @BATCHPICKSTATE,WHTYPE = @WHTYPE,DESCRIPTION = @DESCRIPTION,CONFIRMEDCOUNT = @CONFIRMEDCOUNT,CHECKEDBY = @CHECKEDBY,CHECKEDBY1 = @CHECKEDBY1,VALIDREASON = @VALIDREASON,VALIDSOLUTION = @VALIDSOLUTION,VALIDREMARK = @VALIDREMARK,SOLUTIONREMARK = @SOLUTIONREMARK,CHECKEDTIME = @CHECKEDTIME,PRICE = @PRICE,SALESPERSON = @SALESPERSON,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                        break;
                    }
            }
            #endregion "执行类型"

            // The command text is set before parameters are added; both depend on the same
            // _op_flag value, which must not change between the two steps.
            oraCmd.CommandText = _strSql;            
            fillParameters(oraCmd, tmpObj);
        }

        #region 功能函数
        /// <summary>
        /// 获取字段名称
        /// </summary>
        /// <returns></returns>
        private string getFields(WmsOutPickDetail_base tmpObj)
        {
            // The order of columns appended here must match the order of placeholders in
            // getValues, since INSERT pairs them by position.
            string tmpValue = "";
			// Nullable text columns are listed only when their field is not null; an empty string
			// is not null and is still listed. A column left out takes its database default.
			tmpValue += tmpObj._pickOrderNo == null ? "" : "PICKORDERNO,";
			tmpValue += tmpObj._customerId == null ? "" : "CUSTOMERID,";
			tmpValue += tmpObj._customerName == null ? "" : "CUSTOMERNAME,";
			tmpValue += tmpObj._custAddress == null ? "" : "CUSTADDRESS,";
			 // Value-type columns (int, decimal) cannot be null, so they are always listed, and
			 // fillParameters always binds them.
			 tmpValue += "SKUID,";
			tmpValue += tmpObj._skuCode == null ? "" : "SKUCODE,";
			tmpValue += tmpObj._goodsId == null ? "" : "GOODSID,";
			tmpValue += tmpObj._batch == null ? "" : "BATCH,";
			 tmpValue += "LACKCOUNT,";
			 tmpValue += "COUNT,";
			tmpValue += tmpObj._locationId == null ? "" : "LOCATIONID,";
			 tmpValue += "BULKCOUNT,";
			 tmpValue += "BATCH1COUNT,";
			 tmpValue += "BATCH2COUNT,";
			 tmpValue += "BOXCNT,";
			 tmpValue += "BATCHPICKED,";
			 tmpValue += "BULKPICKED,";
			tmpValue += tmpObj._productDate == null ? "" : "PRODUCTDATE,";
			tmpValue += tmpObj._validDate == null ? "" : "VALIDDATE,";
			 tmpValue += "STATE,";
			 tmpValue += "BULKPICKSTATE,";
			 tmpValue += "BATCHPICKSTATE,";
			 tmpValue += "WHTYPE,";
			tmpValue += tmpObj._description == null ? "" : "DESCRIPTION,";
			 tmpValue += "CONFIRMEDCOUNT,";
			 tmpValue += "CHECKEDBY,";
			 tmpValue += "CHECKEDBY1,";
			 tmpValue += "VALIDREASON,";
			 tmpValue += "VALIDSOLUTION,";
			tmpValue += tmpObj._validRemark == null ? "" : "VALIDREMARK,";
			tmpValue += tmpObj._solutionRemark == null ? "" : "SOLUTIONREMARK,";
			tmpValue += tmpObj._checkedTime == null ? "" : "CHECKEDTIME,";
			 tmpValue += "PRICE,";
			tmpValue += tmpObj._salesperson == null ? "" : "SALESPERSON,";
			 tmpValue += "OPERATER,";

            // Drops the trailing comma. SKUID and the other value-type columns are always
            // appended, so tmpValue is never empty and the Substring length is never negative.
            return tmpValue.Substring(0, tmpValue.Length - 1);
        }
        /// <summary>
        /// 取值字符串
        /// </summary>
        /// <returns></returns>
        private string getValues(WmsOutPickDetail_base tmpObj)
        {
            // Mirrors getFields line for line with "@" placeholders; adding, removing or
            // reordering a column in one of the two methods without the other breaks the INSERT.
            string tmpValue = "";
			// Same null test as getFields and the insert branch of fillParameters, so a
			// placeholder exists exactly when its parameter is bound.
			tmpValue += tmpObj._pickOrderNo == null ? "" : "@PICKORDERNO,";
			tmpValue += tmpObj._customerId == null ? "" : "@CUSTOMERID,";
			tmpValue += tmpObj._customerName == null ? "" : "@CUSTOMERNAME,";
			tmpValue += tmpObj._custAddress == null ? "" : "@CUSTADDRESS,";
			 tmpValue += "@SKUID,";
			tmpValue += tmpObj._skuCode == null ? "" : "@SKUCODE,";
			tmpValue += tmpObj._goodsId == null ? "" : "@GOODSID,";
			tmpValue += tmpObj._batch == null ? "" : "@BATCH,";
			 tmpValue += "@LACKCOUNT,";
			 tmpValue += "@COUNT,";
			tmpValue += tmpObj._locationId == null ? "" : "@LOCATIONID,";
			 tmpValue += "@BULKCOUNT,";
			 tmpValue += "@BATCH1COUNT,";
			 tmpValue += "@BATCH2COUNT,";
			 tmpValue += "@BOXCNT,";
			 tmpValue += "@BATCHPICKED,";
			 tmpValue += "@BULKPICKED,";
			tmpValue += tmpObj._productDate == null ? "" : "@PRODUCTDATE,";
			tmpValue += tmpObj._validDate == null ? "" : "@VALIDDATE,";
			 tmpValue += "@STATE,";
			 tmpValue += "@BULKPICKSTATE,";
			 tmpValue += "@BATCHPICKSTATE,";
			 tmpValue += "@WHTYPE,";
			tmpValue += tmpObj._description == null ? "" : "@DESCRIPTION,";
			 tmpValue += "@CONFIRMEDCOUNT,";
			 tmpValue += "@CHECKEDBY,";
			 tmpValue += "@CHECKEDBY1,";
			 tmpValue += "@VALIDREASON,";
			 tmpValue += "@VALIDSOLUTION,";
			tmpValue += tmpObj._validRemark == null ? "" : "@VALIDREMARK,";
			tmpValue += tmpObj._solutionRemark == null ? "" : "@SOLUTIONREMARK,";
			tmpValue += tmpObj._checkedTime == null ? "" : "@CHECKEDTIME,";
			 tmpValue += "@PRICE,";
			tmpValue += tmpObj._salesperson == null ? "" : "@SALESPERSON,";
			 tmpValue += "@OPERATER,";

            // Same trailing-comma trim as getFields; the result is never empty for the same
            // reason.
            return tmpValue.Substring(0, tmpValue.Length - 1);
        }
        /// <summary>
        /// 获取改变值
        /// </summary>
        /// <returns></returns>
        private string getChangedFields(WmsOutPickDetail_base tmpObj)
        {
            // The leading " set " lets CmdPrepare drop this text straight into its "UPDATE ... {0}
            // WHERE" template.
            string tmpValue = " set ";
			// String != compares by value, so reassigning an equal string is not a change. Null
			// against a non-null value counts as a change, and the column is then set from the
			// parameter built from the null field.
			if (tmpObj._pickOrderNo != tmpObj._OpickOrderNo) tmpValue += "PICKORDERNO  = @PICKORDERNO,"; 
 			if (tmpObj._customerId != tmpObj._OcustomerId) tmpValue += "CUSTOMERID  = @CUSTOMERID,"; 
 			if (tmpObj._customerName != tmpObj._OcustomerName) tmpValue += "CUSTOMERNAME  = @CUSTOMERNAME,"; 
 			if (tmpObj._custAddress != tmpObj._OcustAddress) tmpValue += "CUSTADDRESS  = @CUSTADDRESS,"; 
 			// Int and decimal fields compare by numeric value. Example: loaded _count 5 set to 3
 			// adds "COUNT  = @COUNT,"; if that is the only change the result is " set COUNT  =
 			// @COUNT,LASTMODIFIED  = getdate()".
 			if (tmpObj._skuId != tmpObj._OskuId) tmpValue += "SKUID  = @SKUID,"; 
 			if (tmpObj._skuCode != tmpObj._OskuCode) tmpValue += "SKUCODE  = @SKUCODE,"; 
 			if (tmpObj._goodsId != tmpObj._OgoodsId) tmpValue += "GOODSID  = @GOODSID,"; 
 			if (tmpObj._batch != tmpObj._Obatch) tmpValue += "BATCH  = @BATCH,"; 
 			if (tmpObj._lackCount != tmpObj._OlackCount) tmpValue += "LACKCOUNT  = @LACKCOUNT,"; 
 			if (tmpObj._count != tmpObj._Ocount) tmpValue += "COUNT  = @COUNT,"; 
 			if (tmpObj._locationId != tmpObj._OlocationId) tmpValue += "LOCATIONID  = @LOCATIONID,"; 
 			if (tmpObj._bulkCount != tmpObj._ObulkCount) tmpValue += "BULKCOUNT  = @BULKCOUNT,"; 
 			if (tmpObj._batch1Count != tmpObj._Obatch1Count) tmpValue += "BATCH1COUNT  = @BATCH1COUNT,"; 
 			if (tmpObj._batch2Count != tmpObj._Obatch2Count) tmpValue += "BATCH2COUNT  = @BATCH2COUNT,"; 
 			if (tmpObj._boxcnt != tmpObj._Oboxcnt) tmpValue += "BOXCNT  = @BOXCNT,"; 
 			if (tmpObj._batchPicked != tmpObj._ObatchPicked) tmpValue += "BATCHPICKED  = @BATCHPICKED,"; 
 			if (tmpObj._bulkPicked != tmpObj._ObulkPicked) tmpValue += "BULKPICKED  = @BULKPICKED,"; 
 			// Date columns are compared as text, so the same instant held in a different string
 			// format counts as a change.
 			if (tmpObj._productDate != tmpObj._OproductDate) tmpValue += "PRODUCTDATE  = @PRODUCTDATE,"; 
 			if (tmpObj._validDate != tmpObj._OvalidDate) tmpValue += "VALIDDATE  = @VALIDDATE,"; 
 			if (tmpObj._state != tmpObj._Ostate) tmpValue += "STATE  = @STATE,"; 
 			if (tmpObj._bulkPickState != tmpObj._ObulkPickState) tmpValue += "BULKPICKSTATE  = @BULKPICKSTATE,"; 
 			if (tmpObj._batchPickState != tmpObj._ObatchPickState) tmpValue += "BATCHPICKSTATE  = @BATCHPICKSTATE,"; 
 			if (tmpObj._whtype != tmpObj._Owhtype) tmpValue += "WHTYPE  = @WHTYPE,"; 
 			if (tmpObj._description != tmpObj._Odescription) tmpValue += "DESCRIPTION  = @DESCRIPTION,"; 
 			if (tmpObj._confirmedCount != tmpObj._OconfirmedCount) tmpValue += "CONFIRMEDCOUNT  = @CONFIRMEDCOUNT,"; 
 			if (tmpObj._checkedBy != tmpObj._OcheckedBy) tmpValue += "CHECKEDBY  = @CHECKEDBY,"; 
 			if (tmpObj._checkedBy1 != tmpObj._OcheckedBy1) tmpValue += "CHECKEDBY1  = @CHECKEDBY1,"; 
 			if (tmpObj._validReason != tmpObj._OvalidReason) tmpValue += "VALIDREASON  = @VALIDREASON,"; 
 			if (tmpObj._validSolution != tmpObj._OvalidSolution) tmpValue += "VALIDSOLUTION  = @VALIDSOLUTION,"; 
 			if (tmpObj._validRemark != tmpObj._OvalidRemark) tmpValue += "VALIDREMARK  = @VALIDREMARK,"; 
 			if (tmpObj._solutionRemark != tmpObj._OsolutionRemark) tmpValue += "SOLUTIONREMARK  = @SOLUTIONREMARK,"; 
 			if (tmpObj._checkedTime != tmpObj._OcheckedTime) tmpValue += "CHECKEDTIME  = @CHECKEDTIME,"; 
 			if (tmpObj._price != tmpObj._Oprice) tmpValue += "PRICE  = @PRICE,"; 
 			if (tmpObj._salesperson != tmpObj._Osalesperson) tmpValue += "SALESPERSON  = @SALESPERSON,"; 
 			if (tmpObj._operater != tmpObj._Ooperater) tmpValue += "OPERATER  = @OPERATER,"; 

            // Appended unconditionally and without a comma, so every flag 2 update stamps
            // LASTMODIFIED and the list never ends in a dangling comma.
            tmpValue += "LASTMODIFIED  = getdate()";
            // The _O fields are not updated here; a second update on the same object compares
            // against the values originally loaded by datarowToModel.
            return tmpValue;
        }

        /// <summary>
        /// 填充参数
        /// </summary>
        /// <param name="oraCmd"></param>
        private void fillParameters(SqlCommand oraCmd, WmsOutPickDetail_base tmpObj)
        {
            #region 执行类型
            // Each branch binds the parameters named by the SQL text that CmdPrepare picked for
            // the same flag; flag 10 and flag 2 share the full set.
            switch (_op_flag)
            {
                case 3: //删除一条记录
                case 4: //根据主键查询
                    {
                        // Delete and fetch both bind only @ID, taken from the ID property that
                        // datarowToModel filled.
                        oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                        break;
                    }                
                case 8: //查询最大ID
                    {
                        oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                        break;
                    }
                case 5: //查询全部(带分页)
                    {
                        // Uses the same rownumEnd > 0 test as CmdPrepare, so @START and @END are
                        // bound exactly when the paged text containing them was chosen.
                        if (rownumEnd > 0)//如果分页
                        {
                            // Bound from the _rownumStart and _rownumEnd fields, while the test
                            // reads rownumEnd; both ends are inclusive in the BETWEEN.
                            oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                            oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                        }
                        break;
                    }
                // These flags produce text without placeholders, so nothing is bound.
                case 0: //不执行操作
                case 7: //查询全部，返回表和记录总数
                case 9://查询记录总数
				{
					//无参数
					break;
				}
                // Every column is bound even though getChangedFields may name only some of them in
                // the SET clause; only the named parameters affect the statement.
                case 2: //修改一条记录
                {
					// @ID drives the WHERE clause; it comes from ID, which is not part of change
					// detection.
					oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
					oraCmd.Parameters.AddWithValue("@PICKORDERNO", VerifyDbnull(tmpObj._pickOrderNo));
					oraCmd.Parameters.AddWithValue("@CUSTOMERID", VerifyDbnull(tmpObj._customerId));
					oraCmd.Parameters.AddWithValue("@CUSTOMERNAME", VerifyDbnull(tmpObj._customerName));
					oraCmd.Parameters.AddWithValue("@CUSTADDRESS", VerifyDbnull(tmpObj._custAddress));
					oraCmd.Parameters.AddWithValue("@SKUID", VerifyDbnull(tmpObj._skuId));
					oraCmd.Parameters.AddWithValue("@SKUCODE", VerifyDbnull(tmpObj._skuCode));
					oraCmd.Parameters.AddWithValue("@GOODSID", VerifyDbnull(tmpObj._goodsId));
					oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch));
					oraCmd.Parameters.AddWithValue("@LACKCOUNT", VerifyDbnull(tmpObj._lackCount));
					oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count));
					oraCmd.Parameters.AddWithValue("@LOCATIONID", VerifyDbnull(tmpObj._locationId));
					oraCmd.Parameters.AddWithValue("@BULKCOUNT", VerifyDbnull(tmpObj._bulkCount));
					oraCmd.Parameters.AddWithValue("@BATCH1COUNT", VerifyDbnull(tmpObj._batch1Count));
					oraCmd.Parameters.AddWithValue("@BATCH2COUNT", VerifyDbnull(tmpObj._batch2Count));
					oraCmd.Parameters.AddWithValue("@BOXCNT", VerifyDbnull(tmpObj._boxcnt));
					oraCmd.Parameters.AddWithValue("@BATCHPICKED", VerifyDbnull(tmpObj._batchPicked));
					oraCmd.Parameters.AddWithValue("@BULKPICKED", VerifyDbnull(tmpObj._bulkPicked));
					oraCmd.Parameters.AddWithValue("@PRODUCTDATE", VerifyDbnull(tmpObj._productDate));
					oraCmd.Parameters.AddWithValue("@VALIDDATE", VerifyDbnull(tmpObj._validDate));
					oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
					oraCmd.Parameters.AddWithValue("@BULKPICKSTATE", VerifyDbnull(tmpObj._bulkPickState));
					oraCmd.Parameters.AddWithValue("@BATCHPICKSTATE", VerifyDbnull(tmpObj._batchPickState));
					oraCmd.Parameters.AddWithValue("@WHTYPE", VerifyDbnull(tmpObj._whtype));
					oraCmd.Parameters.AddWithValue("@DESCRIPTION", VerifyDbnull(tmpObj._description));
					oraCmd.Parameters.AddWithValue("@CONFIRMEDCOUNT", VerifyDbnull(tmpObj._confirmedCount));
					oraCmd.Parameters.AddWithValue("@CHECKEDBY", VerifyDbnull(tmpObj._checkedBy));
					oraCmd.Parameters.AddWithValue("@CHECKEDBY1", VerifyDbnull(tmpObj._checkedBy1));
					oraCmd.Parameters.AddWithValue("@VALIDREASON", VerifyDbnull(tmpObj._validReason));
					oraCmd.Parameters.AddWithValue("@VALIDSOLUTION", VerifyDbnull(tmpObj._validSolution));
					oraCmd.Parameters.AddWithValue("@VALIDREMARK", VerifyDbnull(tmpObj._validRemark));
					oraCmd.Parameters.AddWithValue("@SOLUTIONREMARK", VerifyDbnull(tmpObj._solutionRemark));
					oraCmd.Parameters.AddWithValue("@CHECKEDTIME", VerifyDbnull(tmpObj._checkedTime));
					oraCmd.Parameters.AddWithValue("@PRICE", VerifyDbnull(tmpObj._price));
					oraCmd.Parameters.AddWithValue("@SALESPERSON", VerifyDbnull(tmpObj._salesperson));
					oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));

                    break;
                }
                case 10:
                {//根据主健修改一条记录
					// Binds the full parameter set that the flag 10 UPDATE text names, including
					// @ID for its WHERE clause.
					oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
					oraCmd.Parameters.AddWithValue("@PICKORDERNO", VerifyDbnull(tmpObj._pickOrderNo));
					oraCmd.Parameters.AddWithValue("@CUSTOMERID", VerifyDbnull(tmpObj._customerId));
					oraCmd.Parameters.AddWithValue("@CUSTOMERNAME", VerifyDbnull(tmpObj._customerName));
					oraCmd.Parameters.AddWithValue("@CUSTADDRESS", VerifyDbnull(tmpObj._custAddress));
					oraCmd.Parameters.AddWithValue("@SKUID", VerifyDbnull(tmpObj._skuId));
					oraCmd.Parameters.AddWithValue("@SKUCODE", VerifyDbnull(tmpObj._skuCode));
					oraCmd.Parameters.AddWithValue("@GOODSID", VerifyDbnull(tmpObj._goodsId));
					oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch));
					oraCmd.Parameters.AddWithValue("@LACKCOUNT", VerifyDbnull(tmpObj._lackCount));
					oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count));
					oraCmd.Parameters.AddWithValue("@LOCATIONID", VerifyDbnull(tmpObj._locationId));
					oraCmd.Parameters.AddWithValue("@BULKCOUNT", VerifyDbnull(tmpObj._bulkCount));
					oraCmd.Parameters.AddWithValue("@BATCH1COUNT", VerifyDbnull(tmpObj._batch1Count));
					oraCmd.Parameters.AddWithValue("@BATCH2COUNT", VerifyDbnull(tmpObj._batch2Count));
					oraCmd.Parameters.AddWithValue("@BOXCNT", VerifyDbnull(tmpObj._boxcnt));
					oraCmd.Parameters.AddWithValue("@BATCHPICKED", VerifyDbnull(tmpObj._batchPicked));
					oraCmd.Parameters.AddWithValue("@BULKPICKED", VerifyDbnull(tmpObj._bulkPicked));
					oraCmd.Parameters.AddWithValue("@PRODUCTDATE", VerifyDbnull(tmpObj._productDate));
					oraCmd.Parameters.AddWithValue("@VALIDDATE", VerifyDbnull(tmpObj._validDate));
					oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
					oraCmd.Parameters.AddWithValue("@BULKPICKSTATE", VerifyDbnull(tmpObj._bulkPickState));
					oraCmd.Parameters.AddWithValue("@BATCHPICKSTATE", VerifyDbnull(tmpObj._batchPickState));
					oraCmd.Parameters.AddWithValue("@WHTYPE", VerifyDbnull(tmpObj._whtype));
					oraCmd.Parameters.AddWithValue("@DESCRIPTION", VerifyDbnull(tmpObj._description));
					oraCmd.Parameters.AddWithValue("@CONFIRMEDCOUNT", VerifyDbnull(tmpObj._confirmedCount));
					oraCmd.Parameters.AddWithValue("@CHECKEDBY", VerifyDbnull(tmpObj._checkedBy));
					oraCmd.Parameters.AddWithValue("@CHECKEDBY1", VerifyDbnull(tmpObj._checkedBy1));
					oraCmd.Parameters.AddWithValue("@VALIDREASON", VerifyDbnull(tmpObj._validReason));
					oraCmd.Parameters.AddWithValue("@VALIDSOLUTION", VerifyDbnull(tmpObj._validSolution));
					oraCmd.Parameters.AddWithValue("@VALIDREMARK", VerifyDbnull(tmpObj._validRemark));
					oraCmd.Parameters.AddWithValue("@SOLUTIONREMARK", VerifyDbnull(tmpObj._solutionRemark));
					oraCmd.Parameters.AddWithValue("@CHECKEDTIME", VerifyDbnull(tmpObj._checkedTime));
					oraCmd.Parameters.AddWithValue("@PRICE", VerifyDbnull(tmpObj._price));
					oraCmd.Parameters.AddWithValue("@SALESPERSON", VerifyDbnull(tmpObj._salesperson));
					oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
                    break;
                }
                // Insert binds parameters under the same null tests used by getFields and
                // getValues, so each placeholder in the VALUES list has exactly one parameter.
                case 1:
                {//增加一条记录
					// Text fields are bound only when non-null, which matches their omission from
					// the column list when null.
					if (tmpObj._pickOrderNo != null) oraCmd.Parameters.AddWithValue("@PICKORDERNO", VerifyDbnull(tmpObj._pickOrderNo));
					if (tmpObj._customerId != null) oraCmd.Parameters.AddWithValue("@CUSTOMERID", VerifyDbnull(tmpObj._customerId));
					if (tmpObj._customerName != null) oraCmd.Parameters.AddWithValue("@CUSTOMERNAME", VerifyDbnull(tmpObj._customerName));
					if (tmpObj._custAddress != null) oraCmd.Parameters.AddWithValue("@CUSTADDRESS", VerifyDbnull(tmpObj._custAddress));
					// The condition 1!=0 is always true, so value-type parameters are always
					// bound, matching their unconditional entries in getFields and getValues.
					if (1!=0)
					oraCmd.Parameters.AddWithValue("@SKUID", VerifyDbnull(tmpObj._skuId));
					if (tmpObj._skuCode != null) oraCmd.Parameters.AddWithValue("@SKUCODE", VerifyDbnull(tmpObj._skuCode));
					if (tmpObj._goodsId != null) oraCmd.Parameters.AddWithValue("@GOODSID", VerifyDbnull(tmpObj._goodsId));
					if (tmpObj._batch != null) oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch));
					if (1!=0)
					oraCmd.Parameters.AddWithValue("@LACKCOUNT", VerifyDbnull(tmpObj._lackCount));
					if (1!=0)
					oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count));
					if (tmpObj._locationId != null) oraCmd.Parameters.AddWithValue("@LOCATIONID", VerifyDbnull(tmpObj._locationId));
					if (1!=0)
					oraCmd.Parameters.AddWithValue("@BULKCOUNT", VerifyDbnull(tmpObj._bulkCount));
					if (1!=0)
					oraCmd.Parameters.AddWithValue("@BATCH1COUNT", VerifyDbnull(tmpObj._batch1Count));
					if (1!=0)
					oraCmd.Parameters.AddWithValue("@BATCH2COUNT", VerifyDbnull(tmpObj._batch2Count));
					if (1!=0)
					oraCmd.Parameters.AddWithValue("@BOXCNT", VerifyDbnull(tmpObj._boxcnt));
					if (1!=0)
					oraCmd.Parameters.AddWithValue("@BATCHPICKED", VerifyDbnull(tmpObj._batchPicked));
					if (1!=0)
					oraCmd.Parameters.AddWithValue("@BULKPICKED", VerifyDbnull(tmpObj._bulkPicked));
					// Date text is bound as a string; AddWithValue infers a string parameter type,
					// and any conversion to the column's date type happens on the server.
					if (tmpObj._productDate != null) oraCmd.Parameters.AddWithValue("@PRODUCTDATE", VerifyDbnull(tmpObj._productDate));
					if (tmpObj._validDate != null) oraCmd.Parameters.AddWithValue("@VALIDDATE", VerifyDbnull(tmpObj._validDate));
					if (1!=0)
					oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
					if (1!=0)
					oraCmd.Parameters.AddWithValue("@BULKPICKSTATE", VerifyDbnull(tmpObj._bulkPickState));
					if (1!=0)
					oraCmd.Parameters.AddWithValue("@BATCHPICKSTATE", VerifyDbnull(tmpObj._batchPickState));
					if (1!=0)
					oraCmd.Parameters.AddWithValue("@WHTYPE", VerifyDbnull(tmpObj._whtype));
					if (tmpObj._description != null) oraCmd.Parameters.AddWithValue("@DESCRIPTION", VerifyDbnull(tmpObj._description));
					if (1!=0)
					oraCmd.Parameters.AddWithValue("@CONFIRMEDCOUNT", VerifyDbnull(tmpObj._confirmedCount));
					if (1!=0)
					oraCmd.Parameters.AddWithValue("@CHECKEDBY", VerifyDbnull(tmpObj._checkedBy));
					if (1!=0)
					oraCmd.Parameters.AddWithValue("@CHECKEDBY1", VerifyDbnull(tmpObj._checkedBy1));
					if (1!=0)
					oraCmd.Parameters.AddWithValue("@VALIDREASON", VerifyDbnull(tmpObj._validReason));
					if (1!=0)
					oraCmd.Parameters.AddWithValue("@VALIDSOLUTION", VerifyDbnull(tmpObj._validSolution));
					if (tmpObj._validRemark != null) oraCmd.Parameters.AddWithValue("@VALIDREMARK", VerifyDbnull(tmpObj._validRemark));
					if (tmpObj._solutionRemark != null) oraCmd.Parameters.AddWithValue("@SOLUTIONREMARK", VerifyDbnull(tmpObj._solutionRemark));
					if (tmpObj._checkedTime != null) oraCmd.Parameters.AddWithValue("@CHECKEDTIME", VerifyDbnull(tmpObj._checkedTime));
					if (1!=0)
					oraCmd.Parameters.AddWithValue("@PRICE", VerifyDbnull(tmpObj._price));
					if (tmpObj._salesperson != null) oraCmd.Parameters.AddWithValue("@SALESPERSON", VerifyDbnull(tmpObj._salesperson));
					// OPERATER is the final parameter, matching the last entry of the column and
					// value lists.
					if (1!=0)
					oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));

                    break;
                }
            }
            #endregion
        }
        #endregion "功能函数"
        #region 实现抽象属性
        /// <summary>
        /// Overrides the abstract instance property with the constant DbInstance1, so this model
        /// makes no per-object choice of database instance.
        /// </summary>
        protected override Utils.enumDbInstance instance
        { 
            get { return Utils.enumDbInstance.DbInstance1; } 
        }
        #endregion
    }
}
