/*
 * Maps rows of dbo.T_ERP_SALE_D to Erp_sale_d_base objects and builds the parameterized SQL
 * commands that read and write them. datarowToModel fills each model field from a DataRow and also
 * fills a second, O-prefixed copy of it. That copy is the baseline getChangedFields later compares
 * against to build a partial UPDATE. CmdPrepare picks a statement from the base class's _op_flag
 * and the model in modelObj, sets it as the command text, then calls fillParameters, which
 * switches on the same flag to add the parameters that statement names. For inserts, getFields,
 * getValues and the CF_INSERT branch of fillParameters skip the same null fields in the same
 * order, so columns, placeholders and parameters stay aligned.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model {
    /// <summary>
    /// Lets instances be serialized by the runtime's serializers; field types held by this class or
    /// its base must allow that as well.
    /// </summary>
    [Serializable()]
    internal class Erp_sale_d_base_Imp : BaseModel_Imp {
        /// <summary>
        /// Copies a DataRow into the model passed as obj; obj must be an Erp_sale_d_base or the
        /// cast throws InvalidCastException. A column is read only when the row's table has it and
        /// its value is not DBNull, so a SELECT of a few columns leaves the other fields as they
        /// were. Numbers and booleans are converted by way of ToString, so a value that does not
        /// parse throws FormatException and leaves the copy half done.
        /// </summary>
        override protected void datarowToModel(DataRow dr, BaseModel obj) {
            // A null row leaves obj exactly as it was.
            if (dr == null) return;
            // tmpObj is the same object as obj, so every assignment below lands on the caller's
            // model.
            Erp_sale_d_base tmpObj = (Erp_sale_d_base)obj;

            // ID gets no O-prefixed copy, so it never takes part in change detection; the UPDATE
            // and DELETE paths use it only in the WHERE clause.
            if (dr.Table.Columns.Contains("id") && (!(dr["id"] is DBNull)))
            {                
                // The value goes through its string form, e.g. 42 becomes "42" and then 42 again;
                // text that is not a whole number throws FormatException.
                tmpObj.ID = Convert.ToInt32(dr["id"].ToString());
            }
            // Both the field and its O-prefixed twin get the same value. The twin records what was
            // loaded, so getChangedFields can later tell which fields were edited. The same
            // pattern repeats for every column below except lastmodified, createtime and dr.
            if (dr.Table.Columns.Contains("sale_order") && (!(dr["sale_order"] is DBNull)))
            {
                tmpObj._sale_order = dr["sale_order"].ToString();
                tmpObj._Osale_order = dr["sale_order"].ToString();
            }
            if (dr.Table.Columns.Contains("sale_order_sn") && (!(dr["sale_order_sn"] is DBNull)))
            {
                // A value outside the Int32 range makes Convert.ToInt32 throw OverflowException
                // rather than wrap.
                tmpObj._sale_order_sn = Convert.ToInt32(dr["sale_order_sn"].ToString());
                tmpObj._Osale_order_sn = Convert.ToInt32(dr["sale_order_sn"].ToString());
            }
            if (dr.Table.Columns.Contains("order_type") && (!(dr["order_type"] is DBNull)))
            {
                tmpObj._order_type = dr["order_type"].ToString();
                tmpObj._Oorder_type = dr["order_type"].ToString();
            }
            if (dr.Table.Columns.Contains("erp_state") && (!(dr["erp_state"] is DBNull)))
            {
                tmpObj._erp_state = Convert.ToInt32(dr["erp_state"].ToString());
                tmpObj._Oerp_state = Convert.ToInt32(dr["erp_state"].ToString());
            }
            if (dr.Table.Columns.Contains("wms_state") && (!(dr["wms_state"] is DBNull)))
            {
                tmpObj._wms_state = Convert.ToInt32(dr["wms_state"].ToString());
                tmpObj._Owms_state = Convert.ToInt32(dr["wms_state"].ToString());
            }
            if (dr.Table.Columns.Contains("purchseOrder") && (!(dr["purchseOrder"] is DBNull)))
            {
                tmpObj._purchseOrder = dr["purchseOrder"].ToString();
                tmpObj._OpurchseOrder = dr["purchseOrder"].ToString();
            }
            if (dr.Table.Columns.Contains("price") && (!(dr["price"] is DBNull)))
            {
                // Decimal columns are formatted and parsed with the current culture on both sides,
                // so the round trip returns the same value, e.g. 12.50 stays 12.50.
                tmpObj._price = Convert.ToDecimal(dr["price"].ToString());
                tmpObj._Oprice = Convert.ToDecimal(dr["price"].ToString());
            }
            if (dr.Table.Columns.Contains("packingQty") && (!(dr["packingQty"] is DBNull)))
            {
                tmpObj._packingQty = Convert.ToDecimal(dr["packingQty"].ToString());
                tmpObj._OpackingQty = Convert.ToDecimal(dr["packingQty"].ToString());
            }
            if (dr.Table.Columns.Contains("priority") && (!(dr["priority"] is DBNull)))
            {                
                tmpObj._priority = Convert.ToInt32(dr["priority"].ToString());
                tmpObj._Opriority = Convert.ToInt32(dr["priority"].ToString());
            }
            if (dr.Table.Columns.Contains("goods_id") && (!(dr["goods_id"] is DBNull)))
            {
                tmpObj._goods_id = dr["goods_id"].ToString();
                tmpObj._Ogoods_id = dr["goods_id"].ToString();
            }
            if (dr.Table.Columns.Contains("skuId") && (!(dr["skuId"] is DBNull)))
            {                
                // skuId is converted to an integer while skuCode below is kept as text; the two
                // are separate columns.
                tmpObj._skuId = Convert.ToInt32(dr["skuId"].ToString());
                tmpObj._OskuId = Convert.ToInt32(dr["skuId"].ToString());
            }
            if (dr.Table.Columns.Contains("skuCode") && (!(dr["skuCode"] is DBNull)))
            {
                tmpObj._skuCode = dr["skuCode"].ToString();
                tmpObj._OskuCode = dr["skuCode"].ToString();
            }
            if (dr.Table.Columns.Contains("batch") && (!(dr["batch"] is DBNull)))
            {
                tmpObj._batch = dr["batch"].ToString();
                tmpObj._Obatch = dr["batch"].ToString();
            }
            // Date-like columns are kept as the text the value's ToString produces, so if the
            // column holds a DateTime the text follows the current culture's format rather than a
            // fixed pattern.
            if (dr.Table.Columns.Contains("product_date") && (!(dr["product_date"] is DBNull)))
            {
                tmpObj._product_date = dr["product_date"].ToString();
                tmpObj._Oproduct_date = dr["product_date"].ToString();
            }
            if (dr.Table.Columns.Contains("save_date") && (!(dr["save_date"] is DBNull)))
            {
                tmpObj._save_date = dr["save_date"].ToString();
                tmpObj._Osave_date = dr["save_date"].ToString();
            }
            if (dr.Table.Columns.Contains("count") && (!(dr["count"] is DBNull)))
            {
                tmpObj._count = Convert.ToDecimal(dr["count"].ToString());
                tmpObj._Ocount = Convert.ToDecimal(dr["count"].ToString());
            }
            if (dr.Table.Columns.Contains("add_date") && (!(dr["add_date"] is DBNull)))
            {
                tmpObj._add_date = dr["add_date"].ToString();
                tmpObj._Oadd_date = dr["add_date"].ToString();
            }
            if (dr.Table.Columns.Contains("entid") && (!(dr["entid"] is DBNull)))
            {
                tmpObj._entid = dr["entid"].ToString();
                tmpObj._Oentid = dr["entid"].ToString();
            }
            if (dr.Table.Columns.Contains("orgid") && (!(dr["orgid"] is DBNull)))
            {
                tmpObj._orgid = dr["orgid"].ToString();
                tmpObj._Oorgid = dr["orgid"].ToString();
            }
            if (dr.Table.Columns.Contains("oppcontid") && (!(dr["oppcontid"] is DBNull)))
            {
                tmpObj._oppcontid = dr["oppcontid"].ToString();
                tmpObj._Ooppcontid = dr["oppcontid"].ToString();
            }
            if (dr.Table.Columns.Contains("whtype") && (!(dr["whtype"] is DBNull)))
            {                
                // whtype is converted to an integer while whname below stays text.
                tmpObj._whtype = Convert.ToInt32(dr["whtype"].ToString());
                tmpObj._Owhtype = Convert.ToInt32(dr["whtype"].ToString());
            }
            if (dr.Table.Columns.Contains("whname") && (!(dr["whname"] is DBNull)))
            {
                tmpObj._whname = dr["whname"].ToString();
                tmpObj._Owhname = dr["whname"].ToString();
            }
            if (dr.Table.Columns.Contains("suppliersId") && (!(dr["suppliersId"] is DBNull)))
            {
                tmpObj._suppliersId = dr["suppliersId"].ToString();
                tmpObj._OsuppliersId = dr["suppliersId"].ToString();
            }
            if (dr.Table.Columns.Contains("validBy") && (!(dr["validBy"] is DBNull)))
            {
                tmpObj._validBy = dr["validBy"].ToString();
                tmpObj._OvalidBy = dr["validBy"].ToString();
            }
            if (dr.Table.Columns.Contains("validByTime") && (!(dr["validByTime"] is DBNull)))
            {
                tmpObj._validByTime = dr["validByTime"].ToString();
                tmpObj._OvalidByTime = dr["validByTime"].ToString();
            }
            if (dr.Table.Columns.Contains("validBy1") && (!(dr["validBy1"] is DBNull)))
            {
                tmpObj._validBy1 = dr["validBy1"].ToString();
                tmpObj._OvalidBy1 = dr["validBy1"].ToString();
            }
            if (dr.Table.Columns.Contains("validByTime1") && (!(dr["validByTime1"] is DBNull)))
            {
                tmpObj._validByTime1 = dr["validByTime1"].ToString();
                tmpObj._OvalidByTime1 = dr["validByTime1"].ToString();
            }
            if (dr.Table.Columns.Contains("operater") && (!(dr["operater"] is DBNull)))
            {                
                // operater is converted to an integer, unlike validBy and validBy1, which stay
                // text.
                tmpObj._operater = Convert.ToInt32(dr["operater"].ToString());
                tmpObj._Ooperater = Convert.ToInt32(dr["operater"].ToString());
            }
            if (dr.Table.Columns.Contains("locationid") && (!(dr["locationid"] is DBNull)))
            {
                tmpObj._locationid = dr["locationid"].ToString();
                tmpObj._Olocationid = dr["locationid"].ToString();
            }
            if (dr.Table.Columns.Contains("liangdeng") && (!(dr["liangdeng"] is DBNull)))
            {                
                // Convert.ToBoolean on a string accepts only "True" or "False" in any letter case,
                // which is what a bool value gives from ToString; any other text, such as "1",
                // throws FormatException.
                tmpObj._liangdeng = Convert.ToBoolean(dr["liangdeng"].ToString());
                tmpObj._Oliangdeng = Convert.ToBoolean(dr["liangdeng"].ToString());
            }
            if (dr.Table.Columns.Contains("fuhezt") && (!(dr["fuhezt"] is DBNull)))
            {                
                tmpObj._fuhezt = Convert.ToBoolean(dr["fuhezt"].ToString());
                tmpObj._Ofuhezt = Convert.ToBoolean(dr["fuhezt"].ToString());
            }
            if (dr.Table.Columns.Contains("dengmie") && (!(dr["dengmie"] is DBNull)))
            {                
                tmpObj._dengmie = Convert.ToBoolean(dr["dengmie"].ToString());
                tmpObj._Odengmie = Convert.ToBoolean(dr["dengmie"].ToString());
            }
            // lastmodified, createtime and dr are read without a snapshot. None of them is written
            // by the statements built here, except LASTMODIFIED, which the UPDATE paths set to the
            // server's getdate().
            if (dr.Table.Columns.Contains("lastmodified") && (!(dr["lastmodified"] is DBNull)))
            {
                tmpObj._lastmodified = dr["lastmodified"].ToString();
            }
            if (dr.Table.Columns.Contains("createtime") && (!(dr["createtime"] is DBNull)))
            {
                tmpObj._createtime = dr["createtime"].ToString();
            }
            if (dr.Table.Columns.Contains("dr") && (!(dr["dr"] is DBNull)))
            {                
                // This is the flag that the list, count and max-ID queries filter on with DR = 1.
                tmpObj._dr = Convert.ToBoolean(dr["dr"].ToString());
            }
        }

        /// <summary>
        /// Builds the SQL text for the operation in _op_flag against the model held in modelObj,
        /// assigns it to the command, and then adds parameters. Text and parameters are chosen by
        /// two separate switches on the same flag, so a new operation has to be added to both.
        /// Otherwise the text would name parameters the command never receives.
        /// </summary>
        override protected void CmdPrepare(SqlCommand oraCmd)
        {

            // modelObj must hold an Erp_sale_d_base, or this cast throws InvalidCastException.
            Erp_sale_d_base tmpObj = (Erp_sale_d_base)modelObj;
            switch (_op_flag)
            {
                case ControlFlag.CF_INSERT:
                    // {0} gets the column list and {1} the placeholder list. Both skip null fields
                    // in the same order, so the Nth column pairs with the Nth placeholder.
                    // Example: if only _sale_order and _price are non-null, the text becomes
                    // INSERT INTO dbo.T_ERP_SALE_D(SALE_ORDER,PRICE) VALUES(@SALE_ORDER,@PRICE ).
                    _strSql = @"INSERT INTO dbo.T_ERP_SALE_D({0}) VALUES({1} )";

                    // Both lists are computed fresh on each call from the model's current field
                    // values.
                    _strSql = string.Format(_strSql, getFields(tmpObj), getValues(tmpObj));

                    break;
                case ControlFlag.CF_MODIFY_ALL:
                    // Partial update: getChangedFields supplies the whole SET clause, starting
                    // with " set ", so only edited columns plus LASTMODIFIED are written. The
                    // O-prefixed snapshot has to reflect the stored row, as it does after loading
                    // through datarowToModel, for the comparison to pick the right columns.
                    _strSql = @"UPDATE dbo.T_ERP_SALE_D {0} WHERE ID = @ID";

                    _strSql = string.Format(_strSql, getChangedFields(tmpObj));

                    break;
                case ControlFlag.CF_MODIFY_FIXED:
                    // Full update: every data column is overwritten from the model whether edited
                    // or not, and LASTMODIFIED takes the server time from getdate().
                    _strSql = @"UPDATE dbo.T_ERP_SALE_D SET SALE_ORDER = @SALE_ORDER,SALE_ORDER_SN = @SALE_ORDER_SN,ORDER_TYPE = @ORDER_TYPE,ERP_STATE = @ERP_STATE,WMS_STATE = @WMS_STATE,PURCHSEORDER = @PURCHSEORDER,PRICE = @PRICE,PACKINGQTY = @PACKINGQTY,PRIORITY = @PRIORITY,GOODS_ID = @GOODS_ID,SKUID = @SKUID,SKUCODE = @SKUCODE,BATCH = @BATCH,PRODUCT_DATE = @PRODUCT_DATE,SAVE_DATE = @SAVE_DATE,COUNT = @COUNT,ADD_DATE = @ADD_DATE,ENTID = @ENTID,ORGID = @ORGID,OPPCONTID = @OPPCONTID,WHTYPE = @WHTYPE,WHNAME = @WHNAME,SUPPLIERSID = @SUPPLIERSID,VALIDBY = @VALIDBY,VALIDBYTIME = @VALIDBYTIME,VALIDBY1 = @VALIDBY1,VALIDBYTIME1 = @VALIDBYTIME1,OPERATER = @OPERATER,LOCATIONID = @LOCATIONID,LIANGDENG = @LIANGDENG,FUHEZT = @FUHEZT,DENGMIE = @DENGMIE,LASTMODIFIED = getdate()";
                    _strSql += "  WHERE ID = @ID";
                    break;
                case ControlFlag.CF_DELETE_PHISICAL:

                    // Removes the row with the model's ID outright instead of touching its DR
                    // value.
                    _strSql = @"delete from dbo.T_ERP_SALE_D";
                    _strSql += "  WHERE ID = @ID";

                    break;
                case ControlFlag.CF_SELECT_BY_ID:

                    // Fetches one row by ID with no DR filter, so the row comes back whatever its
                    // DR value.
                    _strSql = @"SELECT * FROM dbo.T_ERP_SALE_D";
                    _strSql += "  WHERE ID = @ID";

                    break;
                case ControlFlag.CF_SELECT_ALL:

                    // Without paging, every row with DR = 1 is returned, in no stated order.
                    _strSql = @"SELECT * FROM dbo.T_ERP_SALE_D  WHERE DR =1 ";
                    // With paging, rows are numbered from 1 by ID descending, and BETWEEN keeps
                    // both ends. So @START = 11 and @END = 20 return the 11th to 20th highest IDs,
                    // which is ten rows. The inner query already keeps DR = 1, so the outer repeat
                    // of that filter does not change the result.
                    if (rownumEnd > 0)
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_ERP_SALE_D WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";

                    break;
                case ControlFlag.CF_SELECT_ALL_COUNT:

                    // Sends two statements in one batch, so the reader gets two result sets: first
                    // the rows with DR = 1, then their count. This path is never paged.
                    _strSql = @"SELECT * FROM dbo.T_ERP_SALE_D ";
                    _strSql += "  WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_ERP_SALE_D  WHERE DR =1";

                    break;
                case ControlFlag.CF_SELECT_MAX_ID:

                    // Returns MAX(ID) over rows with DR = 1, or NULL when no such row exists.
                    _strSql = @"SELECT MAX(ID)  FROM dbo.T_ERP_SALE_D ";
                    _strSql += "  WHERE DR =1";

                    break;
                case ControlFlag.CF_SELECT_COUNT:

                    // Returns the number of rows with DR = 1 as a single value; no parameters are
                    // needed.
                    _strSql = @"SELECT COUNT(*) FROM T_ERP_SALE_D  WHERE DR =1";
                    break;
            }

            // If _op_flag matches none of the cases above, _strSql keeps whatever value it held
            // before this call.
            oraCmd.CommandText = _strSql;

            // Parameters are added only after the text is set, and fillParameters switches on the
            // same _op_flag to pick them.
            fillParameters(oraCmd, tmpObj);
        }

        #region 拼SQL语句

        /// <summary>
        /// 拼insert语句的fields
        /// </summary>
        /// <returns></returns>
        private string getFields(Erp_sale_d_base tmpObj)
        {
            // Starts empty and appends "NAME," for each non-null field, in the same fixed order as
            // getValues and the CF_INSERT branch of fillParameters.
            string fields = "";

            // The test looks at the working field, not the O-prefixed snapshot, so any value
            // present on the model is inserted whether or not it was edited.
            fields += (tmpObj._sale_order == null ? "" : "SALE_ORDER,");
						fields += (tmpObj._sale_order_sn == null ? "" : "SALE_ORDER_SN,");
						fields += (tmpObj._order_type == null ? "" : "ORDER_TYPE,");
						fields += (tmpObj._erp_state == null ? "" : "ERP_STATE,");
						fields += (tmpObj._wms_state == null ? "" : "WMS_STATE,");
						fields += (tmpObj._purchseOrder == null ? "" : "PURCHSEORDER,");
						fields += (tmpObj._price == null ? "" : "PRICE,");
						fields += (tmpObj._packingQty == null ? "" : "PACKINGQTY,");
						fields += (tmpObj._priority == null ? "" : "PRIORITY,");
						fields += (tmpObj._goods_id == null ? "" : "GOODS_ID,");
						fields += (tmpObj._skuId == null ? "" : "SKUID,");
						fields += (tmpObj._skuCode == null ? "" : "SKUCODE,");
						fields += (tmpObj._batch == null ? "" : "BATCH,");
						fields += (tmpObj._product_date == null ? "" : "PRODUCT_DATE,");
						fields += (tmpObj._save_date == null ? "" : "SAVE_DATE,");
						fields += (tmpObj._count == null ? "" : "COUNT,");
						fields += (tmpObj._add_date == null ? "" : "ADD_DATE,");
						fields += (tmpObj._entid == null ? "" : "ENTID,");
						fields += (tmpObj._orgid == null ? "" : "ORGID,");
						fields += (tmpObj._oppcontid == null ? "" : "OPPCONTID,");
						fields += (tmpObj._whtype == null ? "" : "WHTYPE,");
						fields += (tmpObj._whname == null ? "" : "WHNAME,");
						fields += (tmpObj._suppliersId == null ? "" : "SUPPLIERSID,");
						fields += (tmpObj._validBy == null ? "" : "VALIDBY,");
						fields += (tmpObj._validByTime == null ? "" : "VALIDBYTIME,");
						fields += (tmpObj._validBy1 == null ? "" : "VALIDBY1,");
						fields += (tmpObj._validByTime1 == null ? "" : "VALIDBYTIME1,");
						fields += (tmpObj._operater == null ? "" : "OPERATER,");
						fields += (tmpObj._locationid == null ? "" : "LOCATIONID,");
						fields += (tmpObj._liangdeng == null ? "" : "LIANGDENG,");
						fields += (tmpObj._fuhezt == null ? "" : "FUHEZT,");
						fields += (tmpObj._dengmie == null ? "" : "DENGMIE,");

            // Drops the trailing comma, e.g. "SALE_ORDER,PRICE," becomes "SALE_ORDER,PRICE". If
            // every field is null, the string is empty and Substring(0, -1) throws
            // ArgumentOutOfRangeException, so an insert needs at least one non-null field.
            return fields.Substring(0,fields.Length - 1);
        }

        /// <summary>
        /// 拼insert语句的values
        /// </summary>
        /// <returns></returns>
        private string getValues(Erp_sale_d_base tmpObj)
        {
            // Mirrors getFields placeholder for placeholder. Reordering or adding a line here
            // without the same change in getFields and in the CF_INSERT parameter branch would
            // pair values with the wrong columns.
            string values = "";

            values += (tmpObj._sale_order == null ? "" : "@SALE_ORDER,");
						values += (tmpObj._sale_order_sn == null ? "" : "@SALE_ORDER_SN,");
						values += (tmpObj._order_type == null ? "" : "@ORDER_TYPE,");
						values += (tmpObj._erp_state == null ? "" : "@ERP_STATE,");
						values += (tmpObj._wms_state == null ? "" : "@WMS_STATE,");
						values += (tmpObj._purchseOrder == null ? "" : "@PURCHSEORDER,");
						values += (tmpObj._price == null ? "" : "@PRICE,");
						values += (tmpObj._packingQty == null ? "" : "@PACKINGQTY,");
						values += (tmpObj._priority == null ? "" : "@PRIORITY,");
						values += (tmpObj._goods_id == null ? "" : "@GOODS_ID,");
						values += (tmpObj._skuId == null ? "" : "@SKUID,");
						values += (tmpObj._skuCode == null ? "" : "@SKUCODE,");
						values += (tmpObj._batch == null ? "" : "@BATCH,");
						values += (tmpObj._product_date == null ? "" : "@PRODUCT_DATE,");
						values += (tmpObj._save_date == null ? "" : "@SAVE_DATE,");
						values += (tmpObj._count == null ? "" : "@COUNT,");
						values += (tmpObj._add_date == null ? "" : "@ADD_DATE,");
						values += (tmpObj._entid == null ? "" : "@ENTID,");
						values += (tmpObj._orgid == null ? "" : "@ORGID,");
						values += (tmpObj._oppcontid == null ? "" : "@OPPCONTID,");
						values += (tmpObj._whtype == null ? "" : "@WHTYPE,");
						values += (tmpObj._whname == null ? "" : "@WHNAME,");
						values += (tmpObj._suppliersId == null ? "" : "@SUPPLIERSID,");
						values += (tmpObj._validBy == null ? "" : "@VALIDBY,");
						values += (tmpObj._validByTime == null ? "" : "@VALIDBYTIME,");
						values += (tmpObj._validBy1 == null ? "" : "@VALIDBY1,");
						values += (tmpObj._validByTime1 == null ? "" : "@VALIDBYTIME1,");
						values += (tmpObj._operater == null ? "" : "@OPERATER,");
						values += (tmpObj._locationid == null ? "" : "@LOCATIONID,");
						values += (tmpObj._liangdeng == null ? "" : "@LIANGDENG,");
						values += (tmpObj._fuhezt == null ? "" : "@FUHEZT,");
						values += (tmpObj._dengmie == null ? "" : "@DENGMIE,");

            // Same trailing-comma trim as getFields, with the same exception when nothing was
            // appended.
            return values.Substring(0, values.Length - 1);
        }

        /// <summary>
        /// 拼update set语句的fields
        /// </summary>
        /// <returns></returns>
        private string getChangedFields(Erp_sale_d_base tmpObj)
        {
            // The text starts with " set " because the UPDATE template places it straight after
            // the table name.
            string fields = " set ";

            // A column is added only when its current value differs from the O-prefixed value
            // saved at load time. A field that was edited and then set back to its loaded value
            // counts as unchanged and is not written.
            if (tmpObj._sale_order != tmpObj._Osale_order)
            {
                fields += "SALE_ORDER  = @SALE_ORDER,";
            }
            if (tmpObj._sale_order_sn != tmpObj._Osale_order_sn)
            {
                fields += "SALE_ORDER_SN  = @SALE_ORDER_SN,";
            }
            if (tmpObj._order_type != tmpObj._Oorder_type)
            {
                fields += "ORDER_TYPE  = @ORDER_TYPE,";
            }
            if (tmpObj._erp_state != tmpObj._Oerp_state)
            {
                fields += "ERP_STATE  = @ERP_STATE,";
            }
            if (tmpObj._wms_state != tmpObj._Owms_state)
            {
                fields += "WMS_STATE  = @WMS_STATE,";
            }
            if (tmpObj._purchseOrder != tmpObj._OpurchseOrder)
            {
                fields += "PURCHSEORDER  = @PURCHSEORDER,";
            }
            if (tmpObj._price != tmpObj._Oprice)
            {
                fields += "PRICE  = @PRICE,";
            }
            if (tmpObj._packingQty != tmpObj._OpackingQty)
            {
                fields += "PACKINGQTY  = @PACKINGQTY,";
            }
            if (tmpObj._priority != tmpObj._Opriority)
            {
                fields += "PRIORITY  = @PRIORITY,";
            }
            if (tmpObj._goods_id != tmpObj._Ogoods_id)
            {
                fields += "GOODS_ID  = @GOODS_ID,";
            }
            if (tmpObj._skuId != tmpObj._OskuId)
            {
                fields += "SKUID  = @SKUID,";
            }
            if (tmpObj._skuCode != tmpObj._OskuCode)
            {
                fields += "SKUCODE  = @SKUCODE,";
            }
            if (tmpObj._batch != tmpObj._Obatch)
            {
                fields += "BATCH  = @BATCH,";
            }
            if (tmpObj._product_date != tmpObj._Oproduct_date)
            {
                fields += "PRODUCT_DATE  = @PRODUCT_DATE,";
            }
            if (tmpObj._save_date != tmpObj._Osave_date)
            {
                fields += "SAVE_DATE  = @SAVE_DATE,";
            }
            if (tmpObj._count != tmpObj._Ocount)
            {
                fields += "COUNT  = @COUNT,";
            }
            if (tmpObj._add_date != tmpObj._Oadd_date)
            {
                fields += "ADD_DATE  = @ADD_DATE,";
            }
            if (tmpObj._entid != tmpObj._Oentid)
            {
                fields += "ENTID  = @ENTID,";
            }
            if (tmpObj._orgid != tmpObj._Oorgid)
            {
                fields += "ORGID  = @ORGID,";
            }
            if (tmpObj._oppcontid != tmpObj._Ooppcontid)
            {
                fields += "OPPCONTID  = @OPPCONTID,";
            }
            if (tmpObj._whtype != tmpObj._Owhtype)
            {
                fields += "WHTYPE  = @WHTYPE,";
            }
            if (tmpObj._whname != tmpObj._Owhname)
            {
                fields += "WHNAME  = @WHNAME,";
            }
            if (tmpObj._suppliersId != tmpObj._OsuppliersId)
            {
                fields += "SUPPLIERSID  = @SUPPLIERSID,";
            }
            if (tmpObj._validBy != tmpObj._OvalidBy)
            {
                fields += "VALIDBY  = @VALIDBY,";
            }
            if (tmpObj._validByTime != tmpObj._OvalidByTime)
            {
                fields += "VALIDBYTIME  = @VALIDBYTIME,";
            }
            if (tmpObj._validBy1 != tmpObj._OvalidBy1)
            {
                fields += "VALIDBY1  = @VALIDBY1,";
            }
            if (tmpObj._validByTime1 != tmpObj._OvalidByTime1)
            {
                fields += "VALIDBYTIME1  = @VALIDBYTIME1,";
            }
            if (tmpObj._operater != tmpObj._Ooperater)
            {
                fields += "OPERATER  = @OPERATER,";
            }
            if (tmpObj._locationid != tmpObj._Olocationid)
            {
                fields += "LOCATIONID  = @LOCATIONID,";
            }
            if (tmpObj._liangdeng != tmpObj._Oliangdeng)
            {
                fields += "LIANGDENG  = @LIANGDENG,";
            }
            if (tmpObj._fuhezt != tmpObj._Ofuhezt)
            {
                fields += "FUHEZT  = @FUHEZT,";
            }
            if (tmpObj._dengmie != tmpObj._Odengmie)
            {
                fields += "DENGMIE  = @DENGMIE,";
            }

            // LASTMODIFIED is appended last and always. This closes the list without a trailing
            // comma and keeps the SET clause valid when nothing else changed, giving " set
            // LASTMODIFIED  = getdate()". With only PRICE edited, the result is " set PRICE  =
            // @PRICE,LASTMODIFIED  = getdate()".
            fields += "LASTMODIFIED  = getdate()";

            return fields;
        }

        /// <summary>
        /// 为Command填充参数
        /// </summary>
        /// <param name="oraCmd"></param>
        /// <param name="tmpObj">参数值</param>
        private void fillParameters(SqlCommand oraCmd, Erp_sale_d_base tmpObj)
        {
            // Adds the parameters for the statement CmdPrepare built under the same _op_flag; each
            // name must match a placeholder spelled the same way in that text.
            switch (_op_flag)
            {
                case ControlFlag.CF_DELETE_PHISICAL:
                    // Delete needs only @ID, taken from the model's ID.
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);

                    break;
                case ControlFlag.CF_SELECT_BY_ID:
                    // Select by ID likewise needs only @ID.
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);

                    break;
                case ControlFlag.CF_SELECT_MAX_ID:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);

                    break;
                case ControlFlag.CF_SELECT_ALL:
                    // @START and @END are added only when paging is on, matching the test
                    // CmdPrepare uses to choose the ROW_NUMBER query; both bounds are inclusive.
                    if (rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);

                    }
                    break;
                // These flags add no parameters. CF_SELECT_COUNT matches no case here and also
                // gets none, since its query embeds DR = 1 as a literal.
                case ControlFlag.CF_RESET:
                case ControlFlag.CF_SELECT_ALL_COUNT:
                    break;
                case ControlFlag.CF_MODIFY_ALL:
                    // Every column parameter is added, not just the changed ones, so whichever
                    // subset getChangedFields put in the SET clause finds its parameter. Each
                    // value passes through VerifyDbnull from the base class before it is added.
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    oraCmd.Parameters.AddWithValue("@SALE_ORDER", VerifyDbnull(tmpObj._sale_order));
                    oraCmd.Parameters.AddWithValue("@SALE_ORDER_SN", VerifyDbnull(tmpObj._sale_order_sn));
                    oraCmd.Parameters.AddWithValue("@ORDER_TYPE", VerifyDbnull(tmpObj._order_type));
                    oraCmd.Parameters.AddWithValue("@ERP_STATE", VerifyDbnull(tmpObj._erp_state));
                    oraCmd.Parameters.AddWithValue("@WMS_STATE", VerifyDbnull(tmpObj._wms_state));
                    oraCmd.Parameters.AddWithValue("@PURCHSEORDER", VerifyDbnull(tmpObj._purchseOrder));
                    oraCmd.Parameters.AddWithValue("@PRICE", VerifyDbnull(tmpObj._price));
                    oraCmd.Parameters.AddWithValue("@PACKINGQTY", VerifyDbnull(tmpObj._packingQty));
                    oraCmd.Parameters.AddWithValue("@PRIORITY", VerifyDbnull(tmpObj._priority));
                    oraCmd.Parameters.AddWithValue("@GOODS_ID", VerifyDbnull(tmpObj._goods_id));
                    oraCmd.Parameters.AddWithValue("@SKUID", VerifyDbnull(tmpObj._skuId));
                    oraCmd.Parameters.AddWithValue("@SKUCODE", VerifyDbnull(tmpObj._skuCode));
                    oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch));
                    oraCmd.Parameters.AddWithValue("@PRODUCT_DATE", VerifyDbnull(tmpObj._product_date));
                    oraCmd.Parameters.AddWithValue("@SAVE_DATE", VerifyDbnull(tmpObj._save_date));
                    oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count));
                    oraCmd.Parameters.AddWithValue("@ADD_DATE", VerifyDbnull(tmpObj._add_date));
                    oraCmd.Parameters.AddWithValue("@ENTID", VerifyDbnull(tmpObj._entid));
                    oraCmd.Parameters.AddWithValue("@ORGID", VerifyDbnull(tmpObj._orgid));
                    oraCmd.Parameters.AddWithValue("@OPPCONTID", VerifyDbnull(tmpObj._oppcontid));
                    oraCmd.Parameters.AddWithValue("@WHTYPE", VerifyDbnull(tmpObj._whtype));
                    oraCmd.Parameters.AddWithValue("@WHNAME", VerifyDbnull(tmpObj._whname));
                    oraCmd.Parameters.AddWithValue("@SUPPLIERSID", VerifyDbnull(tmpObj._suppliersId));
                    oraCmd.Parameters.AddWithValue("@VALIDBY", VerifyDbnull(tmpObj._validBy));
                    oraCmd.Parameters.AddWithValue("@VALIDBYTIME", VerifyDbnull(tmpObj._validByTime));
                    oraCmd.Parameters.AddWithValue("@VALIDBY1", VerifyDbnull(tmpObj._validBy1));
                    oraCmd.Parameters.AddWithValue("@VALIDBYTIME1", VerifyDbnull(tmpObj._validByTime1));
                    oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
                    oraCmd.Parameters.AddWithValue("@LOCATIONID", VerifyDbnull(tmpObj._locationid));
                    oraCmd.Parameters.AddWithValue("@LIANGDENG", VerifyDbnull(tmpObj._liangdeng));
                    oraCmd.Parameters.AddWithValue("@FUHEZT", VerifyDbnull(tmpObj._fuhezt));
                    oraCmd.Parameters.AddWithValue("@DENGMIE", VerifyDbnull(tmpObj._dengmie));

                    break;

                case ControlFlag.CF_MODIFY_FIXED:
                    // Same full parameter set as the partial update; here it matches the fixed SET
                    // list of CF_MODIFY_FIXED column for column, plus @ID for the WHERE clause.
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    oraCmd.Parameters.AddWithValue("@SALE_ORDER", VerifyDbnull(tmpObj._sale_order));
                    oraCmd.Parameters.AddWithValue("@SALE_ORDER_SN", VerifyDbnull(tmpObj._sale_order_sn));
                    oraCmd.Parameters.AddWithValue("@ORDER_TYPE", VerifyDbnull(tmpObj._order_type));
                    oraCmd.Parameters.AddWithValue("@ERP_STATE", VerifyDbnull(tmpObj._erp_state));
                    oraCmd.Parameters.AddWithValue("@WMS_STATE", VerifyDbnull(tmpObj._wms_state));
                    oraCmd.Parameters.AddWithValue("@PURCHSEORDER", VerifyDbnull(tmpObj._purchseOrder));
                    oraCmd.Parameters.AddWithValue("@PRICE", VerifyDbnull(tmpObj._price));
                    oraCmd.Parameters.AddWithValue("@PACKINGQTY", VerifyDbnull(tmpObj._packingQty));
                    oraCmd.Parameters.AddWithValue("@PRIORITY", VerifyDbnull(tmpObj._priority));
                    oraCmd.Parameters.AddWithValue("@GOODS_ID", VerifyDbnull(tmpObj._goods_id));
                    oraCmd.Parameters.AddWithValue("@SKUID", VerifyDbnull(tmpObj._skuId));
                    oraCmd.Parameters.AddWithValue("@SKUCODE", VerifyDbnull(tmpObj._skuCode));
                    oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch));
                    oraCmd.Parameters.AddWithValue("@PRODUCT_DATE", VerifyDbnull(tmpObj._product_date));
                    oraCmd.Parameters.AddWithValue("@SAVE_DATE", VerifyDbnull(tmpObj._save_date));
                    oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count));
                    oraCmd.Parameters.AddWithValue("@ADD_DATE", VerifyDbnull(tmpObj._add_date));
                    oraCmd.Parameters.AddWithValue("@ENTID", VerifyDbnull(tmpObj._entid));
                    oraCmd.Parameters.AddWithValue("@ORGID", VerifyDbnull(tmpObj._orgid));
                    oraCmd.Parameters.AddWithValue("@OPPCONTID", VerifyDbnull(tmpObj._oppcontid));
                    oraCmd.Parameters.AddWithValue("@WHTYPE", VerifyDbnull(tmpObj._whtype));
                    oraCmd.Parameters.AddWithValue("@WHNAME", VerifyDbnull(tmpObj._whname));
                    oraCmd.Parameters.AddWithValue("@SUPPLIERSID", VerifyDbnull(tmpObj._suppliersId));
                    oraCmd.Parameters.AddWithValue("@VALIDBY", VerifyDbnull(tmpObj._validBy));
                    oraCmd.Parameters.AddWithValue("@VALIDBYTIME", VerifyDbnull(tmpObj._validByTime));
                    oraCmd.Parameters.AddWithValue("@VALIDBY1", VerifyDbnull(tmpObj._validBy1));
                    oraCmd.Parameters.AddWithValue("@VALIDBYTIME1", VerifyDbnull(tmpObj._validByTime1));
                    oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
                    oraCmd.Parameters.AddWithValue("@LOCATIONID", VerifyDbnull(tmpObj._locationid));
                    oraCmd.Parameters.AddWithValue("@LIANGDENG", VerifyDbnull(tmpObj._liangdeng));
                    oraCmd.Parameters.AddWithValue("@FUHEZT", VerifyDbnull(tmpObj._fuhezt));
                    oraCmd.Parameters.AddWithValue("@DENGMIE", VerifyDbnull(tmpObj._dengmie));

                    break;
                case ControlFlag.CF_INSERT:
                    // Each parameter is added under the same non-null test that getFields and
                    // getValues use, so the parameters added equal the placeholders in the INSERT
                    // text, no more and no fewer.
                    if (tmpObj._sale_order != null) oraCmd.Parameters.AddWithValue("@SALE_ORDER", VerifyDbnull(tmpObj._sale_order));
										if (tmpObj._sale_order_sn != null) oraCmd.Parameters.AddWithValue("@SALE_ORDER_SN", VerifyDbnull(tmpObj._sale_order_sn));
										if (tmpObj._order_type != null) oraCmd.Parameters.AddWithValue("@ORDER_TYPE", VerifyDbnull(tmpObj._order_type));
										if (tmpObj._erp_state != null) oraCmd.Parameters.AddWithValue("@ERP_STATE", VerifyDbnull(tmpObj._erp_state));
										if (tmpObj._wms_state != null) oraCmd.Parameters.AddWithValue("@WMS_STATE", VerifyDbnull(tmpObj._wms_state));
										if (tmpObj._purchseOrder != null) oraCmd.Parameters.AddWithValue("@PURCHSEORDER", VerifyDbnull(tmpObj._purchseOrder));
										if (tmpObj._price != null) oraCmd.Parameters.AddWithValue("@PRICE", VerifyDbnull(tmpObj._price));
										if (tmpObj._packingQty != null) oraCmd.Parameters.AddWithValue("@PACKINGQTY", VerifyDbnull(tmpObj._packingQty));
										if (tmpObj._priority != null) oraCmd.Parameters.AddWithValue("@PRIORITY", VerifyDbnull(tmpObj._priority));
										if (tmpObj._goods_id != null) oraCmd.Parameters.AddWithValue("@GOODS_ID", VerifyDbnull(tmpObj._goods_id));
										if (tmpObj._skuId != null) oraCmd.Parameters.AddWithValue("@SKUID", VerifyDbnull(tmpObj._skuId));
										if (tmpObj._skuCode != null) oraCmd.Parameters.AddWithValue("@SKUCODE", VerifyDbnull(tmpObj._skuCode));
										if (tmpObj._batch != null) oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch));
										if (tmpObj._product_date != null) oraCmd.Parameters.AddWithValue("@PRODUCT_DATE", VerifyDbnull(tmpObj._product_date));
										if (tmpObj._save_date != null) oraCmd.Parameters.AddWithValue("@SAVE_DATE", VerifyDbnull(tmpObj._save_date));
										if (tmpObj._count != null) oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count));
										if (tmpObj._add_date != null) oraCmd.Parameters.AddWithValue("@ADD_DATE", VerifyDbnull(tmpObj._add_date));
										if (tmpObj._entid != null) oraCmd.Parameters.AddWithValue("@ENTID", VerifyDbnull(tmpObj._entid));
										if (tmpObj._orgid != null) oraCmd.Parameters.AddWithValue("@ORGID", VerifyDbnull(tmpObj._orgid));
										if (tmpObj._oppcontid != null) oraCmd.Parameters.AddWithValue("@OPPCONTID", VerifyDbnull(tmpObj._oppcontid));
										if (tmpObj._whtype != null) oraCmd.Parameters.AddWithValue("@WHTYPE", VerifyDbnull(tmpObj._whtype));
										if (tmpObj._whname != null) oraCmd.Parameters.AddWithValue("@WHNAME", VerifyDbnull(tmpObj._whname));
										if (tmpObj._suppliersId != null) oraCmd.Parameters.AddWithValue("@SUPPLIERSID", VerifyDbnull(tmpObj._suppliersId));
										if (tmpObj._validBy != null) oraCmd.Parameters.AddWithValue("@VALIDBY", VerifyDbnull(tmpObj._validBy));
										if (tmpObj._validByTime != null) oraCmd.Parameters.AddWithValue("@VALIDBYTIME", VerifyDbnull(tmpObj._validByTime));
										if (tmpObj._validBy1 != null) oraCmd.Parameters.AddWithValue("@VALIDBY1", VerifyDbnull(tmpObj._validBy1));
										if (tmpObj._validByTime1 != null) oraCmd.Parameters.AddWithValue("@VALIDBYTIME1", VerifyDbnull(tmpObj._validByTime1));
										if (tmpObj._operater != null) oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
										if (tmpObj._locationid != null) oraCmd.Parameters.AddWithValue("@LOCATIONID", VerifyDbnull(tmpObj._locationid));
										if (tmpObj._liangdeng != null) oraCmd.Parameters.AddWithValue("@LIANGDENG", VerifyDbnull(tmpObj._liangdeng));
										if (tmpObj._fuhezt != null) oraCmd.Parameters.AddWithValue("@FUHEZT", VerifyDbnull(tmpObj._fuhezt));
										if (tmpObj._dengmie != null) oraCmd.Parameters.AddWithValue("@DENGMIE", VerifyDbnull(tmpObj._dengmie));

                    break;
            }
        }

        #endregion

        /// <summary>
        /// Tells the base class which database instance this table belongs to.
        /// </summary>
        protected override ZalviRo.Utils.enumDbInstance instance
        {
            // Always the wms instance, for every operation this class prepares.
            get { return ZalviRo.Utils.enumDbInstance.wms; }
        }

        /// <summary>
        /// Parameterless constructor; all setup is left to the base class.
        /// </summary>
        public Erp_sale_d_base_Imp()
            : base()
        {
        }
    }
}
