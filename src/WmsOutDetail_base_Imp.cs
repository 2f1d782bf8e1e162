/*
 * Maps rows of dbo.T_WMSOUTDETAIL onto WmsOutDetail_base objects and builds the SqlCommand text
 * and parameters for whichever operation the base model selects through _op_flag. datarowToModel
 * fills each field twice: once into its working field and once into an O-prefixed snapshot.
 * getChangedFields later compares the two, so a partial update writes only the columns whose
 * values moved since the row was loaded. CmdPrepare picks the SQL by flag, using getFields and
 * getValues for inserts and getChangedFields for partial updates. It then always passes the
 * command to fillParameters, which adds the parameters that text refers to. The base class
 * supplies modelObj, _op_flag, the row-number bounds and VerifyDbnull.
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
    /// Table-specific implementation that overrides the BaseModel_Imp hooks for row mapping,
    /// command preparation and database-instance selection for out-detail rows.
    /// </summary>
    [Serializable]
    internal class WmsOutDetail_base_Imp : BaseModel_Imp
    {  
        /// <summary>
        ///  数据表记录信息封装到对象实体中
        /// <summary>
        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            // obj is cast directly to WmsOutDetail_base, so any other model type throws
            // InvalidCastException; a null row leaves obj untouched.
            WmsOutDetail_base modelobj ;
            if (dr != null)
            {
            	modelobj = (WmsOutDetail_base)obj;
            	
                // A column is read only when the result set contains it and its value is not
                // DBNull, so a partial SELECT or a NULL column leaves the object's existing value
                // in place. ID is parsed from its string form, so a value of 42 becomes "42" and
                // then 42 again.
                if (dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull))
                	modelobj.ID = Convert.ToInt32(dr["id"].ToString());

                if (dr.Table.Columns.Contains("orderNo") && !(dr["orderNo"] is DBNull))
                {
                    // Setting both the working value and its O-prefixed twin marks the field as
                    // unchanged. If only the first were set, getChangedFields would see a
                    // difference and put the column into every partial UPDATE.
                    modelobj._orderNo = dr["orderNo"].ToString(); 
                    modelobj._OorderNo = dr["orderNo"].ToString(); 
                }
                if (dr.Table.Columns.Contains("goodsId") && !(dr["goodsId"] is DBNull))
                {
                    modelobj._goodsId = dr["goodsId"].ToString(); 
                    modelobj._OgoodsId = dr["goodsId"].ToString(); 
                }
                if (dr.Table.Columns.Contains("skuId") && !(dr["skuId"] is DBNull))
                {
                    // Numeric columns go through ToString and then Convert, so the text must parse
                    // as the target type; non-numeric text or a value outside Int32 range throws
                    // rather than being skipped.
                    modelobj._skuId = Convert.ToInt32( dr["skuId"].ToString()); 
                    modelobj._OskuId = Convert.ToInt32( dr["skuId"].ToString()); 
                }
                if (dr.Table.Columns.Contains("skuCode") && !(dr["skuCode"] is DBNull))
                {
                    modelobj._skuCode = dr["skuCode"].ToString(); 
                    modelobj._OskuCode = dr["skuCode"].ToString(); 
                }
                if (dr.Table.Columns.Contains("batch") && !(dr["batch"] is DBNull))
                {
                    modelobj._batch = dr["batch"].ToString(); 
                    modelobj._Obatch = dr["batch"].ToString(); 
                }
                if (dr.Table.Columns.Contains("lackCount") && !(dr["lackCount"] is DBNull))
                {
                    // Quantities are read as decimal, so fractional amounts such as 2.5 keep their
                    // fraction when loaded and written back.
                    modelobj._lackCount = Convert.ToDecimal( dr["lackCount"].ToString()); 
                    modelobj._OlackCount = Convert.ToDecimal( dr["lackCount"].ToString()); 
                }
                if (dr.Table.Columns.Contains("count") && !(dr["count"] is DBNull))
                {
                    modelobj._count = Convert.ToDecimal( dr["count"].ToString()); 
                    modelobj._Ocount = Convert.ToDecimal( dr["count"].ToString()); 
                }
                if (dr.Table.Columns.Contains("locationId") && !(dr["locationId"] is DBNull))
                {
                    modelobj._locationId = dr["locationId"].ToString(); 
                    modelobj._OlocationId = dr["locationId"].ToString(); 
                }
                if (dr.Table.Columns.Contains("bulkCount") && !(dr["bulkCount"] is DBNull))
                {
                    modelobj._bulkCount = Convert.ToDecimal( dr["bulkCount"].ToString()); 
                    modelobj._ObulkCount = Convert.ToDecimal( dr["bulkCount"].ToString()); 
                }
                if (dr.Table.Columns.Contains("batch1Count") && !(dr["batch1Count"] is DBNull))
                {
                    modelobj._batch1Count = Convert.ToDecimal( dr["batch1Count"].ToString()); 
                    modelobj._Obatch1Count = Convert.ToDecimal( dr["batch1Count"].ToString()); 
                }
                if (dr.Table.Columns.Contains("batch2Count") && !(dr["batch2Count"] is DBNull))
                {
                    modelobj._batch2Count = Convert.ToDecimal( dr["batch2Count"].ToString()); 
                    modelobj._Obatch2Count = Convert.ToDecimal( dr["batch2Count"].ToString()); 
                }
                if (dr.Table.Columns.Contains("boxcnt") && !(dr["boxcnt"] is DBNull))
                {
                    modelobj._boxcnt = Convert.ToInt32( dr["boxcnt"].ToString()); 
                    modelobj._Oboxcnt = Convert.ToInt32( dr["boxcnt"].ToString()); 
                }
                if (dr.Table.Columns.Contains("productDate") && !(dr["productDate"] is DBNull))
                {
                    modelobj._productDate = dr["productDate"].ToString(); 
                    modelobj._OproductDate = dr["productDate"].ToString(); 
                }
                if (dr.Table.Columns.Contains("validDate") && !(dr["validDate"] is DBNull))
                {
                    modelobj._validDate = dr["validDate"].ToString(); 
                    modelobj._OvalidDate = dr["validDate"].ToString(); 
                }
                if (dr.Table.Columns.Contains("state") && !(dr["state"] is DBNull))
                {
                    modelobj._state = Convert.ToInt32( dr["state"].ToString()); 
                    modelobj._Ostate = Convert.ToInt32( dr["state"].ToString()); 
                }
                if (dr.Table.Columns.Contains("whtype") && !(dr["whtype"] is DBNull))
                {
                    modelobj._whtype = Convert.ToInt32( dr["whtype"].ToString()); 
                    modelobj._Owhtype = Convert.ToInt32( dr["whtype"].ToString()); 
                }
                if (dr.Table.Columns.Contains("price") && !(dr["price"] is DBNull))
                {
                    modelobj._price = Convert.ToDecimal( dr["price"].ToString()); 
                    modelobj._Oprice = Convert.ToDecimal( dr["price"].ToString()); 
                }
                if (dr.Table.Columns.Contains("priority") && !(dr["priority"] is DBNull))
                {
                    modelobj._priority = Convert.ToInt32( dr["priority"].ToString()); 
                    modelobj._Opriority = Convert.ToInt32( dr["priority"].ToString()); 
                }
                if (dr.Table.Columns.Contains("description") && !(dr["description"] is DBNull))
                {
                    modelobj._description = dr["description"].ToString(); 
                    modelobj._Odescription = dr["description"].ToString(); 
                }
                if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull))
                {
                    modelobj._operater = Convert.ToInt32( dr["operater"].ToString()); 
                    modelobj._Ooperater = Convert.ToInt32( dr["operater"].ToString()); 
                }
                // dr, createtime and lastmodified get no snapshot copy and are never written by
                // any command built below, so they are only carried for reading. Convert.ToBoolean
                // accepts the text True or False.
                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull))
                    modelobj._dr = Convert.ToBoolean(dr["dr"].ToString());

                // Timestamps are held as whatever text the column value's ToString produces, not
                // as DateTime values.
                if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is DBNull))
                    modelobj._createtime = dr["createtime"].ToString();

                if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull))
                    modelobj._lastmodified = dr["lastmodified"].ToString();

            }
        }
        /// <summary>
        ///  数据表准备执行命令的SQL脚本（INSERT、Update、DELETE、SELECT）
        /// <summary>
        protected override void CmdPrepare(SqlCommand oraCmd)
        { 
            // The as operator yields null instead of throwing when modelObj is a different type;
            // the branches that read fields need a real WmsOutDetail_base.
            WmsOutDetail_base tmpObj = modelObj as WmsOutDetail_base;
            //准备命令
            switch (_op_flag)
            {
                // Flag 1 inserts only the columns whose fields are non-null, so any column left
                // out takes whatever the table supplies for it. getFields and getValues walk the
                // fields in the same order, which keeps column i paired with parameter i. For
                // example, with only _orderNo and _count set, the text becomes INSERT INTO
                // dbo.T_WMSOUTDETAIL(ORDERNO,COUNT) VALUES(@ORDERNO,@COUNT ).
                case 1:
                    _strSql = "INSERT INTO dbo.T_WMSOUTDETAIL({0}) VALUES({1} )";
                    _strSql = string.Format(_strSql, getFields(tmpObj), getValues(tmpObj));
                    break;
                // Flag 2 is the change-tracked update. The SET list holds only columns that differ
                // from their loaded snapshot, plus LASTMODIFIED. A freshly loaded, unedited object
                // therefore still runs an update that just refreshes the timestamp.
                case 2:
                    _strSql = "UPDATE dbo.T_WMSOUTDETAIL {0} WHERE ID = @ID";
                    _strSql = string.Format(_strSql, getChangedFields(tmpObj));
                    break;
                // Flag 10 writes every column whether or not it changed. A null field is sent as
                // whatever VerifyDbnull returns for it, and LASTMODIFIED is set by the server
                // clock.
                case 10:
                    _strSql = "UPDATE dbo.T_WMSOUTDETAIL SET ORDERNO = @ORDERNO,GOODSID = @GOODSID,SKUID = @SKUID,SKUCODE = @SKUCODE,BATCH = @BATCH,LACKCOUNT = @LACKCOUNT,COUNT = @COUNT,LOCATIONID = @LOCATIONID,BULKCOUNT = @BULKCOUNT,BATCH1COUNT = @BATCH1COUNT,BATCH2COUNT = @BATCH2COUNT,BOXCNT = @BOXCNT,PRODUCTDATE = @PRODUCTDATE,VALIDDATE = @VALIDDATE,STATE = @STATE,WHTYPE = @WHTYPE,PRICE = @PRICE,PRIORITY = @PRIORITY,DESCRIPTION = @DESCRIPTION,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;
                // Flags 3 and 4 act on a single row by ID, which fillParameters takes from
                // tmpObj.ID.
                case 3:
                    _strSql = "delete from dbo.T_WMSOUTDETAIL  WHERE ID = @ID";
                    break;
                case 4:
                    _strSql = "SELECT * FROM dbo.T_WMSOUTDETAIL  WHERE ID = @ID";
                    break;
                // Without a positive rownumEnd, every row with DR = 1 is returned. Otherwise rows
                // are numbered by descending ID and only the inclusive window @START to @END is
                // kept; for example, start 21 and end 40 return the 21st to 40th newest rows.
                case 5:
                    _strSql = "SELECT * FROM dbo.T_WMSOUTDETAIL  WHERE DR =1 ";
                    if (rownumEnd > 0)
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSOUTDETAIL WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    break;
                // Flag 7 sends two statements in one batch, so a reader gets the rows first and
                // then a one-row result set holding the count.
                case 7:
                    _strSql = "SELECT * FROM dbo.T_WMSOUTDETAIL   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_WMSOUTDETAIL  WHERE DR =1";
                    break;
                case 8:
                    // Flag 8 returns a single scalar, the largest ID among DR = 1 rows; SQL MAX
                    // gives NULL when no row matches.
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_WMSOUTDETAIL   WHERE DR =1";
                    break;
                case 9:
                    _strSql = "SELECT COUNT(*) FROM T_WMSOUTDETAIL  WHERE DR =1";
                    break;
            }
            // The switch has no default case, so an unlisted flag keeps the previous _strSql text
            // and the command runs whatever SQL was prepared last.
            oraCmd.CommandText = _strSql;
            // Parameters are added after the text is set. fillParameters switches on the same
            // _op_flag, so the @names it adds line up with those this switch put in the SQL.
            fillParameters(oraCmd,tmpObj);
        }
        /// <summary>
        ///  生成INSERT字段
        /// <summary>
        private string getFields(WmsOutDetail_base tmpObj)
        {
            // Each non-null field adds its column name plus a comma, and the trailing comma is cut
            // at the end. If every field is null the string is empty and Substring(0, -1) throws
            // ArgumentOutOfRangeException, so an insert needs at least one field set.
            string strField = "";
        	strField += tmpObj._orderNo==null ?"":"ORDERNO,";
        	strField += tmpObj._goodsId==null ?"":"GOODSID,";
        	strField += tmpObj._skuId==null ?"":"SKUID,";
        	strField += tmpObj._skuCode==null ?"":"SKUCODE,";
        	strField += tmpObj._batch==null ?"":"BATCH,";
        	strField += tmpObj._lackCount==null ?"":"LACKCOUNT,";
        	strField += tmpObj._count==null ?"":"COUNT,";
        	strField += tmpObj._locationId==null ?"":"LOCATIONID,";
        	strField += tmpObj._bulkCount==null ?"":"BULKCOUNT,";
        	strField += tmpObj._batch1Count==null ?"":"BATCH1COUNT,";
        	strField += tmpObj._batch2Count==null ?"":"BATCH2COUNT,";
        	strField += tmpObj._boxcnt==null ?"":"BOXCNT,";
        	strField += tmpObj._productDate==null ?"":"PRODUCTDATE,";
        	strField += tmpObj._validDate==null ?"":"VALIDDATE,";
        	strField += tmpObj._state==null ?"":"STATE,";
        	strField += tmpObj._whtype==null ?"":"WHTYPE,";
        	strField += tmpObj._price==null ?"":"PRICE,";
        	strField += tmpObj._priority==null ?"":"PRIORITY,";
        	strField += tmpObj._description==null ?"":"DESCRIPTION,";
        	strField += tmpObj._operater==null ?"":"OPERATER,";
             
            return strField.Substring(0, strField.Length - 1);
        }
        /// <summary>
        ///  生成INSERT字段对应的参数值
        /// <summary>
        private string getValues(WmsOutDetail_base tmpObj)
        {
            // This must list the fields in the same order and with the same null tests as
            // getFields and the flag 1 branch of fillParameters. Otherwise values would pair with
            // the wrong columns, or the text would name a parameter that is never added.
            string strField = "";
        	strField += tmpObj._orderNo==null ?"":"@ORDERNO,";
        	strField += tmpObj._goodsId==null ?"":"@GOODSID,";
        	strField += tmpObj._skuId==null ?"":"@SKUID,";
        	strField += tmpObj._skuCode==null ?"":"@SKUCODE,";
        	strField += tmpObj._batch==null ?"":"@BATCH,";
        	strField += tmpObj._lackCount==null ?"":"@LACKCOUNT,";
        	strField += tmpObj._count==null ?"":"@COUNT,";
        	strField += tmpObj._locationId==null ?"":"@LOCATIONID,";
        	strField += tmpObj._bulkCount==null ?"":"@BULKCOUNT,";
        	strField += tmpObj._batch1Count==null ?"":"@BATCH1COUNT,";
        	strField += tmpObj._batch2Count==null ?"":"@BATCH2COUNT,";
        	strField += tmpObj._boxcnt==null ?"":"@BOXCNT,";
        	strField += tmpObj._productDate==null ?"":"@PRODUCTDATE,";
        	strField += tmpObj._validDate==null ?"":"@VALIDDATE,";
        	strField += tmpObj._state==null ?"":"@STATE,";
        	strField += tmpObj._whtype==null ?"":"@WHTYPE,";
        	strField += tmpObj._price==null ?"":"@PRICE,";
        	strField += tmpObj._priority==null ?"":"@PRIORITY,";
        	strField += tmpObj._description==null ?"":"@DESCRIPTION,";
        	strField += tmpObj._operater==null ?"":"@OPERATER,";
            return strField.Substring(0, strField.Length - 1);
        }
        /// <summary>
        ///  update生成change字段的SET子串
        /// <summary>
        private string getChangedFields(WmsOutDetail_base tmpObj)
        {
            // Each field is compared with its O-prefixed snapshot, and only the differing ones add
            // a "column = @param," pair. LASTMODIFIED = getdate() closes the clause, which absorbs
            // the last comma and keeps the SET list from ever being empty. For example, if only
            // _count changed from 5 to 7, the result is " set COUNT  = @COUNT,LASTMODIFIED  =
            // getdate()".
            string strField = " set ";
        	// Strings compare by value here. A field set to null while its snapshot held text
        	// counts as changed and gets written.
        	strField += tmpObj._orderNo==tmpObj._OorderNo ?"":"ORDERNO  = @ORDERNO,";
        	strField += tmpObj._goodsId==tmpObj._OgoodsId ?"":"GOODSID  = @GOODSID,";
        	strField += tmpObj._skuId==tmpObj._OskuId ?"":"SKUID  = @SKUID,";
        	strField += tmpObj._skuCode==tmpObj._OskuCode ?"":"SKUCODE  = @SKUCODE,";
        	strField += tmpObj._batch==tmpObj._Obatch ?"":"BATCH  = @BATCH,";
        	strField += tmpObj._lackCount==tmpObj._OlackCount ?"":"LACKCOUNT  = @LACKCOUNT,";
        	strField += tmpObj._count==tmpObj._Ocount ?"":"COUNT  = @COUNT,";
        	strField += tmpObj._locationId==tmpObj._OlocationId ?"":"LOCATIONID  = @LOCATIONID,";
        	strField += tmpObj._bulkCount==tmpObj._ObulkCount ?"":"BULKCOUNT  = @BULKCOUNT,";
        	strField += tmpObj._batch1Count==tmpObj._Obatch1Count ?"":"BATCH1COUNT  = @BATCH1COUNT,";
        	strField += tmpObj._batch2Count==tmpObj._Obatch2Count ?"":"BATCH2COUNT  = @BATCH2COUNT,";
        	strField += tmpObj._boxcnt==tmpObj._Oboxcnt ?"":"BOXCNT  = @BOXCNT,";
        	strField += tmpObj._productDate==tmpObj._OproductDate ?"":"PRODUCTDATE  = @PRODUCTDATE,";
        	strField += tmpObj._validDate==tmpObj._OvalidDate ?"":"VALIDDATE  = @VALIDDATE,";
        	strField += tmpObj._state==tmpObj._Ostate ?"":"STATE  = @STATE,";
        	strField += tmpObj._whtype==tmpObj._Owhtype ?"":"WHTYPE  = @WHTYPE,";
        	strField += tmpObj._price==tmpObj._Oprice ?"":"PRICE  = @PRICE,";
        	strField += tmpObj._priority==tmpObj._Opriority ?"":"PRIORITY  = @PRIORITY,";
        	strField += tmpObj._description==tmpObj._Odescription ?"":"DESCRIPTION  = @DESCRIPTION,";
        	strField += tmpObj._operater==tmpObj._Ooperater ?"":"OPERATER  = @OPERATER,";

            strField += "LASTMODIFIED  = getdate()";
            return strField;
        }
        /// <summary>
        ///  为DBCommand填写参数值
        /// <summary>
        private void fillParameters(SqlCommand oraCmd, WmsOutDetail_base tmpObj)
        {
            // The parameters added depend on _op_flag, the same switch CmdPrepare used to choose
            // the SQL text. Flags 0 and 7 need none.
            switch (_op_flag)
            {
                case 3:
                case 4:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case 8:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case 5:
                    // Paging parameters are added only when the windowed query was chosen,
                    // repeating the rownumEnd test made in CmdPrepare; the values come from
                    // _rownumStart and _rownumEnd.
                    if (rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    }
                    break;
                case 0:
                case 7:
                    break;
                // For the change-tracked update, a parameter is added for every column, not only
                // those in the SET clause, so the command also carries values for columns the text
                // leaves out.
                case 2:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    oraCmd.Parameters.AddWithValue("@ORDERNO", VerifyDbnull(tmpObj._orderNo));
                    oraCmd.Parameters.AddWithValue("@GOODSID", VerifyDbnull(tmpObj._goodsId));
                    oraCmd.Parameters.AddWithValue("@SKUID", VerifyDbnull(tmpObj._skuId));
                    oraCmd.Parameters.AddWithValue("@SKUCODE", VerifyDbnull(tmpObj._skuCode));
                    oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch));
                    oraCmd.Parameters.AddWithValue("@LACKCOUNT", VerifyDbnull(tmpObj._lackCount));
                    oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count));
                    oraCmd.Parameters.AddWithValue("@LOCATIONID", VerifyDbnull(tmpObj._locationId));
                    oraCmd.Parameters.AddWithValue("@BULKCOUNT", VerifyDbnull(tmpObj._bulkCount));
                    oraCmd.Parameters.AddWithValue("@BATCH1COUNT", VerifyDbnull(tmpObj._batch1Count));
                    oraCmd.Parameters.AddWithValue("@BATCH2COUNT", VerifyDbnull(tmpObj._batch2Count));
                    oraCmd.Parameters.AddWithValue("@BOXCNT", VerifyDbnull(tmpObj._boxcnt));
                    oraCmd.Parameters.AddWithValue("@PRODUCTDATE", VerifyDbnull(tmpObj._productDate));
                    oraCmd.Parameters.AddWithValue("@VALIDDATE", VerifyDbnull(tmpObj._validDate));
                    oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
                    oraCmd.Parameters.AddWithValue("@WHTYPE", VerifyDbnull(tmpObj._whtype));
                    oraCmd.Parameters.AddWithValue("@PRICE", VerifyDbnull(tmpObj._price));
                    oraCmd.Parameters.AddWithValue("@PRIORITY", VerifyDbnull(tmpObj._priority));
                    oraCmd.Parameters.AddWithValue("@DESCRIPTION", VerifyDbnull(tmpObj._description));
                    oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
                    break;
                // Flag 10 names every column in its SET list, so every column parameter is added
                // along with @ID.
                case 10:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    oraCmd.Parameters.AddWithValue("@ORDERNO", VerifyDbnull(tmpObj._orderNo));
                    oraCmd.Parameters.AddWithValue("@GOODSID", VerifyDbnull(tmpObj._goodsId));
                    oraCmd.Parameters.AddWithValue("@SKUID", VerifyDbnull(tmpObj._skuId));
                    oraCmd.Parameters.AddWithValue("@SKUCODE", VerifyDbnull(tmpObj._skuCode));
                    oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch));
                    oraCmd.Parameters.AddWithValue("@LACKCOUNT", VerifyDbnull(tmpObj._lackCount));
                    oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count));
                    oraCmd.Parameters.AddWithValue("@LOCATIONID", VerifyDbnull(tmpObj._locationId));
                    oraCmd.Parameters.AddWithValue("@BULKCOUNT", VerifyDbnull(tmpObj._bulkCount));
                    oraCmd.Parameters.AddWithValue("@BATCH1COUNT", VerifyDbnull(tmpObj._batch1Count));
                    oraCmd.Parameters.AddWithValue("@BATCH2COUNT", VerifyDbnull(tmpObj._batch2Count));
                    oraCmd.Parameters.AddWithValue("@BOXCNT", VerifyDbnull(tmpObj._boxcnt));
                    oraCmd.Parameters.AddWithValue("@PRODUCTDATE", VerifyDbnull(tmpObj._productDate));
                    oraCmd.Parameters.AddWithValue("@VALIDDATE", VerifyDbnull(tmpObj._validDate));
                    oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
                    oraCmd.Parameters.AddWithValue("@WHTYPE", VerifyDbnull(tmpObj._whtype));
                    oraCmd.Parameters.AddWithValue("@PRICE", VerifyDbnull(tmpObj._price));
                    oraCmd.Parameters.AddWithValue("@PRIORITY", VerifyDbnull(tmpObj._priority));
                    oraCmd.Parameters.AddWithValue("@DESCRIPTION", VerifyDbnull(tmpObj._description));
                    oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
                    break;
                // The insert adds a parameter only for non-null fields, using the same tests and
                // order as getFields and getValues, so each @name in VALUES has a matching
                // parameter.
                case 1:
                	if(tmpObj._orderNo!=null) oraCmd.Parameters.AddWithValue("@ORDERNO", VerifyDbnull(tmpObj._orderNo)); 
                	if(tmpObj._goodsId!=null) oraCmd.Parameters.AddWithValue("@GOODSID", VerifyDbnull(tmpObj._goodsId)); 
                	if(tmpObj._skuId!=null) oraCmd.Parameters.AddWithValue("@SKUID", VerifyDbnull(tmpObj._skuId)); 
                	if(tmpObj._skuCode!=null) oraCmd.Parameters.AddWithValue("@SKUCODE", VerifyDbnull(tmpObj._skuCode)); 
                	if(tmpObj._batch!=null) oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch)); 
                	if(tmpObj._lackCount!=null) oraCmd.Parameters.AddWithValue("@LACKCOUNT", VerifyDbnull(tmpObj._lackCount)); 
                	if(tmpObj._count!=null) oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count)); 
                	if(tmpObj._locationId!=null) oraCmd.Parameters.AddWithValue("@LOCATIONID", VerifyDbnull(tmpObj._locationId)); 
                	if(tmpObj._bulkCount!=null) oraCmd.Parameters.AddWithValue("@BULKCOUNT", VerifyDbnull(tmpObj._bulkCount)); 
                	if(tmpObj._batch1Count!=null) oraCmd.Parameters.AddWithValue("@BATCH1COUNT", VerifyDbnull(tmpObj._batch1Count)); 
                	if(tmpObj._batch2Count!=null) oraCmd.Parameters.AddWithValue("@BATCH2COUNT", VerifyDbnull(tmpObj._batch2Count)); 
                	if(tmpObj._boxcnt!=null) oraCmd.Parameters.AddWithValue("@BOXCNT", VerifyDbnull(tmpObj._boxcnt)); 
                	if(tmpObj._productDate!=null) oraCmd.Parameters.AddWithValue("@PRODUCTDATE", VerifyDbnull(tmpObj._productDate)); 
                	if(tmpObj._validDate!=null) oraCmd.Parameters.AddWithValue("@VALIDDATE", VerifyDbnull(tmpObj._validDate)); 
                	if(tmpObj._state!=null) oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state)); 
                	if(tmpObj._whtype!=null) oraCmd.Parameters.AddWithValue("@WHTYPE", VerifyDbnull(tmpObj._whtype)); 
                	if(tmpObj._price!=null) oraCmd.Parameters.AddWithValue("@PRICE", VerifyDbnull(tmpObj._price)); 
                	if(tmpObj._priority!=null) oraCmd.Parameters.AddWithValue("@PRIORITY", VerifyDbnull(tmpObj._priority)); 
                	if(tmpObj._description!=null) oraCmd.Parameters.AddWithValue("@DESCRIPTION", VerifyDbnull(tmpObj._description)); 
                	if(tmpObj._operater!=null) oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater)); 
                    break;
            }
        }
        /// <summary>
        /// Reports InsWMS45 as the database instance the base class uses for this model's commands.
        /// </summary>
        protected override enumDbInstance instance
        {
            get { return enumDbInstance.InsWMS45; }
        }
    }
}
