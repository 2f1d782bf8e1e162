/*
 * Builds the SQL text and parameters for stock queries and updates, choosing the statement from
 * the operation code in _cust_op_flag. CmdPrepare first runs the base preparation, then casts
 * modelObj to WmsStock and reads positional arguments from its CmdParameters array. What each
 * index means depends on the case, so callers must fill the array in the order the chosen case
 * reads it. Paged cases use _rownumStart and _rownumEnd and return two result sets: the page rows,
 * then a total count. A code with no matching case adds no text or parameters here.
 */
using System;
using System.Data.SqlClient;
/*
若修改工程模块，通过 查找文件名WmsStock，找到相关待修改部分
*/
namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// Stock data access type; it overrides only CmdPrepare, so everything else it does comes from
    /// WmsStock_base_Imp.
    /// </summary>
    [Serializable]
    class WmsStock_Imp : WmsStock_base_Imp
    {
        /// <summary>
        /// Operation codes that select a case in CmdPrepare. The values only identify cases. They
        /// must stay distinct, because two equal constants used as case labels in one switch will
        /// not compile.
        /// </summary>
        internal static class OperatioCmd
        {
            public const int cust_fetch_all_alert = 98, cust_fetch_all = 99, cust_fetch_all_desc_alert = 101, cust_fetch_all_bulk_batch_alert = 102,
                cust_batch_by_locationId_skuId = 103, cust_fetch_all_bulk_alert = 199, cust_fetch_ext_by_goodId_batch = 200,
                cust_fetch_ext_by_skuCode = 202, cust_fetch_ext_by_goodsId = 203, cust_fetch_ext_by_location = 204,
                cust_fetch_ext_by_skuId = 2011, cust_fetch_inStock_MultiBoxNum = 300, cust_fecth_by_OrderNo = 400,
                cust_fetch_goods_by_keyWord = 401, cust_fetch_batches_by_goodsBatch = 500, cust_fetch_batches_by_skuId = 501,
                cust_fetch_batches_by_skuCode = 502, cust_fetch_details_by_locId = 600, cust_fetch_details_by_barcode = 605,
                cust_fetch_details_by_barcode_4wince = 610, cust_fetch_stockForLoc = 620, cust_fetch_stock_compare_erp = 700,
                cust_fetch_stockRecord_4wince = 800, cust_fetch_erpBalance_by_barcode = 900, cust_update_maintain_exception = 1000,
                cust_update_maintain_date = 1100, cust_fetch_by_skuId_condition = 1200, cust_fetch_free_locations = 1300,
                cust_fetch_all_reportInOut = 1400, cust_fetch_stockInLoc_pecent = 1500,
                cust_fetch_rC = 1600, cust_batch_by_locationId = 1610, cust_fetch_by_skuId = 1620;
        }
        /// <summary>
        /// Called with a command object and fills its CommandText and Parameters. base.CmdPrepare
        /// must run before the switch, because the cases read fields that the base class owns, such
        /// as modelObj, _cust_op_flag and the row-number bounds.
        /// </summary>
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            // This fragment starts with " and", so it can only follow an existing WHERE clause.
            // The cust_fetch_ext_* cases append it. In the location case it must come before "
            // order by".
            string stockState = " and locState =0 and state =0";//依据SQL视图 "WMS确认可用的货物（基于库存可用货物基础上加工）"
            //先获得会话信息
            base.CmdPrepare(sqlCmd);
            // The cast throws InvalidCastException if modelObj is not a WmsStock, and every case
            // depends on it.
            WmsStock _ObjModel = (WmsStock)modelObj;
            switch (_cust_op_flag)
            {                
                case OperatioCmd.cust_fetch_all://依据特定查询条件，单页查询
                    // CmdParameters[0] must be a ready-made condition fragment starting with "
                    // and", because it is appended after "WHERE 1=1". An empty string matches
                    // every row, and a null element makes ToString throw. Rows are numbered by ID,
                    // so the page is chosen in ID order and only then re-sorted by goodsID and
                    // batch. With start 21 and end 40, the inclusive BETWEEN returns rows numbered
                    // 21 through 40, which is 20 rows.
                    _strSql = @"SELECT *,ROW_NUMBER() OVER (ORDER BY ID) as sortNo  FROM v_stockGoods  WHERE 1=1 " + _ObjModel.CmdParameters[0].ToString();
                    //增加分页
                    _strSql = @"SELECT * FROM (" + _strSql + ")AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY goodsID,batch";
                     // The same condition is inserted a second time so the count covers the same
                     // filter as the page. The caller therefore receives the page first and the
                     // total count as a second result set.
                     _strSql += ";SELECT COUNT(*) FROM v_stockGoods  WHERE 1=1 " + _ObjModel.CmdParameters[0].ToString();
					sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    break;
                // Same paging pattern over the no-batch alert view, with rows numbered by goodsID.
                // The page is also sorted by goodsID.
                case OperatioCmd.cust_fetch_all_alert:
                    _strSql = @"SELECT *,ROW_NUMBER() OVER (ORDER BY goodsID) as sortNo  FROM v_stockGoodsSumNoBatchAlert  WHERE 1=1 " + _ObjModel.CmdParameters[0].ToString();
                    //增加分页
                    _strSql = @"SELECT * FROM (" + _strSql + ")AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY goodsID";
                    _strSql += ";SELECT COUNT(*) FROM v_stockGoodsSumNoBatchAlert  WHERE 1=1 " + _ObjModel.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    break;
                // Finds one exact stock record by goods, batch and location in the base table,
                // with no state filter. Index 0 is the goods ID, 1 the batch and 2 the location.
                case OperatioCmd.cust_fetch_rC:
                    _strSql = "SELECT * FROM t_wmsStock WHERE GOODSID = @GOODSID AND BATCH = @BATCH AND LOCATIONID =@LOCATIONID";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@GOODSID", _ObjModel.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@BATCH", _ObjModel.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@LOCATIONID", _ObjModel.CmdParameters[2]);
                    break;
                // Indexes are 0 goods ID, 1 batch and 2 whType. Parameters are matched by name, so
                // the order of the AddWithValue calls does not matter.
                case OperatioCmd.cust_fetch_ext_by_goodId_batch:
                    _strSql = "SELECT * FROM v_stockGoods WHERE whType=@whType and GOODSID = @GOODSID AND BATCH = @BATCH  ";
                    _strSql += stockState;
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@GOODSID", _ObjModel.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@BATCH", _ObjModel.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@whType", _ObjModel.CmdParameters[2]);
                    break;
                // Index 0 is the SKU ID and index 1 the whType. The result is limited to available
                // rows by stockState.
                case OperatioCmd.cust_fetch_ext_by_skuId:
                    _strSql = "SELECT * FROM v_stockGoods WHERE whType=@whType and SKUID= @SKUID  ";
                    _strSql += stockState;
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@SKUID", _ObjModel.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@whType", _ObjModel.CmdParameters[1]);
                    break;
                // Same shape as the SKU ID lookup, but keyed on the SKU code in index 0.
                case OperatioCmd.cust_fetch_ext_by_skuCode:
                    _strSql = "SELECT * FROM v_stockGoods WHERE whType=@whType and SKUCODE = @SKUCODE  ";
                    _strSql += stockState;
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@SKUCODE", _ObjModel.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@whType", _ObjModel.CmdParameters[1]);
                    break;
                // Returns every available row of one goods item in one warehouse type, across all
                // batches and locations.
                case OperatioCmd.cust_fetch_ext_by_goodsId:
                    _strSql = "SELECT * FROM v_stockGoods WHERE whType=@whType and GOODSID = @GOODSID ";
                    _strSql += stockState;
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@GOODSID", _ObjModel.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@whType", _ObjModel.CmdParameters[1]);
                    break;
                case OperatioCmd.cust_fetch_ext_by_location:
                    // Looks for other locations of the same goods type, owner and volume type that
                    // are not full (usedPercent < 1) and hold different goods. A null goodsABC on
                    // a location matches any class. Results are ordered by usedPercent ascending,
                    // so the least-filled come first, and TOP(@cnt) limits the count. This case
                    // reads indexes 1, 3, 4 and 5.
                    _strSql = " SELECT top(@cnt) *  FROM  [v_stockGoodsLocationStat] where whType=@whType and (storetype =1 or storetype=3) and  goodsid !=@goodsId  and  usedPercent <1 and  voltype=@volType  and goodsType=@goodsType  and ownercode =@ownercode and (goodsABC is null or goodsABC=@goodsABC) ";
                    _strSql += stockState;
                    _strSql += " order by usedpercent";
                    sqlCmd.CommandText = _strSql;
                    // Index 1 must hold a WmsGoods; anything else throws on the cast. Its type,
                    // owner, ABC class and ID supply four of the filters.
                    WmsGoods objGoods = (WmsGoods)_ObjModel.CmdParameters[1];
                    sqlCmd.Parameters.AddWithValue("@goodsType", objGoods.goodsType);
                    sqlCmd.Parameters.AddWithValue("@ownercode", objGoods.ownerCode);
                    sqlCmd.Parameters.AddWithValue("@goodsABC", objGoods.ABC);
                    sqlCmd.Parameters.AddWithValue("@goodsId", objGoods.goodsId);
                    sqlCmd.Parameters.AddWithValue("@volType", _ObjModel.CmdParameters[3]);
                    sqlCmd.Parameters.AddWithValue("@cnt", _ObjModel.CmdParameters[4]);
                    sqlCmd.Parameters.AddWithValue("@whType", _ObjModel.CmdParameters[5]);
                    break;
                case OperatioCmd.cust_fetch_inStock_MultiBoxNum:  //库存查询小整散
                    // Available quantity is COUNT - COUNTLOCK - COUNTOUT; for example, 10 - 3 - 2
                    // gives 5. The count statement wraps this same inner query, so the total
                    // matches the paged filter, including the name match and whType.
                    string strSqlForGoodsCount = @"SELECT V.*,LOC.COUNT - LOC.COUNTLOCK - LOC.COUNTOUT AS AVAILABLECOUNT ,ROW_NUMBER() OVER (ORDER BY LOC.ID DESC) as sortNo  FROM v_stockGoods LOC INNER JOIN V_WMSGOODS V  ON LOC.GOODSID = V.GOODSID WHERE 1=1  AND LOC.WHTYPE =@WHTYPE  AND V.GOODSNAME LIKE @GOODSNAME ";
                    _strSql = @" SELECT * FROM (" + strSqlForGoodsCount + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END";
                     _strSql += ";SELECT COUNT(*) FROM (" + strSqlForGoodsCount + ") AS COUNTTB";//获得记录总数
                    sqlCmd.CommandText = _strSql;
                    // The name is wrapped in % for a contains match. A null index 0 becomes "%%",
                    // which matches every non-null name.
                    sqlCmd.Parameters.AddWithValue("@GOODSNAME", "%" + _ObjModel.CmdParameters[0] + "%");
                    sqlCmd.Parameters.AddWithValue("@WHTYPE", _ObjModel.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    break;
                // Same paging pattern over the summed-description view, numbered by goodsID.
                case OperatioCmd.cust_fetch_all_desc_alert:
                     _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY goodsID) as sortNo  FROM [v_stockGoodsSumDesc]  WHERE 1=1 " + _ObjModel.CmdParameters[0].ToString();
					//增加分页
					_strSql = @"SELECT * FROM (" + _strSql + ")AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY goodsID,batch";
					_strSql += ";SELECT COUNT(*) FROM [v_stockGoodsSumDesc]  WHERE 1=1 " + _ObjModel.CmdParameters[0].ToString();
					sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    break;
                // Rows are numbered by avCount ascending, so the smallest available counts come
                // first on both the numbering and the page.
                case OperatioCmd.cust_fetch_all_bulk_batch_alert:
                    _strSql = @"SELECT *,ROW_NUMBER() OVER (ORDER BY avCount) as sortNo  FROM v_stockGoodsBulkBatchAlert  WHERE 1=1 " + _ObjModel.CmdParameters[0].ToString();
                    //增加分页
                    _strSql = @"SELECT * FROM (" + _strSql + ")AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY avCount";
                     _strSql += ";SELECT COUNT(*) FROM v_stockGoodsBulkBatchAlert  WHERE 1=1 " + _ObjModel.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    break;
                // Returns base stock rows at one location for one SKU, with no state filter. Index
                // 0 is the location and index 1 the SKU.
                case OperatioCmd.cust_batch_by_locationId_skuId:
                    _strSql = "SELECT * FROM t_wmsStock WHERE LOCATIONID =@LOCATIONID and skuId =@skuId";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@LOCATIONID", _ObjModel.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@skuId", _ObjModel.CmdParameters[1]);
                    break;
                // Returns every base stock row at one location.
                case OperatioCmd.cust_batch_by_locationId:
                    _strSql = "SELECT * FROM t_wmsStock WHERE LOCATIONID =@LOCATIONID";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@LOCATIONID", _ObjModel.CmdParameters[0]);
                    break;
                // Paged over the WMS-versus-ERP view, with rows numbered by GOODSID descending.
                // CmdParameters[0] is again a condition fragment used in both statements.
                case OperatioCmd.cust_fetch_all_bulk_alert:
                     _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY GOODSID DESC) as sortNo  FROM v_wmsStockVSerp WHERE 1=1 " + _ObjModel.CmdParameters[0].ToString();
					//增加分页
					_strSql = @"SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END";
					_strSql += ";SELECT COUNT(*) FROM v_wmsStockVSerp WHERE 1=1 " + _ObjModel.CmdParameters[0].ToString();
					sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    break;
                // Both the numbering and the final page use ID descending, so the newest IDs come
                // first.
                case OperatioCmd.cust_fetch_all_reportInOut:
                    _strSql = @"SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM [v_reportStockRecord]  WHERE 1=1 " + _ObjModel.CmdParameters[0].ToString();
                    _strSql = @"SELECT * FROM (" + _strSql + ")AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM v_reportStockRecord  WHERE 1=1 " + _ObjModel.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    break;
                // Returns all report records for one order number, unpaged.
                case OperatioCmd.cust_fecth_by_OrderNo:
                    _strSql = @"SELECT * FROM v_reportStockRecord WHERE ORDERNO = @ORDERNO";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@ORDERNO", _ObjModel.CmdParameters[0]);
                    break;
                // Indexes are 0 goods ID, 1 SKU ID, 2 batch and 3 whType as an enumWhType.
                // Convert.ToInt32 on the string form throws on non-numeric text. Ordering by
                // productDate, batch and createtime returns the oldest production first.
                case OperatioCmd.cust_fetch_goods_by_keyWord:
                    _strSql = "SELECT * FROM v_stockGoods s WHERE  goodsId = @goodsId  ";
                    int skuId = Convert.ToInt32(_ObjModel.CmdParameters[1].ToString());

                    //出库时，只取剩余有效期足够的货物
                    if (((Utils.enumWhType)_ObjModel.CmdParameters[3]) == Utils.enumWhType.out_task)
                        _strSql += " and validdate>getdate()+  " + Utils.WmsConstants.OUT_MIN_DAYS_VALIDTION_LEFT;

                    // A positive SKU ID takes precedence, and the batch is then ignored. The batch
                    // filter applies only when the SKU ID is 0 or less and the batch is non-empty.
                    // With neither, all batches of the goods qualify.
                    if (skuId > 0)
                    {
                        _strSql += " and skuId = @skuId ";
                        sqlCmd.Parameters.AddWithValue("@skuId", skuId);
                    }
                    else if (!string.IsNullOrEmpty(_ObjModel.CmdParameters[2].ToString()))
                    {
                        _strSql += " and batch = @batch ";
                        sqlCmd.Parameters.AddWithValue("@batch", _ObjModel.CmdParameters[2]);
                    }
                    // Keeps rows with stock on hand whose state is either in_stock or stock_alert.
                    // The enum values are passed as ints on the following lines.
                    _strSql += " and avCount > 0 and (state =@state1 or state =@state2) and  whType =@whType  ORDER BY productDate,batch,createtime";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@goodsId", _ObjModel.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@whType", _ObjModel.CmdParameters[3]);
                    sqlCmd.Parameters.AddWithValue("@state1", (int)Utils.enumStockState.in_stock);
                    sqlCmd.Parameters.AddWithValue("@state2", (int)Utils.enumStockState.stock_alert);
                    break;
                // Index order here is 0 goods ID, 1 volType, 2 batch and 3 whType, which differs
                // from the other batch lookups. Results are ordered by VALIDATIONTERM ascending.
                case OperatioCmd.cust_fetch_batches_by_goodsBatch:
                    _strSql = "SELECT * FROM v_stockGoods WHERE  GOODSID = @GOODSID AND BATCH = @BATCH AND VOLTYPE =@VOLTYPE AND WHTYPE =@WHTYPE  ORDER BY VALIDATIONTERM ASC";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@GOODSID", _ObjModel.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@VOLTYPE", _ObjModel.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@BATCH", _ObjModel.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@WHTYPE", _ObjModel.CmdParameters[3]);
                    break;
                // Indexes are 0 SKU ID, 1 volType and 2 whType. There is no state filter, unlike
                // the cust_fetch_ext cases.
                case OperatioCmd.cust_fetch_batches_by_skuId:
                    _strSql = "SELECT * FROM v_stockGoods WHERE SKUID =@SKUID  AND VOLTYPE =@VOLTYPE AND WHTYPE =@WHTYPE  ORDER BY VALIDATIONTERM ASC";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@SKUID", _ObjModel.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@VOLTYPE", _ObjModel.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@WHTYPE", _ObjModel.CmdParameters[2]);
                    break;
                // Same as the SKU ID batch lookup, keyed on the SKU code in index 0.
                case OperatioCmd.cust_fetch_batches_by_skuCode:
                    _strSql = "SELECT * FROM v_stockGoods WHERE SKUCODE=@SKUCODE AND  VOLTYPE =@VOLTYPE AND WHTYPE =@WHTYPE  ORDER BY VALIDATIONTERM ASC";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@SKUCODE", _ObjModel.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@VOLTYPE", _ObjModel.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@WHTYPE", _ObjModel.CmdParameters[2]);
                    break;
                // Lists every view row at one location, whatever its state.
                case OperatioCmd.cust_fetch_details_by_locId:
                    _strSql = " SELECT * FROM v_stockGoods where locationid =@locId";
                    sqlCmd.Parameters.AddWithValue("@locId", _ObjModel.CmdParameters[0]);
                    sqlCmd.CommandText =   _strSql;
                    break;
                // Returns view rows whose barcode equals index 0.
                case OperatioCmd.cust_fetch_details_by_barcode:
                    _strSql = " SELECT * FROM v_stockGoods where barcode =@barcode";
                    sqlCmd.Parameters.AddWithValue("@barcode", _ObjModel.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    break;
                // This view exposes the barcode under a non-ASCII column name, so the WHERE clause
                // must use that name.
                case OperatioCmd.cust_fetch_details_by_barcode_4wince:
                    _strSql = " SELECT * FROM v_stockGoods4Wince where 条码 =@barcode";
                    sqlCmd.Parameters.AddWithValue("@barcode", _ObjModel.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    break;
                // Builds the same base-table query as cust_batch_by_locationId, under its own
                // code.
                case OperatioCmd.cust_fetch_stockForLoc:
                    _strSql = " SELECT * FROM t_wmsStock where locationid =@locId";
                    sqlCmd.Parameters.AddWithValue("@locId", _ObjModel.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    break;
                // Returns at most one usedPercent value, or no row if the location has none in the
                // view.
                case OperatioCmd.cust_fetch_stockInLoc_pecent:
                    _strSql = "SELECT top (1) usedPercent from v_stockGoodsLocationStat where locationId =@locationid";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@locationid", _ObjModel.CmdParameters[0]);
                    break;
                // The template has two placeholders: {0} filters the WMS half and {1} filters the
                // subquery that picks ERP balances. The barcode in index 1 wins over the goods ID
                // in index 0, and one parameter serves both placeholders. When both are empty,
                // neither Format call runs and the text keeps its {0} and {1} markers. A null
                // index makes ToString throw.
                case OperatioCmd.cust_fetch_stock_compare_erp:
                    string compareBarcode = _ObjModel.CmdParameters[1].ToString();
                    string compareGoodsId = _ObjModel.CmdParameters[0].ToString();
                    // The WMS half sums avcount per goods and location, so there is one row per
                    // location. The ERP half returns one row per balance row, with an empty
                    // location.
                    _strSql = " SELECT 'WMS' as 来源,sum(avcount ) as 数量,locationId as 货位, min(batch) as 批号,max(productdate) as 生产日期,max(validdate) as  有效期至  FROM v_stockGoods where {0} group by goodsid,locationid   union all  SELECT  'ERP' as 来源,count AS 数量,'' AS 货位,batch as 批号,productdate as 生产日期,validDate AS 有效期至    FROM  v_erpGoodsBalance e where exists(select 1 from v_stockGoods where goodsId = e.goodsId and   {1}) ";
                    if (!string.IsNullOrEmpty(compareBarcode))
                    {
                        _strSql = string.Format(_strSql, " barcode=@barcode ", " barcode=@barcode ");
                        sqlCmd.Parameters.AddWithValue("@barcode", _ObjModel.CmdParameters[1]);
                    }
                    else if (!string.IsNullOrEmpty(compareGoodsId))
                    {
                        _strSql = string.Format(_strSql, " goodsId=@goodsId ", " goodsId=@goodsId ");
                        sqlCmd.Parameters.AddWithValue("@goodsId", _ObjModel.CmdParameters[0]);
                    }
                    sqlCmd.CommandText = _strSql;
                    break;
                // Convert.ToInt16 throws OverflowException for values outside the short range. A
                // value of 0 or less skips the WHERE clause and returns every row.
                case OperatioCmd.cust_fetch_stockRecord_4wince:
                    int operaterId = Convert.ToInt16(_ObjModel.CmdParameters[0]);
                    _strSql = " select * from v_reportStockRecordDownList4Up4winCE ";
                    if (operaterId > 0)
                    {
                        _strSql += " where operater  =@operaterId ";
                        sqlCmd.Parameters.AddWithValue("@operaterId", operaterId);
                    }
                    sqlCmd.CommandText = _strSql;
                    break;
                // Filtering on w.barcode drops ERP rows with no matching goods row, because their
                // barcode is null. The left join therefore keeps only matched rows with a positive
                // ERP count.
                case OperatioCmd.cust_fetch_erpBalance_by_barcode:
                    _strSql = " SELECT  w.*, e.count,e.batch,e.productDate,e.validdate from  v_erpGoodsBalance e left outer join v_wmsGoods w  on e.goodsId = w.GoodsId  where   w.barcode=@barcode and e.count > 0 ";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@barcode", _ObjModel.CmdParameters[0]);
                    break;
                // Index 0 is the SKU, 1 a state that is formatted by its enumStockLocationState
                // name, and 2 the operator. The date uses the current culture's short date format.
                case OperatioCmd.cust_update_maintain_exception:
                    string maintainDesc = string.Format("\n养护异常操作:{0}，操作人{1},时间{2}", ((Utils.enumStockLocationState)_ObjModel.CmdParameters[1]).ToString(), _ObjModel.CmdParameters[2], DateTime.Now.ToShortDateString());
                    // The same @state value is written to every stock row of the SKU, and @desc is
                    // appended to description. In SQL Server a NULL description plus text stays
                    // NULL under the default concat-null setting.
                    _strSql = " update t_wmsStock set state =@state, operater = @operId , lastmodified = getdate(), description +=@desc  where skuId=@skuId ;";
                    // Every location that holds a stock row for the SKU is given the same state
                    // and operator. The stock update runs first in the same batch.
                    _strSql += "; update t_wmsLocation set state =@state, operater = @operId , lastmodified = getdate()   where exists(select 1 from t_wmsStock where  skuId=@skuId and locationId =t_wmsLocation.locationId) ;";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@skuId", _ObjModel.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@state", _ObjModel.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@operId", _ObjModel.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@desc", maintainDesc);
                    break;
                // Stamps the maintenance date and operator on every stock row at the location.
                // Index 0 is the location and index 1 the operator.
                case OperatioCmd.cust_update_maintain_date:
                    _strSql = " update  a set maintaindate = getdate(),operater =@operId,lastmodified =getdate() from t_wmsStock as a  where  Locationid=@locId";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@locId", _ObjModel.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@operId", _ObjModel.CmdParameters[1]);
                    break;
                case OperatioCmd.cust_fetch_by_skuId_condition:
                    // Index 1 is appended raw after the SKU filter, so it must start with a
                    // connective such as " and". A null element becomes an empty string, leaving
                    // only the SKU filter.
                    _strSql = "select * from v_stockGoods  where skuId =@skuId " + _ObjModel.CmdParameters[1];
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@skuId", _ObjModel.CmdParameters[0]);
                    break;
                case OperatioCmd.cust_fetch_free_locations:
                    string abcCondition = "";
                    // When the ABC setting is on, each join also requires the free location's ABC
                    // class to match the goods.
                    if (Utils.WmsConstants.IN_STOCK_ABC)
                    {
                        abcCondition = " and f.ABC = g.ABC ";
                    }
                    // @cnt is split across three volume types: half for volType 0 and a quarter
                    // each for volTypes 1 and 2. With an integer count, 10 gives 5, 2 and 2, for 9
                    // rows in total; 3 gives 1, 0 and 0.
                    _strSql = "select top (@cnt/2) f.* ,'零货位' as locType,g.bulkMax as volume  from v_freelocations f inner join v_wmsgoods g on f.goodstype = g.goodstype and volType =0 " + abcCondition + " where g.goodsid=@goodsid  ";
                    // Each branch labels its rows with a locType text and takes volume from a
                    // different goods column: bulkMax, batchMax1 or batchMax2.
                    _strSql += "union all select top (@cnt/4) f.* ,'小整货位' as locType ,g.batchMax1 as volume from v_freelocations f inner join v_wmsgoods g on f.goodstype = g.goodstype and volType =1" + abcCondition + " where g.goodsid=@goodsid  ";
                    _strSql += "union all select top (@cnt/4) f.* ,'大整货位' as locType,g.batchMax2 as volume from v_freelocations f inner join v_wmsgoods g on f.goodstype = g.goodstype and volType =2" + abcCondition + " where g.goodsid=@goodsid  ";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@goodsid", _ObjModel.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@cnt", _ObjModel.CmdParameters[1]);
                    break;
                // Returns every view row for the SKU, with no warehouse type or state filter.
                case OperatioCmd.cust_fetch_by_skuId:
                    _strSql = "SELECT * FROM v_stockGoods WHERE   SKUID= @SKUID  ";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@SKUID", _ObjModel.CmdParameters[0]);
                    break;
                // Unlisted codes leave the command exactly as the base preparation set it.
                default:
                    break;
            }
        }
    }
}
