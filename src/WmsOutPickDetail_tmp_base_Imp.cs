/*
 * Maps rows of dbo.T_WMSOUTPICKDETAIL_TMP to and from WmsOutPickDetail_tmp_base objects and builds
 * the SQL Server commands that read and write them. datarowToModel copies each column that is
 * present and non-null in a DataRow into the object. It sets each current field and also an
 * O-prefixed copy, which acts as the snapshot of what was loaded. CmdPrepare picks a SQL text by
 * _op_flag and then calls fillParameters, which binds values for that same flag. For inserts,
 * getFields, getValues and the add branch of fillParameters skip the same null fields in the same
 * order. For partial updates, getChangedFields writes only the columns whose field no longer
 * matches its snapshot.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// Supplies the table-specific overrides of BaseModel_Imp: row-to-object mapping, SQL text and
    /// parameters for each operation flag, and the database instance. Any column added to the table
    /// needs matching changes in datarowToModel, getFields, getValues, getChangedFields and every
    /// branch of fillParameters that lists columns, or the SQL and its parameters fall out of step.
    /// </summary>
    [Serializable]
    class WmsOutPickDetail_tmp_base_Imp : BaseModel_Imp 
    {
        /// <summary>
        /// Fills the model from one row by checking every known column name in turn. A column
        /// missing from the row's table, or holding DBNull, leaves that field and its snapshot as
        /// they were. So a query that selects only a few columns still maps cleanly, and extra
        /// columns such as sortNo from the paged query are ignored. Each value is turned into text
        /// with ToString and then converted, so the field's type decides how that text must look.
        /// </summary>
        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            // A null row does nothing and raises no error, so the caller gets the object back
            // unchanged.
            if (dr != null)
            {
            // The cast runs only for a non-null row, and it throws InvalidCastException if obj is
            // not a WmsOutPickDetail_tmp_base.
            WmsOutPickDetail_tmp_base tmpObj = (WmsOutPickDetail_tmp_base) obj;   
		
                // Integer fields go through Convert.ToInt32 on the value's text. "12" gives 12,
                // but text such as "12.50" from a decimal column, or an empty string from a text
                // column, throws FormatException and stops the mapping partway through.
                if (dr.Table.Columns.Contains("desk") && !(dr["desk"] is System.DBNull))
                {
                    // Both the field and its O-prefixed snapshot get the same value.
                    // getChangedFields later compares the two, so a field loaded here counts as
                    // unchanged until someone assigns it a different value.
                    tmpObj._desk =Convert.ToInt32(dr["desk"].ToString()) ;
                    tmpObj._Odesk =Convert.ToInt32(dr["desk"].ToString()) ;
                }
                if (dr.Table.Columns.Contains("orderState") && !(dr["orderState"] is System.DBNull))
                {
                    tmpObj._orderState =Convert.ToInt32(dr["orderState"].ToString()) ;
                    tmpObj._OorderState =Convert.ToInt32(dr["orderState"].ToString()) ;
                }
                if (dr.Table.Columns.Contains("waveOrder") && !(dr["waveOrder"] is System.DBNull))
                {
                    tmpObj._waveOrder = dr["waveOrder"].ToString();
                    tmpObj._OwaveOrder = dr["waveOrder"].ToString();
                }
                if (dr.Table.Columns.Contains("seedsPickNo") && !(dr["seedsPickNo"] is System.DBNull))
                {
                    tmpObj._seedsPickNo = dr["seedsPickNo"].ToString();
                    tmpObj._OseedsPickNo = dr["seedsPickNo"].ToString();
                }
                if (dr.Table.Columns.Contains("seedsPort") && !(dr["seedsPort"] is System.DBNull))
                {
                    tmpObj._seedsPort =Convert.ToInt32(dr["seedsPort"].ToString()) ;
                    tmpObj._OseedsPort =Convert.ToInt32(dr["seedsPort"].ToString()) ;
                }
                if (dr.Table.Columns.Contains("seedsLabelId") && !(dr["seedsLabelId"] is System.DBNull))
                {
                    tmpObj._seedsLabelId =Convert.ToInt32(dr["seedsLabelId"].ToString()) ;
                    tmpObj._OseedsLabelId =Convert.ToInt32(dr["seedsLabelId"].ToString()) ;
                }
                // The key is read into ID and has no snapshot. Updates, deletes and lookups bind
                // it as @ID, so a row without an id column leaves ID at whatever the object held
                // before.
                if (dr.Table.Columns.Contains("id") && !(dr["id"] is System.DBNull))
                {
                    tmpObj.ID = Convert.ToInt32(dr["id"].ToString());
                }
                if (dr.Table.Columns.Contains("pickOrderNo") && !(dr["pickOrderNo"] is System.DBNull))
                {
                    tmpObj._pickOrderNo = dr["pickOrderNo"].ToString();
                    tmpObj._OpickOrderNo = dr["pickOrderNo"].ToString();
                }
                if (dr.Table.Columns.Contains("customerId") && !(dr["customerId"] is System.DBNull))
                {
                    tmpObj._customerId = dr["customerId"].ToString();
                    tmpObj._OcustomerId = dr["customerId"].ToString();
                }
                if (dr.Table.Columns.Contains("customerName") && !(dr["customerName"] is System.DBNull))
                {
                    tmpObj._customerName = dr["customerName"].ToString();
                    tmpObj._OcustomerName = dr["customerName"].ToString();
                }
                if (dr.Table.Columns.Contains("custAddress") && !(dr["custAddress"] is System.DBNull))
                {
                    tmpObj._custAddress = dr["custAddress"].ToString();
                    tmpObj._OcustAddress = dr["custAddress"].ToString();
                }
                if (dr.Table.Columns.Contains("skuId") && !(dr["skuId"] is System.DBNull))
                {
                    tmpObj._skuId =Convert.ToInt32(dr["skuId"].ToString()) ;
                    tmpObj._OskuId =Convert.ToInt32(dr["skuId"].ToString()) ;
                }
                if (dr.Table.Columns.Contains("skuCode") && !(dr["skuCode"] is System.DBNull))
                {
                    tmpObj._skuCode = dr["skuCode"].ToString();
                    tmpObj._OskuCode = dr["skuCode"].ToString();
                }
                if (dr.Table.Columns.Contains("goodsId") && !(dr["goodsId"] is System.DBNull))
                {
                    tmpObj._goodsId = dr["goodsId"].ToString();
                    tmpObj._OgoodsId = dr["goodsId"].ToString();
                }
                if (dr.Table.Columns.Contains("batch") && !(dr["batch"] is System.DBNull))
                {
                    tmpObj._batch = dr["batch"].ToString();
                    tmpObj._Obatch = dr["batch"].ToString();
                }
                // Decimal fields are parsed with Convert.ToDecimal, which reads the text in the
                // current culture. The value's ToString also writes in the current culture, so
                // within one thread the round trip keeps the number, for example 3.5 stays 3.5.
                if (dr.Table.Columns.Contains("lackCount") && !(dr["lackCount"] is System.DBNull))
                {
                    tmpObj._lackCount =Convert.ToDecimal(dr["lackCount"].ToString()) ;
                    tmpObj._OlackCount =Convert.ToDecimal(dr["lackCount"].ToString()) ;
                }
                if (dr.Table.Columns.Contains("count") && !(dr["count"] is System.DBNull))
                {
                    tmpObj._count =Convert.ToDecimal(dr["count"].ToString()) ;
                    tmpObj._Ocount =Convert.ToDecimal(dr["count"].ToString()) ;
                }
                if (dr.Table.Columns.Contains("bulkCount") && !(dr["bulkCount"] is System.DBNull))
                {
                    tmpObj._bulkCount =Convert.ToDecimal(dr["bulkCount"].ToString()) ;
                    tmpObj._ObulkCount =Convert.ToDecimal(dr["bulkCount"].ToString()) ;
                }
                if (dr.Table.Columns.Contains("batch1Count") && !(dr["batch1Count"] is System.DBNull))
                {
                    tmpObj._batch1Count =Convert.ToDecimal(dr["batch1Count"].ToString()) ;
                    tmpObj._Obatch1Count =Convert.ToDecimal(dr["batch1Count"].ToString()) ;
                }
                if (dr.Table.Columns.Contains("batch2Count") && !(dr["batch2Count"] is System.DBNull))
                {
                    tmpObj._batch2Count =Convert.ToDecimal(dr["batch2Count"].ToString()) ;
                    tmpObj._Obatch2Count =Convert.ToDecimal(dr["batch2Count"].ToString()) ;
                }
                if (dr.Table.Columns.Contains("boxcnt") && !(dr["boxcnt"] is System.DBNull))
                {
                    tmpObj._boxcnt =Convert.ToInt32(dr["boxcnt"].ToString()) ;
                    tmpObj._Oboxcnt =Convert.ToInt32(dr["boxcnt"].ToString()) ;
                }
                if (dr.Table.Columns.Contains("batchPicked") && !(dr["batchPicked"] is System.DBNull))
                {
                    tmpObj._batchPicked =Convert.ToDecimal(dr["batchPicked"].ToString()) ;
                    tmpObj._ObatchPicked =Convert.ToDecimal(dr["batchPicked"].ToString()) ;
                }
                if (dr.Table.Columns.Contains("bulkPicked") && !(dr["bulkPicked"] is System.DBNull))
                {
                    tmpObj._bulkPicked =Convert.ToDecimal(dr["bulkPicked"].ToString()) ;
                    tmpObj._ObulkPicked =Convert.ToDecimal(dr["bulkPicked"].ToString()) ;
                }
                // Date columns are kept as text from the value's ToString, so their format follows
                // the current culture rather than a fixed pattern.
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
                if (dr.Table.Columns.Contains("state") && !(dr["state"] is System.DBNull))
                {
                    tmpObj._state =Convert.ToInt32(dr["state"].ToString()) ;
                    tmpObj._Ostate =Convert.ToInt32(dr["state"].ToString()) ;
                }
                if (dr.Table.Columns.Contains("bulkPickState") && !(dr["bulkPickState"] is System.DBNull))
                {
                    tmpObj._bulkPickState =Convert.ToInt32(dr["bulkPickState"].ToString()) ;
                    tmpObj._ObulkPickState =Convert.ToInt32(dr["bulkPickState"].ToString()) ;
                }
                if (dr.Table.Columns.Contains("batchPickState") && !(dr["batchPickState"] is System.DBNull))
                {
                    tmpObj._batchPickState =Convert.ToInt32(dr["batchPickState"].ToString()) ;
                    tmpObj._ObatchPickState =Convert.ToInt32(dr["batchPickState"].ToString()) ;
                }
                if (dr.Table.Columns.Contains("whtype") && !(dr["whtype"] is System.DBNull))
                {
                    tmpObj._whtype =Convert.ToInt32(dr["whtype"].ToString()) ;
                    tmpObj._Owhtype =Convert.ToInt32(dr["whtype"].ToString()) ;
                }
                if (dr.Table.Columns.Contains("description") && !(dr["description"] is System.DBNull))
                {
                    tmpObj._description = dr["description"].ToString();
                    tmpObj._Odescription = dr["description"].ToString();
                }
                if (dr.Table.Columns.Contains("confirmedCount") && !(dr["confirmedCount"] is System.DBNull))
                {
                    tmpObj._confirmedCount =Convert.ToDecimal(dr["confirmedCount"].ToString()) ;
                    tmpObj._OconfirmedCount =Convert.ToDecimal(dr["confirmedCount"].ToString()) ;
                }
                if (dr.Table.Columns.Contains("checkedBy") && !(dr["checkedBy"] is System.DBNull))
                {
                    tmpObj._checkedBy =Convert.ToInt32(dr["checkedBy"].ToString()) ;
                    tmpObj._OcheckedBy =Convert.ToInt32(dr["checkedBy"].ToString()) ;
                }
                if (dr.Table.Columns.Contains("checkedBy1") && !(dr["checkedBy1"] is System.DBNull))
                {
                    tmpObj._checkedBy1 =Convert.ToInt32(dr["checkedBy1"].ToString()) ;
                    tmpObj._OcheckedBy1 =Convert.ToInt32(dr["checkedBy1"].ToString()) ;
                }
                if (dr.Table.Columns.Contains("validReason") && !(dr["validReason"] is System.DBNull))
                {
                    tmpObj._validReason =Convert.ToInt32(dr["validReason"].ToString()) ;
                    tmpObj._OvalidReason =Convert.ToInt32(dr["validReason"].ToString()) ;
                }
                if (dr.Table.Columns.Contains("validSolution") && !(dr["validSolution"] is System.DBNull))
                {
                    tmpObj._validSolution =Convert.ToInt32(dr["validSolution"].ToString()) ;
                    tmpObj._OvalidSolution =Convert.ToInt32(dr["validSolution"].ToString()) ;
                }
                if (dr.Table.Columns.Contains("validRemark") && !(dr["validRemark"] is System.DBNull))
                {
                    tmpObj._validRemark = dr["validRemark"].ToString();
                    tmpObj._OvalidRemark = dr["validRemark"].ToString();
                }
                if (dr.Table.Columns.Contains("solutionRemark") && !(dr["solutionRemark"] is System.DBNull))
                {
                    tmpObj._solutionRemark = dr["solutionRemark"].ToString();
                    tmpObj._OsolutionRemark = dr["solutionRemark"].ToString();
                }
                if (dr.Table.Columns.Contains("checkedTime") && !(dr["checkedTime"] is System.DBNull))
                {
                    tmpObj._checkedTime = dr["checkedTime"].ToString();
                    tmpObj._OcheckedTime = dr["checkedTime"].ToString();
                }
                if (dr.Table.Columns.Contains("price") && !(dr["price"] is System.DBNull))
                {
                    tmpObj._price =Convert.ToDecimal(dr["price"].ToString()) ;
                    tmpObj._Oprice =Convert.ToDecimal(dr["price"].ToString()) ;
                }
                if (dr.Table.Columns.Contains("salesperson") && !(dr["salesperson"] is System.DBNull))
                {
                    tmpObj._salesperson = dr["salesperson"].ToString();
                    tmpObj._Osalesperson = dr["salesperson"].ToString();
                }
                if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is System.DBNull))
                {
                    tmpObj._operater =Convert.ToInt32(dr["operater"].ToString()) ;
                    tmpObj._Ooperater =Convert.ToInt32(dr["operater"].ToString()) ;
                }
                // Convert.ToBoolean accepts only the text True or False, which is what a bit
                // column's boolean value gives. An integer 1 would give "1" and throw
                // FormatException. No snapshot is kept, and no write command in this class sets
                // DR.
                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is System.DBNull))
                {
                    tmpObj._dr =Convert.ToBoolean(dr["dr"].ToString());
                }
                // createtime and lastmodified are read without snapshots. No insert or update here
                // writes createtime, and lastmodified is set by getdate() in the update
                // statements, so these fields only carry values read back from the table.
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

        protected override void CmdPrepare(SqlCommand oraCmd)
        {
            // The model comes from modelObj rather than from the command. That object has to be a
            // WmsOutPickDetail_tmp_base before this runs, or the cast throws.
            WmsOutPickDetail_tmp_base tmpObj =(WmsOutPickDetail_tmp_base) modelObj;

            switch (_op_flag)
            {
                // The column list and placeholder list are built from the same non-null checks in
                // the same order. For example, with only _desk and _count set, the result is
                // INSERT INTO dbo.T_WMSOUTPICKDETAIL_TMP(DESK,COUNT) VALUES(@DESK,@COUNT ).
                case FrameworkParams.flag_add: 
					_strSql = "INSERT INTO dbo.T_WMSOUTPICKDETAIL_TMP({0}) VALUES({1} )";
                    _strSql = string.Format(_strSql, getFields(tmpObj), getValues(tmpObj));
                	break;
                // Only changed columns and LASTMODIFIED appear in the SET clause. If only _count
                // moved from 5 to 7 since loading, the text becomes UPDATE
                // dbo.T_WMSOUTPICKDETAIL_TMP  set COUNT  = @COUNT,LASTMODIFIED  = getdate() WHERE
                // ID = @ID.
                case FrameworkParams.flag_update: 
					_strSql = "UPDATE dbo.T_WMSOUTPICKDETAIL_TMP {0} WHERE ID = @ID";
                    _strSql = string.Format(_strSql, getChangedFields(tmpObj));
                	break;
                // Writes every mapped column whether changed or not, so a field that is null on
                // the object goes to the database too, in whatever form VerifyDbnull gives it.
                // LASTMODIFIED is stamped by the server clock rather than taken from the object.
                case FrameworkParams.flag_updateAll: 
                    _strSql = "UPDATE dbo.T_WMSOUTPICKDETAIL_TMP SET DESK = @DESK,ORDERSTATE = @ORDERSTATE,WAVEORDER = @WAVEORDER,SEEDSPICKNO = @SEEDSPICKNO,SEEDSPORT = @SEEDSPORT,SEEDSLABELID = @SEEDSLABELID,PICKORDERNO = @PICKORDERNO,CUSTOMERID = @CUSTOMERID,CUSTOMERNAME = @CUSTOMERNAME,CUSTADDRESS = @CUSTADDRESS,SKUID = @SKUID,SKUCODE = @SKUCODE,GOODSID = @GOODSID,BATCH = @BATCH,LACKCOUNT = @LACKCOUNT,COUNT = @COUNT,BULKCOUNT = @BULKCOUNT,BATCH1COUNT = @BATCH1COUNT,BATCH2COUNT = @BATCH2COUNT,BOXCNT = @BOXCNT,BATCHPICKED = @BATCHPICKED,BULKPICKED = @BULKPICKED,PRODUCTDATE = @PRODUCTDATE,VALIDDATE = @VALIDDATE,STATE = @STATE,BULKPICKSTATE = @BULKPICKSTATE,BATCHPICKSTATE = @BATCHPICKSTATE,WHTYPE = @WHTYPE,DESCRIPTION = @DESCRIPTION,CONFIRMEDCOUNT = @CONFIRMEDCOUNT,CHECKEDBY = @CHECKEDBY,CHECKEDBY1 = @CHECKEDBY1,VALIDREASON = @VALIDREASON,VALIDSOLUTION = @VALIDSOLUTION,VALIDREMARK = @VALIDREMARK,SOLUTIONREMARK = @SOLUTIONREMARK,CHECKEDTIME = @CHECKEDTIME,PRICE = @PRICE,SALESPERSON = @SALESPERSON,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;
                // Deletes the row with the given ID and does not filter on DR, so rows with any DR
                // value can be removed.
                case FrameworkParams.flag_delete: 
					_strSql = "delete from dbo.T_WMSOUTPICKDETAIL_TMP  WHERE ID = @ID";
                	break;
                // Looks up a single row by ID regardless of DR, unlike the list queries below.
                case FrameworkParams.flag_findById: 
					_strSql = "SELECT * FROM dbo.T_WMSOUTPICKDETAIL_TMP  WHERE ID = @ID";
                	break;
                // Without a window the query returns every row whose DR is 1, in no stated order.
                case FrameworkParams.flag_findAll: 
                    _strSql = "SELECT * FROM dbo.T_WMSOUTPICKDETAIL_TMP  WHERE DR =1 ";
                    // ROW_NUMBER over ID descending numbers the rows from 1 at the highest ID, and
                    // BETWEEN includes both ends. With _rownumStart 11 and _rownumEnd 20, it
                    // returns the 11th to 20th newest rows, ten in all. Each row carries an extra
                    // sortNo column.
                    if (rownumEnd > 0)
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSOUTPICKDETAIL_TMP WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    break;
                // Two statements run in one batch, giving two result sets: the matching rows
                // first, then their total count as a single value.
                case FrameworkParams.flag_findPagination:  
					_strSql = "SELECT * FROM dbo.T_WMSOUTPICKDETAIL_TMP   WHERE DR =1";
                	_strSql += ";SELECT COUNT(*) FROM T_WMSOUTPICKDETAIL_TMP  WHERE DR =1";	
                    break;
                // Returns the largest ID among rows whose DR is 1. On an empty selection SQL
                // Server's MAX gives NULL rather than zero.
                case FrameworkParams.flag_findIDByIndex: 
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_WMSOUTPICKDETAIL_TMP   WHERE DR =1";
                    break;
                // Counts the rows whose DR is 1 and needs no parameters, which is why
                // fillParameters has no branch for this flag.
                case FrameworkParams.flag_findCount: 
                    _strSql = "SELECT COUNT(*) FROM T_WMSOUTPICKDETAIL_TMP  WHERE DR =1";
                    break;
            }
			
			// _strSql is not cleared before the switch, so a flag that matches no case leaves
			// whatever text it held from earlier.
			oraCmd.CommandText = _strSql;
            fillParameters(oraCmd, tmpObj);
        }


        /// <summary>
        /// Returns the comma-separated column list for INSERT, taking each field only when it is
        /// not null. The order has to match getValues exactly, because INSERT pairs columns with
        /// values by position. ID, DR, CREATETIME and LASTMODIFIED are never listed, so the insert
        /// leaves them to the table.
        /// </summary>
        private string getFields(WmsOutPickDetail_tmp_base tmpObj)
        {
            string sKeys = "";

            sKeys += tmpObj._desk == null ? "" : "DESK,";
            sKeys += tmpObj._orderState == null ? "" : "ORDERSTATE,";
            sKeys += tmpObj._waveOrder == null ? "" : "WAVEORDER,";
            sKeys += tmpObj._seedsPickNo == null ? "" : "SEEDSPICKNO,";
            sKeys += tmpObj._seedsPort == null ? "" : "SEEDSPORT,";
            sKeys += tmpObj._seedsLabelId == null ? "" : "SEEDSLABELID,";
            sKeys += tmpObj._pickOrderNo == null ? "" : "PICKORDERNO,";
            sKeys += tmpObj._customerId == null ? "" : "CUSTOMERID,";
            sKeys += tmpObj._customerName == null ? "" : "CUSTOMERNAME,";
            sKeys += tmpObj._custAddress == null ? "" : "CUSTADDRESS,";
            sKeys += tmpObj._skuId == null ? "" : "SKUID,";
            sKeys += tmpObj._skuCode == null ? "" : "SKUCODE,";
            sKeys += tmpObj._goodsId == null ? "" : "GOODSID,";
            sKeys += tmpObj._batch == null ? "" : "BATCH,";
            sKeys += tmpObj._lackCount == null ? "" : "LACKCOUNT,";
            sKeys += tmpObj._count == null ? "" : "COUNT,";
            sKeys += tmpObj._bulkCount == null ? "" : "BULKCOUNT,";
            sKeys += tmpObj._batch1Count == null ? "" : "BATCH1COUNT,";
            sKeys += tmpObj._batch2Count == null ? "" : "BATCH2COUNT,";
            sKeys += tmpObj._boxcnt == null ? "" : "BOXCNT,";
            sKeys += tmpObj._batchPicked == null ? "" : "BATCHPICKED,";
            sKeys += tmpObj._bulkPicked == null ? "" : "BULKPICKED,";
            sKeys += tmpObj._productDate == null ? "" : "PRODUCTDATE,";
            sKeys += tmpObj._validDate == null ? "" : "VALIDDATE,";
            sKeys += tmpObj._state == null ? "" : "STATE,";
            sKeys += tmpObj._bulkPickState == null ? "" : "BULKPICKSTATE,";
            sKeys += tmpObj._batchPickState == null ? "" : "BATCHPICKSTATE,";
            sKeys += tmpObj._whtype == null ? "" : "WHTYPE,";
            sKeys += tmpObj._description == null ? "" : "DESCRIPTION,";
            sKeys += tmpObj._confirmedCount == null ? "" : "CONFIRMEDCOUNT,";
            sKeys += tmpObj._checkedBy == null ? "" : "CHECKEDBY,";
            sKeys += tmpObj._checkedBy1 == null ? "" : "CHECKEDBY1,";
            sKeys += tmpObj._validReason == null ? "" : "VALIDREASON,";
            sKeys += tmpObj._validSolution == null ? "" : "VALIDSOLUTION,";
            sKeys += tmpObj._validRemark == null ? "" : "VALIDREMARK,";
            sKeys += tmpObj._solutionRemark == null ? "" : "SOLUTIONREMARK,";
            sKeys += tmpObj._checkedTime == null ? "" : "CHECKEDTIME,";
            sKeys += tmpObj._price == null ? "" : "PRICE,";
            sKeys += tmpObj._salesperson == null ? "" : "SALESPERSON,";
            sKeys += tmpObj._operater == null ? "" : "OPERATER,";
            // Every appended name ends with a comma, so the last character is cut off:
            // "DESK,COUNT," becomes "DESK,COUNT". If every field is null, sKeys is empty and
            // Substring(0, -1) throws ArgumentOutOfRangeException.
            return sKeys.Substring(0,sKeys.Length-1);
        }

        /// <summary>
        /// Mirrors getFields with @-prefixed placeholder names under the same null checks. For the
        /// same object it always yields the same number of entries in the same order, and the add
        /// branch of fillParameters binds exactly those names. An empty result throws here just as
        /// in getFields.
        /// </summary>
        private string getValues(WmsOutPickDetail_tmp_base tmpObj)
        {
            string sKeys = "";

            sKeys += tmpObj._desk == null ? "" : "@DESK,";
            sKeys += tmpObj._orderState == null ? "" : "@ORDERSTATE,";
            sKeys += tmpObj._waveOrder == null ? "" : "@WAVEORDER,";
            sKeys += tmpObj._seedsPickNo == null ? "" : "@SEEDSPICKNO,";
            sKeys += tmpObj._seedsPort == null ? "" : "@SEEDSPORT,";
            sKeys += tmpObj._seedsLabelId == null ? "" : "@SEEDSLABELID,";
            sKeys += tmpObj._pickOrderNo == null ? "" : "@PICKORDERNO,";
            sKeys += tmpObj._customerId == null ? "" : "@CUSTOMERID,";
            sKeys += tmpObj._customerName == null ? "" : "@CUSTOMERNAME,";
            sKeys += tmpObj._custAddress == null ? "" : "@CUSTADDRESS,";
            sKeys += tmpObj._skuId == null ? "" : "@SKUID,";
            sKeys += tmpObj._skuCode == null ? "" : "@SKUCODE,";
            sKeys += tmpObj._goodsId == null ? "" : "@GOODSID,";
            sKeys += tmpObj._batch == null ? "" : "@BATCH,";
            sKeys += tmpObj._lackCount == null ? "" : "@LACKCOUNT,";
            sKeys += tmpObj._count == null ? "" : "@COUNT,";
            sKeys += tmpObj._bulkCount == null ? "" : "@BULKCOUNT,";
            sKeys += tmpObj._batch1Count == null ? "" : "@BATCH1COUNT,";
            sKeys += tmpObj._batch2Count == null ? "" : "@BATCH2COUNT,";
            sKeys += tmpObj._boxcnt == null ? "" : "@BOXCNT,";
            sKeys += tmpObj._batchPicked == null ? "" : "@BATCHPICKED,";
            sKeys += tmpObj._bulkPicked == null ? "" : "@BULKPICKED,";
            sKeys += tmpObj._productDate == null ? "" : "@PRODUCTDATE,";
            sKeys += tmpObj._validDate == null ? "" : "@VALIDDATE,";
            sKeys += tmpObj._state == null ? "" : "@STATE,";
            sKeys += tmpObj._bulkPickState == null ? "" : "@BULKPICKSTATE,";
            sKeys += tmpObj._batchPickState == null ? "" : "@BATCHPICKSTATE,";
            sKeys += tmpObj._whtype == null ? "" : "@WHTYPE,";
            sKeys += tmpObj._description == null ? "" : "@DESCRIPTION,";
            sKeys += tmpObj._confirmedCount == null ? "" : "@CONFIRMEDCOUNT,";
            sKeys += tmpObj._checkedBy == null ? "" : "@CHECKEDBY,";
            sKeys += tmpObj._checkedBy1 == null ? "" : "@CHECKEDBY1,";
            sKeys += tmpObj._validReason == null ? "" : "@VALIDREASON,";
            sKeys += tmpObj._validSolution == null ? "" : "@VALIDSOLUTION,";
            sKeys += tmpObj._validRemark == null ? "" : "@VALIDREMARK,";
            sKeys += tmpObj._solutionRemark == null ? "" : "@SOLUTIONREMARK,";
            sKeys += tmpObj._checkedTime == null ? "" : "@CHECKEDTIME,";
            sKeys += tmpObj._price == null ? "" : "@PRICE,";
            sKeys += tmpObj._salesperson == null ? "" : "@SALESPERSON,";
            sKeys += tmpObj._operater == null ? "" : "@OPERATER,";
            return sKeys.Substring(0, sKeys.Length - 1);
        }
		
		/// <summary>
		/// Builds the SET clause for a partial update by comparing each field with the snapshot
		/// datarowToModel stored beside it. A field counts as changed only if it now differs from
		/// what was loaded. A field whose column was absent from the loaded row keeps matching its
		/// snapshot until it is assigned a different value.
		/// </summary>
		private string getChangedFields(WmsOutPickDetail_tmp_base tmpObj)
        {
            string sKeys = " set ";
			
            // A changed field adds "COLUMN  = @COLUMN," to the clause. The comma always leads into
            // the next assignment, because LASTMODIFIED is appended last without one.
            if (tmpObj._desk != tmpObj._Odesk)
            {
                sKeys += "DESK  = @DESK,";
            }
            if (tmpObj._orderState != tmpObj._OorderState)
            {
                sKeys += "ORDERSTATE  = @ORDERSTATE,";
            }
            if (tmpObj._waveOrder != tmpObj._OwaveOrder)
            {
                sKeys += "WAVEORDER  = @WAVEORDER,";
            }
            if (tmpObj._seedsPickNo != tmpObj._OseedsPickNo)
            {
                sKeys += "SEEDSPICKNO  = @SEEDSPICKNO,";
            }
            if (tmpObj._seedsPort != tmpObj._OseedsPort)
            {
                sKeys += "SEEDSPORT  = @SEEDSPORT,";
            }
            if (tmpObj._seedsLabelId != tmpObj._OseedsLabelId)
            {
                sKeys += "SEEDSLABELID  = @SEEDSLABELID,";
            }
            if (tmpObj._pickOrderNo != tmpObj._OpickOrderNo)
            {
                sKeys += "PICKORDERNO  = @PICKORDERNO,";
            }
            if (tmpObj._customerId != tmpObj._OcustomerId)
            {
                sKeys += "CUSTOMERID  = @CUSTOMERID,";
            }
            if (tmpObj._customerName != tmpObj._OcustomerName)
            {
                sKeys += "CUSTOMERNAME  = @CUSTOMERNAME,";
            }
            if (tmpObj._custAddress != tmpObj._OcustAddress)
            {
                sKeys += "CUSTADDRESS  = @CUSTADDRESS,";
            }
            if (tmpObj._skuId != tmpObj._OskuId)
            {
                sKeys += "SKUID  = @SKUID,";
            }
            if (tmpObj._skuCode != tmpObj._OskuCode)
            {
                sKeys += "SKUCODE  = @SKUCODE,";
            }
            if (tmpObj._goodsId != tmpObj._OgoodsId)
            {
                sKeys += "GOODSID  = @GOODSID,";
            }
            if (tmpObj._batch != tmpObj._Obatch)
            {
                sKeys += "BATCH  = @BATCH,";
            }
            if (tmpObj._lackCount != tmpObj._OlackCount)
            {
                sKeys += "LACKCOUNT  = @LACKCOUNT,";
            }
            if (tmpObj._count != tmpObj._Ocount)
            {
                sKeys += "COUNT  = @COUNT,";
            }
            if (tmpObj._bulkCount != tmpObj._ObulkCount)
            {
                sKeys += "BULKCOUNT  = @BULKCOUNT,";
            }
            if (tmpObj._batch1Count != tmpObj._Obatch1Count)
            {
                sKeys += "BATCH1COUNT  = @BATCH1COUNT,";
            }
            if (tmpObj._batch2Count != tmpObj._Obatch2Count)
            {
                sKeys += "BATCH2COUNT  = @BATCH2COUNT,";
            }
            if (tmpObj._boxcnt != tmpObj._Oboxcnt)
            {
                sKeys += "BOXCNT  = @BOXCNT,";
            }
            if (tmpObj._batchPicked != tmpObj._ObatchPicked)
            {
                sKeys += "BATCHPICKED  = @BATCHPICKED,";
            }
            if (tmpObj._bulkPicked != tmpObj._ObulkPicked)
            {
                sKeys += "BULKPICKED  = @BULKPICKED,";
            }
            if (tmpObj._productDate != tmpObj._OproductDate)
            {
                sKeys += "PRODUCTDATE  = @PRODUCTDATE,";
            }
            if (tmpObj._validDate != tmpObj._OvalidDate)
            {
                sKeys += "VALIDDATE  = @VALIDDATE,";
            }
            if (tmpObj._state != tmpObj._Ostate)
            {
                sKeys += "STATE  = @STATE,";
            }
            if (tmpObj._bulkPickState != tmpObj._ObulkPickState)
            {
                sKeys += "BULKPICKSTATE  = @BULKPICKSTATE,";
            }
            if (tmpObj._batchPickState != tmpObj._ObatchPickState)
            {
                sKeys += "BATCHPICKSTATE  = @BATCHPICKSTATE,";
            }
            if (tmpObj._whtype != tmpObj._Owhtype)
            {
                sKeys += "WHTYPE  = @WHTYPE,";
            }
            if (tmpObj._description != tmpObj._Odescription)
            {
                sKeys += "DESCRIPTION  = @DESCRIPTION,";
            }
            if (tmpObj._confirmedCount != tmpObj._OconfirmedCount)
            {
                sKeys += "CONFIRMEDCOUNT  = @CONFIRMEDCOUNT,";
            }
            if (tmpObj._checkedBy != tmpObj._OcheckedBy)
            {
                sKeys += "CHECKEDBY  = @CHECKEDBY,";
            }
            if (tmpObj._checkedBy1 != tmpObj._OcheckedBy1)
            {
                sKeys += "CHECKEDBY1  = @CHECKEDBY1,";
            }
            if (tmpObj._validReason != tmpObj._OvalidReason)
            {
                sKeys += "VALIDREASON  = @VALIDREASON,";
            }
            if (tmpObj._validSolution != tmpObj._OvalidSolution)
            {
                sKeys += "VALIDSOLUTION  = @VALIDSOLUTION,";
            }
            if (tmpObj._validRemark != tmpObj._OvalidRemark)
            {
                sKeys += "VALIDREMARK  = @VALIDREMARK,";
            }
            if (tmpObj._solutionRemark != tmpObj._OsolutionRemark)
            {
                sKeys += "SOLUTIONREMARK  = @SOLUTIONREMARK,";
            }
            if (tmpObj._checkedTime != tmpObj._OcheckedTime)
            {
                sKeys += "CHECKEDTIME  = @CHECKEDTIME,";
            }
            if (tmpObj._price != tmpObj._Oprice)
            {
                sKeys += "PRICE  = @PRICE,";
            }
            if (tmpObj._salesperson != tmpObj._Osalesperson)
            {
                sKeys += "SALESPERSON  = @SALESPERSON,";
            }
            if (tmpObj._operater != tmpObj._Ooperater)
            {
                sKeys += "OPERATER  = @OPERATER,";
            }
           		

            // LASTMODIFIED always ends the clause, so the SET is never empty and the trailing
            // commas of the earlier parts need no trimming. With no changes at all, the result is
            // " set LASTMODIFIED  = getdate()", and the update still touches the row's timestamp.
            sKeys += "LASTMODIFIED  = getdate()";

            return sKeys;
        }

        /// <summary>
        /// Adds the parameters for the SQL text CmdPrepare just chose, using the same _op_flag. The
        /// parameter names must match the placeholders in that text. Flags with no case here, such
        /// as findCount, add nothing.
        /// </summary>
        private void fillParameters(SqlCommand oraCmd, WmsOutPickDetail_tmp_base tmpObj)
        {
            switch (_op_flag)
            {
                // Delete and single-row lookup need only the key.
                case FrameworkParams.flag_delete :
                case  FrameworkParams.flag_findById :
                            oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID); 
					 break;
                case FrameworkParams.flag_findIDByIndex:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID); 
                    break;
                // The window parameters are added under the same rownumEnd test CmdPrepare used to
                // choose the paged query. That keeps @START and @END present exactly when the text
                // refers to them.
                case FrameworkParams.flag_findAll: 
                    if (rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    }
                    break;
                // The pagination batch and flag 0 take no parameters.
                case 0 :
                case  FrameworkParams.flag_findPagination :
                    break;
                // Binds every column, changed or not, because the SET clause from getChangedFields
                // can name any subset of them. The values passed are the current fields, not the
                // snapshots.
                case FrameworkParams.flag_update :
                 oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
					    oraCmd.Parameters.AddWithValue("@DESK", VerifyDbnull(tmpObj._desk)); 
					    oraCmd.Parameters.AddWithValue("@ORDERSTATE", VerifyDbnull(tmpObj._orderState)); 
					    oraCmd.Parameters.AddWithValue("@WAVEORDER", VerifyDbnull(tmpObj._waveOrder)); 
					    oraCmd.Parameters.AddWithValue("@SEEDSPICKNO", VerifyDbnull(tmpObj._seedsPickNo)); 
					    oraCmd.Parameters.AddWithValue("@SEEDSPORT", VerifyDbnull(tmpObj._seedsPort)); 
					    oraCmd.Parameters.AddWithValue("@SEEDSLABELID", VerifyDbnull(tmpObj._seedsLabelId)); 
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
                 // Binds the full set of columns named in the updateAll text, plus @ID for its
                 // WHERE clause.
                 case FrameworkParams.flag_updateAll :
                 oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    oraCmd.Parameters.AddWithValue("@DESK", VerifyDbnull(tmpObj._desk));
                    oraCmd.Parameters.AddWithValue("@ORDERSTATE", VerifyDbnull(tmpObj._orderState));
                    oraCmd.Parameters.AddWithValue("@WAVEORDER", VerifyDbnull(tmpObj._waveOrder));
                    oraCmd.Parameters.AddWithValue("@SEEDSPICKNO", VerifyDbnull(tmpObj._seedsPickNo));
                    oraCmd.Parameters.AddWithValue("@SEEDSPORT", VerifyDbnull(tmpObj._seedsPort));
                    oraCmd.Parameters.AddWithValue("@SEEDSLABELID", VerifyDbnull(tmpObj._seedsLabelId));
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
                // Each parameter is added under the same not-null test that getFields and
                // getValues used. As a result, every placeholder in the VALUES list has exactly
                // one parameter, and no parameter lacks a placeholder.
                case FrameworkParams.flag_add:
                    
                 if(tmpObj._desk != null)
                    	oraCmd.Parameters.AddWithValue("@DESK", VerifyDbnull(tmpObj._desk));
                 if(tmpObj._orderState != null)
                    	oraCmd.Parameters.AddWithValue("@ORDERSTATE", VerifyDbnull(tmpObj._orderState));
                 if(tmpObj._waveOrder != null)
                    	oraCmd.Parameters.AddWithValue("@WAVEORDER", VerifyDbnull(tmpObj._waveOrder));
                 if(tmpObj._seedsPickNo != null)
                    	oraCmd.Parameters.AddWithValue("@SEEDSPICKNO", VerifyDbnull(tmpObj._seedsPickNo));
                 if(tmpObj._seedsPort != null)
                    	oraCmd.Parameters.AddWithValue("@SEEDSPORT", VerifyDbnull(tmpObj._seedsPort));
                 if(tmpObj._seedsLabelId != null)
                    	oraCmd.Parameters.AddWithValue("@SEEDSLABELID", VerifyDbnull(tmpObj._seedsLabelId));
                 if(tmpObj._pickOrderNo != null)
                    	oraCmd.Parameters.AddWithValue("@PICKORDERNO", VerifyDbnull(tmpObj._pickOrderNo));
                 if(tmpObj._customerId != null)
                    	oraCmd.Parameters.AddWithValue("@CUSTOMERID", VerifyDbnull(tmpObj._customerId));
                 if(tmpObj._customerName != null)
                    	oraCmd.Parameters.AddWithValue("@CUSTOMERNAME", VerifyDbnull(tmpObj._customerName));
                 if(tmpObj._custAddress != null)
                    	oraCmd.Parameters.AddWithValue("@CUSTADDRESS", VerifyDbnull(tmpObj._custAddress));
                 if(tmpObj._skuId != null)
                    	oraCmd.Parameters.AddWithValue("@SKUID", VerifyDbnull(tmpObj._skuId));
                 if(tmpObj._skuCode != null)
                    	oraCmd.Parameters.AddWithValue("@SKUCODE", VerifyDbnull(tmpObj._skuCode));
                 if(tmpObj._goodsId != null)
                    	oraCmd.Parameters.AddWithValue("@GOODSID", VerifyDbnull(tmpObj._goodsId));
                 if(tmpObj._batch != null)
                    	oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch));
                 if(tmpObj._lackCount != null)
                    	oraCmd.Parameters.AddWithValue("@LACKCOUNT", VerifyDbnull(tmpObj._lackCount));
                 if(tmpObj._count != null)
                    	oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count));
                 if(tmpObj._bulkCount != null)
                    	oraCmd.Parameters.AddWithValue("@BULKCOUNT", VerifyDbnull(tmpObj._bulkCount));
                 if(tmpObj._batch1Count != null)
                    	oraCmd.Parameters.AddWithValue("@BATCH1COUNT", VerifyDbnull(tmpObj._batch1Count));
                 if(tmpObj._batch2Count != null)
                    	oraCmd.Parameters.AddWithValue("@BATCH2COUNT", VerifyDbnull(tmpObj._batch2Count));
                 if(tmpObj._boxcnt != null)
                    	oraCmd.Parameters.AddWithValue("@BOXCNT", VerifyDbnull(tmpObj._boxcnt));
                 if(tmpObj._batchPicked != null)
                    	oraCmd.Parameters.AddWithValue("@BATCHPICKED", VerifyDbnull(tmpObj._batchPicked));
                 if(tmpObj._bulkPicked != null)
                    	oraCmd.Parameters.AddWithValue("@BULKPICKED", VerifyDbnull(tmpObj._bulkPicked));
                 if(tmpObj._productDate != null)
                    	oraCmd.Parameters.AddWithValue("@PRODUCTDATE", VerifyDbnull(tmpObj._productDate));
                 if(tmpObj._validDate != null)
                    	oraCmd.Parameters.AddWithValue("@VALIDDATE", VerifyDbnull(tmpObj._validDate));
                 if(tmpObj._state != null)
                    	oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
                 if(tmpObj._bulkPickState != null)
                    	oraCmd.Parameters.AddWithValue("@BULKPICKSTATE", VerifyDbnull(tmpObj._bulkPickState));
                 if(tmpObj._batchPickState != null)
                    	oraCmd.Parameters.AddWithValue("@BATCHPICKSTATE", VerifyDbnull(tmpObj._batchPickState));
                 if(tmpObj._whtype != null)
                    	oraCmd.Parameters.AddWithValue("@WHTYPE", VerifyDbnull(tmpObj._whtype));
                 if(tmpObj._description != null)
                    	oraCmd.Parameters.AddWithValue("@DESCRIPTION", VerifyDbnull(tmpObj._description));
                 if(tmpObj._confirmedCount != null)
                    	oraCmd.Parameters.AddWithValue("@CONFIRMEDCOUNT", VerifyDbnull(tmpObj._confirmedCount));
                 if(tmpObj._checkedBy != null)
                    	oraCmd.Parameters.AddWithValue("@CHECKEDBY", VerifyDbnull(tmpObj._checkedBy));
                 if(tmpObj._checkedBy1 != null)
                    	oraCmd.Parameters.AddWithValue("@CHECKEDBY1", VerifyDbnull(tmpObj._checkedBy1));
                 if(tmpObj._validReason != null)
                    	oraCmd.Parameters.AddWithValue("@VALIDREASON", VerifyDbnull(tmpObj._validReason));
                 if(tmpObj._validSolution != null)
                    	oraCmd.Parameters.AddWithValue("@VALIDSOLUTION", VerifyDbnull(tmpObj._validSolution));
                 if(tmpObj._validRemark != null)
                    	oraCmd.Parameters.AddWithValue("@VALIDREMARK", VerifyDbnull(tmpObj._validRemark));
                 if(tmpObj._solutionRemark != null)
                    	oraCmd.Parameters.AddWithValue("@SOLUTIONREMARK", VerifyDbnull(tmpObj._solutionRemark));
                 if(tmpObj._checkedTime != null)
                    	oraCmd.Parameters.AddWithValue("@CHECKEDTIME", VerifyDbnull(tmpObj._checkedTime));
                 if(tmpObj._price != null)
                    	oraCmd.Parameters.AddWithValue("@PRICE", VerifyDbnull(tmpObj._price));
                 if(tmpObj._salesperson != null)
                    	oraCmd.Parameters.AddWithValue("@SALESPERSON", VerifyDbnull(tmpObj._salesperson));
                 if(tmpObj._operater != null)
                    	oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
                    break;
            }
        }
        
        /// <summary>
        /// Every command this class prepares is tied to enumDbInstance.WMS.
        /// </summary>
        protected override enumDbInstance instance
        {
            get
            {
                return enumDbInstance.WMS;
            }
        }
    }
}
