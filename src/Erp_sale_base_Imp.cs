/*
 * Maps rows of dbo.T_ERP_SALE to Erp_sale_base objects and builds the SQL Server commands that
 * read and write them, on top of BaseModel_Imp. Reading goes through datarowToModel, which copies
 * each present, non-null column into a working field and, for most columns, a matching O-prefixed
 * snapshot field. Writing starts in CmdPrepare, which picks a statement from _op_flag and then
 * calls fillParameters, which switches on the same flag, so statement text and parameters always
 * come from one switch value. Partial updates compare working fields against the snapshots in
 * getChangedFields. Inserts use getFields and getValues, which must list the same columns in the
 * same order under the same null tests as the insert branch of fillParameters.
 */
namespace ZalviRo.wms.Data.Model
{
    using ZalviRo.Data.BaseObject;
    using ZalviRo.Utils;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Data-access counterpart of Erp_sale_base. The object handed to datarowToModel and the
    /// inherited modelObj are both cast to Erp_sale_base, so any other BaseModel subtype fails with
    /// InvalidCastException at the cast.
    /// </summary>
    [Serializable]
    internal class Erp_sale_base_Imp : BaseModel_Imp
    {
        /// <summary>
        /// Fills obj from one result row. Each column is optional: a missing column or a DBNull
        /// value leaves the field at whatever obj already held, so a partial SELECT refreshes only
        /// the fields it returns. Every value is read through ToString and then converted, so its
        /// text form must parse with Convert; for example an int column holding 42 becomes "42" and
        /// then 42 again.
        /// </summary>
        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            // A null row is ignored without error and leaves obj untouched.
            if (dr != null)
            {
                // The cast assumes the caller passed an Erp_sale_base; every later assignment
                // writes that object's internal fields directly.
                Erp_sale_base local = (Erp_sale_base) obj;
                // ID has no snapshot twin because updates and deletes address the row through @ID
                // rather than by comparing it.
                if (dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull))
                {
                    local.ID = Convert.ToInt32(dr["id"].ToString());
                }
                // Each column from here on is written twice, into the working field and into its
                // O-prefixed twin. The twin is the baseline that getChangedFields compares
                // against, so both must get the same value here; otherwise the next partial update
                // would include or skip columns wrongly.
                if (dr.Table.Columns.Contains("sale_order") && !(dr["sale_order"] is DBNull))
                {
                    local._sale_order = dr["sale_order"].ToString();
                    local._Osale_order = dr["sale_order"].ToString();
                }
                if (dr.Table.Columns.Contains("order_typeName") && !(dr["order_typeName"] is DBNull))
                {
                    local._order_typeName = dr["order_typeName"].ToString();
                    local._Oorder_typeName = dr["order_typeName"].ToString();
                }
                // Integer columns are converted from their string form. Text that is not a whole
                // number, such as "3.5", throws FormatException and stops the mapping part way
                // through, with the earlier fields already assigned.
                if (dr.Table.Columns.Contains("order_type") && !(dr["order_type"] is DBNull))
                {
                    local._order_type = Convert.ToInt32(dr["order_type"].ToString());
                    local._Oorder_type = Convert.ToInt32(dr["order_type"].ToString());
                }
                if (dr.Table.Columns.Contains("orderSource") && !(dr["orderSource"] is DBNull))
                {
                    local._orderSource = Convert.ToInt32(dr["orderSource"].ToString());
                    local._OorderSource = Convert.ToInt32(dr["orderSource"].ToString());
                }
                if (dr.Table.Columns.Contains("priority") && !(dr["priority"] is DBNull))
                {
                    local._priority = Convert.ToInt32(dr["priority"].ToString());
                    local._Opriority = Convert.ToInt32(dr["priority"].ToString());
                }
                if (dr.Table.Columns.Contains("custor_id") && !(dr["custor_id"] is DBNull))
                {
                    local._custor_id = dr["custor_id"].ToString();
                    local._Ocustor_id = dr["custor_id"].ToString();
                }
                if (dr.Table.Columns.Contains("pickOrder") && !(dr["pickOrder"] is DBNull))
                {
                    local._pickOrder = dr["pickOrder"].ToString();
                    local._OpickOrder = dr["pickOrder"].ToString();
                }
                if (dr.Table.Columns.Contains("waveOrder") && !(dr["waveOrder"] is DBNull))
                {
                    local._waveOrder = dr["waveOrder"].ToString();
                    local._OwaveOrder = dr["waveOrder"].ToString();
                }
                if (dr.Table.Columns.Contains("custor_name") && !(dr["custor_name"] is DBNull))
                {
                    local._custor_name = dr["custor_name"].ToString();
                    local._Ocustor_name = dr["custor_name"].ToString();
                }
                if (dr.Table.Columns.Contains("delivery") && !(dr["delivery"] is DBNull))
                {
                    local._delivery = Convert.ToInt32(dr["delivery"].ToString());
                    local._Odelivery = Convert.ToInt32(dr["delivery"].ToString());
                }
                if (dr.Table.Columns.Contains("send_address") && !(dr["send_address"] is DBNull))
                {
                    local._send_address = dr["send_address"].ToString();
                    local._Osend_address = dr["send_address"].ToString();
                }
                if (dr.Table.Columns.Contains("tel_1") && !(dr["tel_1"] is DBNull))
                {
                    local._tel_1 = dr["tel_1"].ToString();
                    local._Otel_1 = dr["tel_1"].ToString();
                }
                if (dr.Table.Columns.Contains("tel_2") && !(dr["tel_2"] is DBNull))
                {
                    local._tel_2 = dr["tel_2"].ToString();
                    local._Otel_2 = dr["tel_2"].ToString();
                }
                if (dr.Table.Columns.Contains("receive_man") && !(dr["receive_man"] is DBNull))
                {
                    local._receive_man = dr["receive_man"].ToString();
                    local._Oreceive_man = dr["receive_man"].ToString();
                }
                if (dr.Table.Columns.Contains("salse_people") && !(dr["salse_people"] is DBNull))
                {
                    local._salse_people = dr["salse_people"].ToString();
                    local._Osalse_people = dr["salse_people"].ToString();
                }
                if (dr.Table.Columns.Contains("total_num") && !(dr["total_num"] is DBNull))
                {
                    local._total_num = Convert.ToInt32(dr["total_num"].ToString());
                    local._Ototal_num = Convert.ToInt32(dr["total_num"].ToString());
                }
                if (dr.Table.Columns.Contains("entid") && !(dr["entid"] is DBNull))
                {
                    local._entid = dr["entid"].ToString();
                    local._Oentid = dr["entid"].ToString();
                }
                if (dr.Table.Columns.Contains("orgid") && !(dr["orgid"] is DBNull))
                {
                    local._orgid = dr["orgid"].ToString();
                    local._Oorgid = dr["orgid"].ToString();
                }
                // Date columns are kept as strings, so a DateTime value is rendered by ToString
                // under the current culture, and that same text is later sent back as the @DUEDATE
                // or @ORDERDATE parameter.
                if (dr.Table.Columns.Contains("dueDate") && !(dr["dueDate"] is DBNull))
                {
                    local._dueDate = dr["dueDate"].ToString();
                    local._OdueDate = dr["dueDate"].ToString();
                }
                if (dr.Table.Columns.Contains("orderDate") && !(dr["orderDate"] is DBNull))
                {
                    local._orderDate = dr["orderDate"].ToString();
                    local._OorderDate = dr["orderDate"].ToString();
                }
                if (dr.Table.Columns.Contains("remark") && !(dr["remark"] is DBNull))
                {
                    local._remark = dr["remark"].ToString();
                    local._Oremark = dr["remark"].ToString();
                }
                // Money columns go through Convert.ToDecimal. Decimal equality ignores trailing
                // zeros, so 12.50 read here equals 12.5 in the != test of getChangedFields, and a
                // difference only in scale does not count as an edit.
                if (dr.Table.Columns.Contains("total_money") && !(dr["total_money"] is DBNull))
                {
                    local._total_money = Convert.ToDecimal(dr["total_money"].ToString());
                    local._Ototal_money = Convert.ToDecimal(dr["total_money"].ToString());
                }
                if (dr.Table.Columns.Contains("erp_state") && !(dr["erp_state"] is DBNull))
                {
                    local._erp_state = Convert.ToInt32(dr["erp_state"].ToString());
                    local._Oerp_state = Convert.ToInt32(dr["erp_state"].ToString());
                }
                if (dr.Table.Columns.Contains("wms_state") && !(dr["wms_state"] is DBNull))
                {
                    local._wms_state = Convert.ToInt32(dr["wms_state"].ToString());
                    local._Owms_state = Convert.ToInt32(dr["wms_state"].ToString());
                }
                // Same decimal conversion as total_money; its snapshot twin feeds the FANDIAN test
                // in getChangedFields.
                if (dr.Table.Columns.Contains("fandian") && !(dr["fandian"] is DBNull))
                {
                    local._fandian = Convert.ToDecimal(dr["fandian"].ToString());
                    local._Ofandian = Convert.ToDecimal(dr["fandian"].ToString());
                }
                if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull))
                {
                    local._operater = Convert.ToInt32(dr["operater"].ToString());
                    local._Ooperater = Convert.ToInt32(dr["operater"].ToString());
                }
                // Boolean columns parse the text of the value. A bit column arrives as a bool
                // whose text is True or False, which Convert.ToBoolean accepts, while text such as
                // "1" would throw FormatException.
                if (dr.Table.Columns.Contains("liangdeng") && !(dr["liangdeng"] is DBNull))
                {
                    local._liangdeng = Convert.ToBoolean(dr["liangdeng"].ToString());
                    local._Oliangdeng = Convert.ToBoolean(dr["liangdeng"].ToString());
                }
                if (dr.Table.Columns.Contains("liangdengsj") && !(dr["liangdengsj"] is DBNull))
                {
                    local._liangdengsj = dr["liangdengsj"].ToString();
                    local._Oliangdengsj = dr["liangdengsj"].ToString();
                }
                if (dr.Table.Columns.Contains("fuhezt") && !(dr["fuhezt"] is DBNull))
                {
                    local._fuhezt = Convert.ToBoolean(dr["fuhezt"].ToString());
                    local._Ofuhezt = Convert.ToBoolean(dr["fuhezt"].ToString());
                }
                if (dr.Table.Columns.Contains("fuheren") && !(dr["fuheren"] is DBNull))
                {
                    local._fuheren = dr["fuheren"].ToString();
                    local._Ofuheren = dr["fuheren"].ToString();
                }
                if (dr.Table.Columns.Contains("fuhesj") && !(dr["fuhesj"] is DBNull))
                {
                    local._fuhesj = dr["fuhesj"].ToString();
                    local._Ofuhesj = dr["fuhesj"].ToString();
                }
                if (dr.Table.Columns.Contains("fuheren1") && !(dr["fuheren1"] is DBNull))
                {
                    local._fuheren1 = dr["fuheren1"].ToString();
                    local._Ofuheren1 = dr["fuheren1"].ToString();
                }
                if (dr.Table.Columns.Contains("fuhesj1") && !(dr["fuhesj1"] is DBNull))
                {
                    local._fuhesj1 = dr["fuhesj1"].ToString();
                    local._Ofuhesj1 = dr["fuhesj1"].ToString();
                }
                // dr, createtime and lastmodified get no O-prefixed snapshot and are never
                // compared in getChangedFields, so changing them on the object adds no column to a
                // partial update. LASTMODIFIED is instead set with getdate() by both update
                // statements.
                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull))
                {
                    local._dr = Convert.ToBoolean(dr["dr"].ToString());
                }
                if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is DBNull))
                {
                    local._createtime = dr["createtime"].ToString();
                }
                if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull))
                {
                    local._lastmodified = dr["lastmodified"].ToString();
                }
            }
        }

        /// <summary>
        /// Builds the command for the operation selected by _op_flag, then fills its parameters.
        /// The same flag drives both switches, so a new operation needs a branch in both places. A
        /// flag with no branch here, such as 6, leaves _strSql holding whatever text it had before
        /// and sets that as the command text.
        /// </summary>
        protected override void CmdPrepare(SqlCommand oraCmd)
        {
            // The inherited modelObj is cast once here and passed on to the string builders and to
            // fillParameters.
            Erp_sale_base modelObj = (Erp_sale_base) this.modelObj;
            // Handled flags are 1 to 5 and 7 to 10.
            switch (this._op_flag)
            {
                // Insert: the column list and the value list come from the same null tests. A null
                // field drops both its column and its placeholder, and the table's default or NULL
                // applies to that column.
                case 1:
                    this._strSql = "INSERT INTO dbo.T_ERP_SALE({0}) VALUES({1} )";
                    this._strSql = string.Format(this._strSql, this.getFields(modelObj), this.getValues(modelObj));
                    break;

                // Partial update: after SET come only the columns whose working value differs from
                // the snapshot, plus LASTMODIFIED; the row is chosen by @ID.
                case 2:
                    this._strSql = "UPDATE dbo.T_ERP_SALE {0} WHERE ID = @ID";
                    this._strSql = string.Format(this._strSql, this.getChangedFields(modelObj));
                    break;

                // Physical delete by ID. The listing queries below filter on DR =1, so rows whose
                // DR is not 1 are excluded there but can still be deleted or read by ID.
                case 3:
                    this._strSql = "delete from dbo.T_ERP_SALE  WHERE ID = @ID";
                    break;

                // Reads a single row by ID regardless of DR.
                case 4:
                    this._strSql = "SELECT * FROM dbo.T_ERP_SALE  WHERE ID = @ID";
                    break;

                // Lists rows with DR =1. When rownumEnd is positive the query is paged: ROW_NUMBER
                // numbers the rows highest ID first, and BETWEEN is inclusive, so start 21 and end
                // 40 return the 21st to 40th highest IDs, twenty rows in all.
                case 5:
                    this._strSql = "SELECT * FROM dbo.T_ERP_SALE  WHERE DR =1 ";
                    // The extra sortNo column comes back alongside the table columns;
                    // datarowToModel ignores it because it only looks up known column names.
                    if (rownumEnd > 0)
                        this._strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_ERP_SALE WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    break;

                // Two statements in one command: the first result set holds the rows and the
                // second a single count of the same DR =1 rows, so the reader must advance to the
                // next result to get the total.
                case 7:
                    this._strSql = "SELECT * FROM dbo.T_ERP_SALE   WHERE DR =1";
                    this._strSql = this._strSql + ";SELECT COUNT(*) FROM T_ERP_SALE  WHERE DR =1";
                    break;

                // Returns the highest ID among rows with DR =1, or NULL when there are none.
                case 8:
                    this._strSql = "SELECT MAX(ID)  FROM dbo.T_ERP_SALE   WHERE DR =1";
                    break;

                // Count only. fillParameters has no branch for flags 7 and 9, so these commands
                // carry no parameters.
                case 9:
                    this._strSql = "SELECT COUNT(*) FROM T_ERP_SALE  WHERE DR =1";
                    break;

                // Full update: every editable column is written from the working fields whether or
                // not it changed. Unlike flag 2, the snapshot fields are not consulted.
                case 10:
                    this._strSql = "UPDATE dbo.T_ERP_SALE SET SALE_ORDER = @SALE_ORDER,ORDER_TYPENAME = @ORDER_TYPENAME,ORDER_TYPE = @ORDER_TYPE,ORDERSOURCE = @ORDERSOURCE,PRIORITY = @PRIORITY,CUSTOR_ID = @CUSTOR_ID,PICKORDER = @PICKORDER,WAVEORDER = @WAVEORDER,CUSTOR_NAME = @CUSTOR_NAME,DELIVERY = @DELIVERY,SEND_ADDRESS = @SEND_ADDRESS,TEL_1 = @TEL_1,TEL_2 = @TEL_2,RECEIVE_MAN = @RECEIVE_MAN,SALSE_PEOPLE = @SALSE_PEOPLE,TOTAL_NUM = @TOTAL_NUM,ENTID = @ENTID,ORGID = @ORGID,DUEDATE = @DUEDATE,ORDERDATE = @ORDERDATE,REMARK = @REMARK,TOTAL_MONEY = @TOTAL_MONEY,ERP_STATE = @ERP_STATE,WMS_STATE = @WMS_STATE,FANDIAN = @FANDIAN,OPERATER = @OPERATER,LIANGDENG = @LIANGDENG,LIANGDENGSJ = @LIANGDENGSJ,FUHEZT = @FUHEZT,FUHEREN = @FUHEREN,FUHESJ = @FUHESJ,FUHEREN1 = @FUHEREN1,FUHESJ1 = @FUHESJ1,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;
            }
            // The text assigned here is final; fillParameters gets the same modelObj, so the
            // values it adds come from the object whose null tests shaped the insert text.
            oraCmd.CommandText = this._strSql;
            this.fillParameters(oraCmd, modelObj);
        }

        private string getChangedFields(Erp_sale_base tmpObj)
        {
            // The leading space keeps the clause apart from the table name in the UPDATE template.
            string str = " set ";
            // Every entry ends with a comma; the LASTMODIFIED assignment appended last closes the
            // list, so no trailing comma needs trimming.
            if (tmpObj._sale_order != tmpObj._Osale_order)
            {
                str = str + "SALE_ORDER  = @SALE_ORDER,";
            }
            if (tmpObj._order_typeName != tmpObj._Oorder_typeName)
            {
                str = str + "ORDER_TYPENAME  = @ORDER_TYPENAME,";
            }
            if (tmpObj._order_type != tmpObj._Oorder_type)
            {
                str = str + "ORDER_TYPE  = @ORDER_TYPE,";
            }
            if (tmpObj._orderSource != tmpObj._OorderSource)
            {
                str = str + "ORDERSOURCE  = @ORDERSOURCE,";
            }
            if (tmpObj._priority != tmpObj._Opriority)
            {
                str = str + "PRIORITY  = @PRIORITY,";
            }
            if (tmpObj._custor_id != tmpObj._Ocustor_id)
            {
                str = str + "CUSTOR_ID  = @CUSTOR_ID,";
            }
            if (tmpObj._pickOrder != tmpObj._OpickOrder)
            {
                str = str + "PICKORDER  = @PICKORDER,";
            }
            if (tmpObj._waveOrder != tmpObj._OwaveOrder)
            {
                str = str + "WAVEORDER  = @WAVEORDER,";
            }
            if (tmpObj._custor_name != tmpObj._Ocustor_name)
            {
                str = str + "CUSTOR_NAME  = @CUSTOR_NAME,";
            }
            if (tmpObj._delivery != tmpObj._Odelivery)
            {
                str = str + "DELIVERY  = @DELIVERY,";
            }
            if (tmpObj._send_address != tmpObj._Osend_address)
            {
                str = str + "SEND_ADDRESS  = @SEND_ADDRESS,";
            }
            if (tmpObj._tel_1 != tmpObj._Otel_1)
            {
                str = str + "TEL_1  = @TEL_1,";
            }
            if (tmpObj._tel_2 != tmpObj._Otel_2)
            {
                str = str + "TEL_2  = @TEL_2,";
            }
            if (tmpObj._receive_man != tmpObj._Oreceive_man)
            {
                str = str + "RECEIVE_MAN  = @RECEIVE_MAN,";
            }
            if (tmpObj._salse_people != tmpObj._Osalse_people)
            {
                str = str + "SALSE_PEOPLE  = @SALSE_PEOPLE,";
            }
            if (tmpObj._total_num != tmpObj._Ototal_num)
            {
                str = str + "TOTAL_NUM  = @TOTAL_NUM,";
            }
            if (tmpObj._entid != tmpObj._Oentid)
            {
                str = str + "ENTID  = @ENTID,";
            }
            if (tmpObj._orgid != tmpObj._Oorgid)
            {
                str = str + "ORGID  = @ORGID,";
            }
            if (tmpObj._dueDate != tmpObj._OdueDate)
            {
                str = str + "DUEDATE  = @DUEDATE,";
            }
            if (tmpObj._orderDate != tmpObj._OorderDate)
            {
                str = str + "ORDERDATE  = @ORDERDATE,";
            }
            if (tmpObj._remark != tmpObj._Oremark)
            {
                str = str + "REMARK  = @REMARK,";
            }
            // Decimal comparison by value: 12.5 and 12.50 are equal here, so no TOTAL_MONEY entry
            // is added for that pair.
            if (tmpObj._total_money != tmpObj._Ototal_money)
            {
                str = str + "TOTAL_MONEY  = @TOTAL_MONEY,";
            }
            if (tmpObj._erp_state != tmpObj._Oerp_state)
            {
                str = str + "ERP_STATE  = @ERP_STATE,";
            }
            if (tmpObj._wms_state != tmpObj._Owms_state)
            {
                str = str + "WMS_STATE  = @WMS_STATE,";
            }
            if (tmpObj._fandian != tmpObj._Ofandian)
            {
                str = str + "FANDIAN  = @FANDIAN,";
            }
            if (tmpObj._operater != tmpObj._Ooperater)
            {
                str = str + "OPERATER  = @OPERATER,";
            }
            if (tmpObj._liangdeng != tmpObj._Oliangdeng)
            {
                str = str + "LIANGDENG  = @LIANGDENG,";
            }
            if (tmpObj._liangdengsj != tmpObj._Oliangdengsj)
            {
                str = str + "LIANGDENGSJ  = @LIANGDENGSJ,";
            }
            if (tmpObj._fuhezt != tmpObj._Ofuhezt)
            {
                str = str + "FUHEZT  = @FUHEZT,";
            }
            if (tmpObj._fuheren != tmpObj._Ofuheren)
            {
                str = str + "FUHEREN  = @FUHEREN,";
            }
            if (tmpObj._fuhesj != tmpObj._Ofuhesj)
            {
                str = str + "FUHESJ  = @FUHESJ,";
            }
            if (tmpObj._fuheren1 != tmpObj._Ofuheren1)
            {
                str = str + "FUHEREN1  = @FUHEREN1,";
            }
            if (tmpObj._fuhesj1 != tmpObj._Ofuhesj1)
            {
                str = str + "FUHESJ1  = @FUHESJ1,";
            }
            // When no field differs, the clause is still valid and the update only refreshes
            // LASTMODIFIED on the row.
            return (str + "LASTMODIFIED  = getdate()");
        }

        /// <summary>
        /// Builds the INSERT column list. Fields tested against null are listed only when set; the
        /// rest are always listed. The order and conditions must match getValues and the flag 1
        /// branch of fillParameters, otherwise values land in the wrong columns or a placeholder
        /// has no parameter.
        /// </summary>
        private string getFields(Erp_sale_base tmpObj)
        {
            string str = "";
            // The test is for null, not for empty: an empty string still inserts the column with
            // an empty value.
            str = str + ((tmpObj._sale_order == null) ? "" : "SALE_ORDER,");
            str = str + ((tmpObj._order_typeName == null) ? "" : "ORDER_TYPENAME,");
            // ORDER_TYPE, ORDERSOURCE and PRIORITY, like the other unconditional entries, are
            // written even when the object never set them, so the insert stores whatever value
            // those fields hold.
            str = str + "ORDER_TYPE,";
            str = str + "ORDERSOURCE,";
            str = str + "PRIORITY,";
            str = str + ((tmpObj._custor_id == null) ? "" : "CUSTOR_ID,");
            str = str + ((tmpObj._pickOrder == null) ? "" : "PICKORDER,");
            str = str + ((tmpObj._waveOrder == null) ? "" : "WAVEORDER,");
            str = str + ((tmpObj._custor_name == null) ? "" : "CUSTOR_NAME,");
            str = str + "DELIVERY,";
            str = str + ((tmpObj._send_address == null) ? "" : "SEND_ADDRESS,");
            str = str + ((tmpObj._tel_1 == null) ? "" : "TEL_1,");
            str = str + ((tmpObj._tel_2 == null) ? "" : "TEL_2,");
            str = str + ((tmpObj._receive_man == null) ? "" : "RECEIVE_MAN,");
            str = str + ((tmpObj._salse_people == null) ? "" : "SALSE_PEOPLE,");
            str = str + "TOTAL_NUM,";
            str = str + ((tmpObj._entid == null) ? "" : "ENTID,");
            str = str + ((tmpObj._orgid == null) ? "" : "ORGID,");
            str = str + ((tmpObj._dueDate == null) ? "" : "DUEDATE,");
            str = str + ((tmpObj._orderDate == null) ? "" : "ORDERDATE,");
            str = str + ((tmpObj._remark == null) ? "" : "REMARK,");
            str = str + "TOTAL_MONEY,";
            str = str + "ERP_STATE,";
            str = str + "WMS_STATE,";
            str = str + "FANDIAN,";
            str = str + "OPERATER,";
            str = str + "LIANGDENG,";
            str = str + ((tmpObj._liangdengsj == null) ? "" : "LIANGDENGSJ,");
            str = str + "FUHEZT,";
            str = str + ((tmpObj._fuheren == null) ? "" : "FUHEREN,");
            str = str + ((tmpObj._fuhesj == null) ? "" : "FUHESJ,");
            str = str + ((tmpObj._fuheren1 == null) ? "" : "FUHEREN1,");
            str = str + ((tmpObj._fuhesj1 == null) ? "" : "FUHESJ1,");
            // Drops the trailing comma. With every tested field null, the list is the twelve
            // unconditional columns from ORDER_TYPE to FUHEZT, so the string is never empty and
            // Substring never gets a negative length.
            return str.Substring(0, str.Length - 1);
        }

        private void fillParameters(SqlCommand oraCmd, Erp_sale_base tmpObj)
        {
            switch (this._op_flag)
            {
                case 1:
                    // The insert branch repeats the null tests of getFields and getValues, so each
                    // placeholder in the VALUES list gets a parameter and omitted columns get
                    // none.
                    if (tmpObj._sale_order != null)
                    {
                        oraCmd.Parameters.AddWithValue("@SALE_ORDER", this.VerifyDbnull(tmpObj._sale_order));
                    }
                    if (tmpObj._order_typeName != null)
                    {
                        oraCmd.Parameters.AddWithValue("@ORDER_TYPENAME", this.VerifyDbnull(tmpObj._order_typeName));
                    }
                    // These unconditional parameters match the unconditional columns in getFields
                    // and placeholders in getValues.
                    oraCmd.Parameters.AddWithValue("@ORDER_TYPE", this.VerifyDbnull(tmpObj._order_type));
                    oraCmd.Parameters.AddWithValue("@ORDERSOURCE", this.VerifyDbnull(tmpObj._orderSource));
                    oraCmd.Parameters.AddWithValue("@PRIORITY", this.VerifyDbnull(tmpObj._priority));
                    if (tmpObj._custor_id != null)
                    {
                        oraCmd.Parameters.AddWithValue("@CUSTOR_ID", this.VerifyDbnull(tmpObj._custor_id));
                    }
                    if (tmpObj._pickOrder != null)
                    {
                        oraCmd.Parameters.AddWithValue("@PICKORDER", this.VerifyDbnull(tmpObj._pickOrder));
                    }
                    if (tmpObj._waveOrder != null)
                    {
                        oraCmd.Parameters.AddWithValue("@WAVEORDER", this.VerifyDbnull(tmpObj._waveOrder));
                    }
                    if (tmpObj._custor_name != null)
                    {
                        oraCmd.Parameters.AddWithValue("@CUSTOR_NAME", this.VerifyDbnull(tmpObj._custor_name));
                    }
                    oraCmd.Parameters.AddWithValue("@DELIVERY", this.VerifyDbnull(tmpObj._delivery));
                    if (tmpObj._send_address != null)
                    {
                        oraCmd.Parameters.AddWithValue("@SEND_ADDRESS", this.VerifyDbnull(tmpObj._send_address));
                    }
                    if (tmpObj._tel_1 != null)
                    {
                        oraCmd.Parameters.AddWithValue("@TEL_1", this.VerifyDbnull(tmpObj._tel_1));
                    }
                    if (tmpObj._tel_2 != null)
                    {
                        oraCmd.Parameters.AddWithValue("@TEL_2", this.VerifyDbnull(tmpObj._tel_2));
                    }
                    if (tmpObj._receive_man != null)
                    {
                        oraCmd.Parameters.AddWithValue("@RECEIVE_MAN", this.VerifyDbnull(tmpObj._receive_man));
                    }
                    if (tmpObj._salse_people != null)
                    {
                        oraCmd.Parameters.AddWithValue("@SALSE_PEOPLE", this.VerifyDbnull(tmpObj._salse_people));
                    }
                    oraCmd.Parameters.AddWithValue("@TOTAL_NUM", this.VerifyDbnull(tmpObj._total_num));
                    if (tmpObj._entid != null)
                    {
                        oraCmd.Parameters.AddWithValue("@ENTID", this.VerifyDbnull(tmpObj._entid));
                    }
                    if (tmpObj._orgid != null)
                    {
                        oraCmd.Parameters.AddWithValue("@ORGID", this.VerifyDbnull(tmpObj._orgid));
                    }
                    if (tmpObj._dueDate != null)
                    {
                        oraCmd.Parameters.AddWithValue("@DUEDATE", this.VerifyDbnull(tmpObj._dueDate));
                    }
                    if (tmpObj._orderDate != null)
                    {
                        oraCmd.Parameters.AddWithValue("@ORDERDATE", this.VerifyDbnull(tmpObj._orderDate));
                    }
                    if (tmpObj._remark != null)
                    {
                        oraCmd.Parameters.AddWithValue("@REMARK", this.VerifyDbnull(tmpObj._remark));
                    }
                    oraCmd.Parameters.AddWithValue("@TOTAL_MONEY", this.VerifyDbnull(tmpObj._total_money));
                    oraCmd.Parameters.AddWithValue("@ERP_STATE", this.VerifyDbnull(tmpObj._erp_state));
                    oraCmd.Parameters.AddWithValue("@WMS_STATE", this.VerifyDbnull(tmpObj._wms_state));
                    oraCmd.Parameters.AddWithValue("@FANDIAN", this.VerifyDbnull(tmpObj._fandian));
                    oraCmd.Parameters.AddWithValue("@OPERATER", this.VerifyDbnull(tmpObj._operater));
                    oraCmd.Parameters.AddWithValue("@LIANGDENG", this.VerifyDbnull(tmpObj._liangdeng));
                    if (tmpObj._liangdengsj != null)
                    {
                        oraCmd.Parameters.AddWithValue("@LIANGDENGSJ", this.VerifyDbnull(tmpObj._liangdengsj));
                    }
                    oraCmd.Parameters.AddWithValue("@FUHEZT", this.VerifyDbnull(tmpObj._fuhezt));
                    if (tmpObj._fuheren != null)
                    {
                        oraCmd.Parameters.AddWithValue("@FUHEREN", this.VerifyDbnull(tmpObj._fuheren));
                    }
                    if (tmpObj._fuhesj != null)
                    {
                        oraCmd.Parameters.AddWithValue("@FUHESJ", this.VerifyDbnull(tmpObj._fuhesj));
                    }
                    if (tmpObj._fuheren1 != null)
                    {
                        oraCmd.Parameters.AddWithValue("@FUHEREN1", this.VerifyDbnull(tmpObj._fuheren1));
                    }
                    if (tmpObj._fuhesj1 != null)
                    {
                        oraCmd.Parameters.AddWithValue("@FUHESJ1", this.VerifyDbnull(tmpObj._fuhesj1));
                    }
                    // No @ID is added for an insert because its text does not use one.
                    return;

                // Partial update adds a parameter for every column, not only those named in the
                // SET clause from getChangedFields, so the parameter list does not depend on which
                // fields changed.
                case 2:
                    // @ID selects the row in WHERE ID = @ID and is added without VerifyDbnull.
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    oraCmd.Parameters.AddWithValue("@SALE_ORDER", this.VerifyDbnull(tmpObj._sale_order));
                    oraCmd.Parameters.AddWithValue("@ORDER_TYPENAME", this.VerifyDbnull(tmpObj._order_typeName));
                    oraCmd.Parameters.AddWithValue("@ORDER_TYPE", this.VerifyDbnull(tmpObj._order_type));
                    oraCmd.Parameters.AddWithValue("@ORDERSOURCE", this.VerifyDbnull(tmpObj._orderSource));
                    oraCmd.Parameters.AddWithValue("@PRIORITY", this.VerifyDbnull(tmpObj._priority));
                    oraCmd.Parameters.AddWithValue("@CUSTOR_ID", this.VerifyDbnull(tmpObj._custor_id));
                    oraCmd.Parameters.AddWithValue("@PICKORDER", this.VerifyDbnull(tmpObj._pickOrder));
                    oraCmd.Parameters.AddWithValue("@WAVEORDER", this.VerifyDbnull(tmpObj._waveOrder));
                    oraCmd.Parameters.AddWithValue("@CUSTOR_NAME", this.VerifyDbnull(tmpObj._custor_name));
                    oraCmd.Parameters.AddWithValue("@DELIVERY", this.VerifyDbnull(tmpObj._delivery));
                    oraCmd.Parameters.AddWithValue("@SEND_ADDRESS", this.VerifyDbnull(tmpObj._send_address));
                    oraCmd.Parameters.AddWithValue("@TEL_1", this.VerifyDbnull(tmpObj._tel_1));
                    oraCmd.Parameters.AddWithValue("@TEL_2", this.VerifyDbnull(tmpObj._tel_2));
                    oraCmd.Parameters.AddWithValue("@RECEIVE_MAN", this.VerifyDbnull(tmpObj._receive_man));
                    oraCmd.Parameters.AddWithValue("@SALSE_PEOPLE", this.VerifyDbnull(tmpObj._salse_people));
                    oraCmd.Parameters.AddWithValue("@TOTAL_NUM", this.VerifyDbnull(tmpObj._total_num));
                    oraCmd.Parameters.AddWithValue("@ENTID", this.VerifyDbnull(tmpObj._entid));
                    oraCmd.Parameters.AddWithValue("@ORGID", this.VerifyDbnull(tmpObj._orgid));
                    oraCmd.Parameters.AddWithValue("@DUEDATE", this.VerifyDbnull(tmpObj._dueDate));
                    oraCmd.Parameters.AddWithValue("@ORDERDATE", this.VerifyDbnull(tmpObj._orderDate));
                    oraCmd.Parameters.AddWithValue("@REMARK", this.VerifyDbnull(tmpObj._remark));
                    oraCmd.Parameters.AddWithValue("@TOTAL_MONEY", this.VerifyDbnull(tmpObj._total_money));
                    oraCmd.Parameters.AddWithValue("@ERP_STATE", this.VerifyDbnull(tmpObj._erp_state));
                    oraCmd.Parameters.AddWithValue("@WMS_STATE", this.VerifyDbnull(tmpObj._wms_state));
                    oraCmd.Parameters.AddWithValue("@FANDIAN", this.VerifyDbnull(tmpObj._fandian));
                    oraCmd.Parameters.AddWithValue("@OPERATER", this.VerifyDbnull(tmpObj._operater));
                    oraCmd.Parameters.AddWithValue("@LIANGDENG", this.VerifyDbnull(tmpObj._liangdeng));
                    oraCmd.Parameters.AddWithValue("@LIANGDENGSJ", this.VerifyDbnull(tmpObj._liangdengsj));
                    oraCmd.Parameters.AddWithValue("@FUHEZT", this.VerifyDbnull(tmpObj._fuhezt));
                    oraCmd.Parameters.AddWithValue("@FUHEREN", this.VerifyDbnull(tmpObj._fuheren));
                    oraCmd.Parameters.AddWithValue("@FUHESJ", this.VerifyDbnull(tmpObj._fuhesj));
                    oraCmd.Parameters.AddWithValue("@FUHEREN1", this.VerifyDbnull(tmpObj._fuheren1));
                    oraCmd.Parameters.AddWithValue("@FUHESJ1", this.VerifyDbnull(tmpObj._fuhesj1));
                    return;

                // Delete and single-row read need only the key. this.modelObj is the same object
                // CmdPrepare cast and passed in as tmpObj, so its ID is the same.
                case 3:
                case 4:
                    oraCmd.Parameters.AddWithValue("@ID", this.modelObj.ID);
                    return;

                // Paging values are added under the same rownumEnd test that CmdPrepare used, so
                // the paged text and its @START and @END arrive together; the values themselves
                // come from _rownumStart and _rownumEnd.
                case 5:
                    if (this.rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", this._rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", this._rownumEnd);
                    }
                    return;

                // Adds @ID for the MAX(ID) query, whose text has no placeholder for it.
                case 8:
                    oraCmd.Parameters.AddWithValue("@ID", this.modelObj.ID);
                    return;

                // Full update: every placeholder in the flag 10 SET list gets a parameter, in the
                // same order as that list.
                case 10:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    oraCmd.Parameters.AddWithValue("@SALE_ORDER", this.VerifyDbnull(tmpObj._sale_order));
                    oraCmd.Parameters.AddWithValue("@ORDER_TYPENAME", this.VerifyDbnull(tmpObj._order_typeName));
                    oraCmd.Parameters.AddWithValue("@ORDER_TYPE", this.VerifyDbnull(tmpObj._order_type));
                    oraCmd.Parameters.AddWithValue("@ORDERSOURCE", this.VerifyDbnull(tmpObj._orderSource));
                    oraCmd.Parameters.AddWithValue("@PRIORITY", this.VerifyDbnull(tmpObj._priority));
                    oraCmd.Parameters.AddWithValue("@CUSTOR_ID", this.VerifyDbnull(tmpObj._custor_id));
                    oraCmd.Parameters.AddWithValue("@PICKORDER", this.VerifyDbnull(tmpObj._pickOrder));
                    oraCmd.Parameters.AddWithValue("@WAVEORDER", this.VerifyDbnull(tmpObj._waveOrder));
                    oraCmd.Parameters.AddWithValue("@CUSTOR_NAME", this.VerifyDbnull(tmpObj._custor_name));
                    oraCmd.Parameters.AddWithValue("@DELIVERY", this.VerifyDbnull(tmpObj._delivery));
                    oraCmd.Parameters.AddWithValue("@SEND_ADDRESS", this.VerifyDbnull(tmpObj._send_address));
                    oraCmd.Parameters.AddWithValue("@TEL_1", this.VerifyDbnull(tmpObj._tel_1));
                    oraCmd.Parameters.AddWithValue("@TEL_2", this.VerifyDbnull(tmpObj._tel_2));
                    oraCmd.Parameters.AddWithValue("@RECEIVE_MAN", this.VerifyDbnull(tmpObj._receive_man));
                    oraCmd.Parameters.AddWithValue("@SALSE_PEOPLE", this.VerifyDbnull(tmpObj._salse_people));
                    oraCmd.Parameters.AddWithValue("@TOTAL_NUM", this.VerifyDbnull(tmpObj._total_num));
                    oraCmd.Parameters.AddWithValue("@ENTID", this.VerifyDbnull(tmpObj._entid));
                    oraCmd.Parameters.AddWithValue("@ORGID", this.VerifyDbnull(tmpObj._orgid));
                    oraCmd.Parameters.AddWithValue("@DUEDATE", this.VerifyDbnull(tmpObj._dueDate));
                    oraCmd.Parameters.AddWithValue("@ORDERDATE", this.VerifyDbnull(tmpObj._orderDate));
                    oraCmd.Parameters.AddWithValue("@REMARK", this.VerifyDbnull(tmpObj._remark));
                    oraCmd.Parameters.AddWithValue("@TOTAL_MONEY", this.VerifyDbnull(tmpObj._total_money));
                    oraCmd.Parameters.AddWithValue("@ERP_STATE", this.VerifyDbnull(tmpObj._erp_state));
                    oraCmd.Parameters.AddWithValue("@WMS_STATE", this.VerifyDbnull(tmpObj._wms_state));
                    oraCmd.Parameters.AddWithValue("@FANDIAN", this.VerifyDbnull(tmpObj._fandian));
                    oraCmd.Parameters.AddWithValue("@OPERATER", this.VerifyDbnull(tmpObj._operater));
                    oraCmd.Parameters.AddWithValue("@LIANGDENG", this.VerifyDbnull(tmpObj._liangdeng));
                    oraCmd.Parameters.AddWithValue("@LIANGDENGSJ", this.VerifyDbnull(tmpObj._liangdengsj));
                    oraCmd.Parameters.AddWithValue("@FUHEZT", this.VerifyDbnull(tmpObj._fuhezt));
                    oraCmd.Parameters.AddWithValue("@FUHEREN", this.VerifyDbnull(tmpObj._fuheren));
                    oraCmd.Parameters.AddWithValue("@FUHESJ", this.VerifyDbnull(tmpObj._fuhesj));
                    oraCmd.Parameters.AddWithValue("@FUHEREN1", this.VerifyDbnull(tmpObj._fuheren1));
                    oraCmd.Parameters.AddWithValue("@FUHESJ1", this.VerifyDbnull(tmpObj._fuhesj1));
                    // Flags without a branch, such as 7 and 9, leave the switch without adding any
                    // parameters.
                    break;
            }
        }

        /// <summary>
        /// Builds the VALUES placeholder list for the insert, mirroring getFields entry for entry
        /// so column and value positions line up. For example, with _sale_order null and
        /// _order_typeName set, both lists start with the ORDER_TYPENAME entry.
        /// </summary>
        private string getValues(Erp_sale_base tmpObj)
        {
            string str = "";
            // Each null test here must stay identical to the matching line in getFields and the
            // flag 1 branch of fillParameters.
            str = str + ((tmpObj._sale_order == null) ? "" : "@SALE_ORDER,");
            str = str + ((tmpObj._order_typeName == null) ? "" : "@ORDER_TYPENAME,");
            str = str + "@ORDER_TYPE,";
            str = str + "@ORDERSOURCE,";
            str = str + "@PRIORITY,";
            str = str + ((tmpObj._custor_id == null) ? "" : "@CUSTOR_ID,");
            str = str + ((tmpObj._pickOrder == null) ? "" : "@PICKORDER,");
            str = str + ((tmpObj._waveOrder == null) ? "" : "@WAVEORDER,");
            str = str + ((tmpObj._custor_name == null) ? "" : "@CUSTOR_NAME,");
            str = str + "@DELIVERY,";
            str = str + ((tmpObj._send_address == null) ? "" : "@SEND_ADDRESS,");
            str = str + ((tmpObj._tel_1 == null) ? "" : "@TEL_1,");
            str = str + ((tmpObj._tel_2 == null) ? "" : "@TEL_2,");
            str = str + ((tmpObj._receive_man == null) ? "" : "@RECEIVE_MAN,");
            str = str + ((tmpObj._salse_people == null) ? "" : "@SALSE_PEOPLE,");
            str = str + "@TOTAL_NUM,";
            str = str + ((tmpObj._entid == null) ? "" : "@ENTID,");
            str = str + ((tmpObj._orgid == null) ? "" : "@ORGID,");
            str = str + ((tmpObj._dueDate == null) ? "" : "@DUEDATE,");
            str = str + ((tmpObj._orderDate == null) ? "" : "@ORDERDATE,");
            str = str + ((tmpObj._remark == null) ? "" : "@REMARK,");
            str = str + "@TOTAL_MONEY,";
            str = str + "@ERP_STATE,";
            str = str + "@WMS_STATE,";
            str = str + "@FANDIAN,";
            str = str + "@OPERATER,";
            str = str + "@LIANGDENG,";
            str = str + ((tmpObj._liangdengsj == null) ? "" : "@LIANGDENGSJ,");
            str = str + "@FUHEZT,";
            str = str + ((tmpObj._fuheren == null) ? "" : "@FUHEREN,");
            str = str + ((tmpObj._fuhesj == null) ? "" : "@FUHESJ,");
            str = str + ((tmpObj._fuheren1 == null) ? "" : "@FUHEREN1,");
            str = str + ((tmpObj._fuhesj1 == null) ? "" : "@FUHESJ1,");
            // Trims the trailing comma. The twelve unconditional placeholders are always present,
            // so the string is never empty.
            return str.Substring(0, str.Length - 1);
        }

        /// <summary>
        /// Tells the base class which database instance these commands target.
        /// </summary>
        protected override enumDbInstance instance
        {
            get
            {
                // The value is fixed and does not depend on _op_flag or on the object's data.
                return enumDbInstance.WMS;
            }
        }
    }
}
