/*
 * Maps rows of dbo.T_WMSOUTREQUEST to and from WmsOutRequest_base objects for the base data-access
 * class BaseModel_Imp. Reading goes through datarowToModel. It fills each current field and, for
 * most columns, a matching "O" copy that records the value as loaded. Writing goes through
 * CmdPrepare, which picks SQL text by the operation flag _op_flag held by the base class and fills
 * in column lists from getFields, getValues or getChangedFields. It then calls fillParameters to
 * bind values. The text builders and fillParameters must agree: every @ placeholder a statement
 * names needs a parameter bound under the same name.
 */
using System;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;
using System.Data.SqlClient;
using System.Data;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// 关系对象实现
    /// </summary>
    [Serializable]
    internal class WmsOutRequest_base_Imp : BaseModel_Imp
    {
        /// <summary>
        /// 将数据行的数据转换到数据对象模型中
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="obj"></param>
        protected override void datarowToModel(System.Data.DataRow dr, ZalviRo.Data.BaseObject.BaseModel obj)
        {
            // A null row leaves obj exactly as it was; no field is reset and nothing is thrown.
            if (null != dr)
            {
                // The cast throws InvalidCastException if obj is not a WmsOutRequest_base, so this
                // mapper serves only that model type.
                WmsOutRequest_base tmpObj = (WmsOutRequest_base)obj;

                // Every column is guarded twice. Contains lets a query select only some columns,
                // and the DBNull test leaves the field at its prior value when the database holds
                // NULL. ID gets no "O" copy because in this class it is only used as the WHERE key
                // and bound as @ID, never placed in a SET or INSERT list.
                if (dr.Table.Columns.Contains("id") && dr["id"] != System.DBNull.Value)
                {
                    // ID is parsed from its text form as Int32. Text with a fractional part throws
                    // FormatException, and a value beyond the Int32 range throws
                    // OverflowException; the other Convert.ToInt32 columns below behave the same
                    // way.
                    tmpObj.ID = Convert.ToInt32(dr["id"].ToString());
                } 
                if (dr.Table.Columns.Contains("orderNo") && dr["orderNo"] != System.DBNull.Value)
                {
                    // Each column is written to the current field and to its "O" twin.
                    // getChangedFields later compares the pair, so a column counts as changed only
                    // once the caller alters the current field. For example, if orderNo "A1" is
                    // loaded and left alone, both fields hold "A1" and an UPDATE skips ORDERNO.
                    tmpObj._orderNo = dr["orderNo"].ToString();
                    tmpObj._OorderNo = dr["orderNo"].ToString();
                } 
                if (dr.Table.Columns.Contains("pickOrderNo") && dr["pickOrderNo"] != System.DBNull.Value)
                {
                    tmpObj._pickOrderNo = dr["pickOrderNo"].ToString();
                    tmpObj._OpickOrderNo = dr["pickOrderNo"].ToString();
                } 
                if (dr.Table.Columns.Contains("orderType") && dr["orderType"] != System.DBNull.Value)
                {
                    tmpObj._orderType = Convert.ToInt32(dr["orderType"].ToString());
                    tmpObj._OorderType = Convert.ToInt32(dr["orderType"].ToString());
                } 
                if (dr.Table.Columns.Contains("orderTypeName") && dr["orderTypeName"] != System.DBNull.Value)
                {
                    tmpObj._orderTypeName = dr["orderTypeName"].ToString();
                    tmpObj._OorderTypeName = dr["orderTypeName"].ToString();
                } 
                if (dr.Table.Columns.Contains("ownerCode") && dr["ownerCode"] != System.DBNull.Value)
                {
                    tmpObj._ownerCode = dr["ownerCode"].ToString();
                    tmpObj._OownerCode = dr["ownerCode"].ToString();
                } 
                if (dr.Table.Columns.Contains("owner") && dr["owner"] != System.DBNull.Value)
                {
                    tmpObj._owner = dr["owner"].ToString();
                    tmpObj._Oowner = dr["owner"].ToString();
                } 
                if (dr.Table.Columns.Contains("customerId") && dr["customerId"] != System.DBNull.Value)
                {
                    tmpObj._customerId = dr["customerId"].ToString();
                    tmpObj._OcustomerId = dr["customerId"].ToString();
                } 
                if (dr.Table.Columns.Contains("customerName") && dr["customerName"] != System.DBNull.Value)
                {
                    tmpObj._customerName = dr["customerName"].ToString();
                    tmpObj._OcustomerName = dr["customerName"].ToString();
                } 
                if (dr.Table.Columns.Contains("custAddress") && dr["custAddress"] != System.DBNull.Value)
                {
                    tmpObj._custAddress = dr["custAddress"].ToString();
                    tmpObj._OcustAddress = dr["custAddress"].ToString();
                } 
                if (dr.Table.Columns.Contains("delivery") && dr["delivery"] != System.DBNull.Value)
                {
                    tmpObj._delivery = Convert.ToInt32(dr["delivery"].ToString());
                    tmpObj._Odelivery = Convert.ToInt32(dr["delivery"].ToString());
                } 
                if (dr.Table.Columns.Contains("phone1") && dr["phone1"] != System.DBNull.Value)
                {
                    tmpObj._phone1 = dr["phone1"].ToString();
                    tmpObj._Ophone1 = dr["phone1"].ToString();
                } 
                if (dr.Table.Columns.Contains("phone2") && dr["phone2"] != System.DBNull.Value)
                {
                    tmpObj._phone2 = dr["phone2"].ToString();
                    tmpObj._Ophone2 = dr["phone2"].ToString();
                } 
                if (dr.Table.Columns.Contains("salesperson") && dr["salesperson"] != System.DBNull.Value)
                {
                    tmpObj._salesperson = dr["salesperson"].ToString();
                    tmpObj._Osalesperson = dr["salesperson"].ToString();
                } 
                if (dr.Table.Columns.Contains("contactperson") && dr["contactperson"] != System.DBNull.Value)
                {
                    tmpObj._contactperson = dr["contactperson"].ToString();
                    tmpObj._Ocontactperson = dr["contactperson"].ToString();
                } 
                if (dr.Table.Columns.Contains("totalnumber") && dr["totalnumber"] != System.DBNull.Value)
                {
                    tmpObj._totalnumber = Convert.ToInt32(dr["totalnumber"].ToString());
                    tmpObj._Ototalnumber = Convert.ToInt32(dr["totalnumber"].ToString());
                } 
                if (dr.Table.Columns.Contains("remark") && dr["remark"] != System.DBNull.Value)
                {
                    tmpObj._remark = dr["remark"].ToString();
                    tmpObj._Oremark = dr["remark"].ToString();
                } 
                if (dr.Table.Columns.Contains("orderDate") && dr["orderDate"] != System.DBNull.Value)
                {
                    // Date columns are kept as the text ToString produces, so the stored format
                    // follows the current culture rather than the database type.
                    tmpObj._orderDate = dr["orderDate"].ToString();
                    tmpObj._OorderDate = dr["orderDate"].ToString();
                } 
                if (dr.Table.Columns.Contains("dueDate") && dr["dueDate"] != System.DBNull.Value)
                {
                    tmpObj._dueDate = dr["dueDate"].ToString();
                    tmpObj._OdueDate = dr["dueDate"].ToString();
                } 
                if (dr.Table.Columns.Contains("state") && dr["state"] != System.DBNull.Value)
                {
                    tmpObj._state = Convert.ToInt32(dr["state"].ToString());
                    tmpObj._Ostate = Convert.ToInt32(dr["state"].ToString());
                } 
                if (dr.Table.Columns.Contains("isMergable") && dr["isMergable"] != System.DBNull.Value)
                {
                    // Convert.ToBoolean parses the text form: a bit value whose ToString gives
                    // "True" or "False" converts, while text such as "1" throws FormatException.
                    tmpObj._isMergable = Convert.ToBoolean(dr["isMergable"].ToString());
                    tmpObj._OisMergable = Convert.ToBoolean(dr["isMergable"].ToString());
                } 
                if (dr.Table.Columns.Contains("priority") && dr["priority"] != System.DBNull.Value)
                {
                    tmpObj._priority = Convert.ToInt32(dr["priority"].ToString());
                    tmpObj._Opriority = Convert.ToInt32(dr["priority"].ToString());
                } 
                if (dr.Table.Columns.Contains("pickgroup") && dr["pickgroup"] != System.DBNull.Value)
                {
                    tmpObj._pickgroup = Convert.ToInt32(dr["pickgroup"].ToString());
                    tmpObj._Opickgroup = Convert.ToInt32(dr["pickgroup"].ToString());
                } 
                if (dr.Table.Columns.Contains("pickType") && dr["pickType"] != System.DBNull.Value)
                {
                    tmpObj._pickType = Convert.ToInt32(dr["pickType"].ToString());
                    tmpObj._OpickType = Convert.ToInt32(dr["pickType"].ToString());
                } 
                if (dr.Table.Columns.Contains("pickStartOn") && dr["pickStartOn"] != System.DBNull.Value)
                {
                    tmpObj._pickStartOn = Convert.ToInt32(dr["pickStartOn"].ToString());
                    tmpObj._OpickStartOn = Convert.ToInt32(dr["pickStartOn"].ToString());
                } 
                if (dr.Table.Columns.Contains("pickStartAtHour") && dr["pickStartAtHour"] != System.DBNull.Value)
                {
                    tmpObj._pickStartAtHour = Convert.ToInt32(dr["pickStartAtHour"].ToString());
                    tmpObj._OpickStartAtHour = Convert.ToInt32(dr["pickStartAtHour"].ToString());
                } 
                if (dr.Table.Columns.Contains("fandian") && dr["fandian"] != System.DBNull.Value)
                {
                    // The decimal is rebuilt from its string form, and Convert.ToDecimal(string)
                    // parses using the current culture's number format.
                    tmpObj._fandian = Convert.ToDecimal(dr["fandian"].ToString());
                    tmpObj._Ofandian = Convert.ToDecimal(dr["fandian"].ToString());
                } 
                if (dr.Table.Columns.Contains("operater") && dr["operater"] != System.DBNull.Value)
                {
                    tmpObj._operater = Convert.ToInt32(dr["operater"].ToString());
                    tmpObj._Ooperater = Convert.ToInt32(dr["operater"].ToString());
                } 
                // dr, createtime and lastmodified get no "O" copy and appear in neither getFields
                // nor getChangedFields, so this class only reads them. Both UPDATE texts set
                // LASTMODIFIED with getdate() rather than from the field.
                if (dr.Table.Columns.Contains("dr") && dr["dr"] != System.DBNull.Value)
                {
                    tmpObj._dr = Convert.ToBoolean(dr["dr"].ToString());
                } 
                if (dr.Table.Columns.Contains("createtime") && dr["createtime"] != System.DBNull.Value)
                {
                    tmpObj._createtime = dr["createtime"].ToString();
                } 
                if (dr.Table.Columns.Contains("lastmodified") && dr["lastmodified"] != System.DBNull.Value)
                {
                    tmpObj._lastmodified = dr["lastmodified"].ToString();
                } 
            }
        }

        /// <summary>
        /// 准备，获得sql语句。
        /// </summary>
        /// <param name="oraCmd"></param>
        protected override void CmdPrepare(System.Data.SqlClient.SqlCommand oraCmd)
        {
            // modelObj, held by the base class, is cast once here. The same object feeds the
            // field-list builders and fillParameters, so the SQL text and the bound values
            // describe one object.
            WmsOutRequest_base o = (WmsOutRequest_base)modelObj;

            // The switch only sets _strSql. A flag not listed falls to default and leaves _strSql
            // holding whatever text it had before, which is still assigned to the command below.
            switch (_op_flag)
            {
                case (int)OP_FLAG.INSERT:
                    // Columns whose field is null are left out of both lists, so the database
                    // applies its default or NULL for them.
                    _strSql = "INSERT INTO dbo.T_WMSOUTREQUEST({0}) VALUES({1} )";
                    // getFields and getValues read the same object in the same column order with
                    // the same null tests. This matters because INSERT pairs the Nth column with
                    // the Nth value by position, not by name.
                    _strSql = string.Format(_strSql, getFields(o), getValues(o));
                    break;
                case (int)OP_FLAG.UPDATE:
                    // {0} receives the whole clause from getChangedFields, including the leading
                    // "set", which is why this template has no SET of its own.
                    _strSql =   @"UPDATE dbo.T_WMSOUTREQUEST {0} WHERE ID = @ID";
                    // When nothing has changed, {0} is just " set LASTMODIFIED  = getdate()", and
                    // the statement still runs against the row matching @ID.
                    _strSql = string.Format(_strSql, getChangedFields(o));
                    break;
                case (int)OP_FLAG.UPDATE_ALL:
                    // Unlike UPDATE, this writes every column whether or not it changed,
                    // overwriting the row with the object's current values. fillParameters binds
                    // all of them for this flag.
                    _strSql = @"UPDATE dbo.T_WMSOUTREQUEST SET ORDERNO = @ORDERNO,PICKORDERNO = @PICKORDERNO,ORDERTYPE = @ORDERTYPE,ORDERTYPENAME = @ORDERTYPENAME,OWNERCODE = @OWNERCODE,OWNER = @OWNER,CUSTOMERID = @CUSTOMERID,CUSTOMERNAME = @CUSTOMERNAME,CUSTADDRESS = @CUSTADDRESS,DELIVERY = @DELIVERY,PHONE1 = @PHONE1,PHONE2 = @PHONE2,SALESPERSON = @SALESPERSON,CONTACTPERSON = @CONTACTPERSON,TOTALNUMBER = @TOTALNUMBER,REMARK = @REMARK,ORDERDATE = @ORDERDATE,DUEDATE = @DUEDATE,STATE = @STATE,ISMERGABLE = @ISMERGABLE,PRIORITY = @PRIORITY,PICKGROUP = @PICKGROUP,PICKTYPE = @PICKTYPE,PICKSTARTON = @PICKSTARTON,PICKSTARTATHOUR = @PICKSTARTATHOUR,FANDIAN = @FANDIAN,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;
                case (int)OP_FLAG.DELETE:
                    // This removes the row itself, whereas the list, count and sequence queries
                    // below only consider rows with DR = 1.
                    _strSql = @"delete from dbo.T_WMSOUTREQUEST  WHERE ID = @ID";
                    break;
                case (int)OP_FLAG.VIEW_ONE:
                    // There is no DR filter here, so the row with this ID is returned whatever its
                    // DR value.
                    _strSql = @"SELECT * FROM dbo.T_WMSOUTREQUEST  WHERE ID = @ID";
                    break;
                case (int)OP_FLAG.VIEW_ALL:
					// Without a row range, this returns every DR = 1 row with no ORDER BY.
					_strSql = @"SELECT * FROM dbo.T_WMSOUTREQUEST  WHERE DR =1 ";
					// With rownumEnd above zero, rows are numbered from the highest ID down, and
					// the inclusive BETWEEN keeps one window. For example, @START = 11 and @END =
					// 20 returns the 11th to 20th highest IDs, ten rows. The outer DR = 1 repeats
					// the inner filter.
					if (rownumEnd > 0)
						_strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSOUTREQUEST WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    break;
				case (int)OP_FLAG.VIEW_PAGE:
					_strSql = @"SELECT * FROM dbo.T_WMSOUTREQUEST   WHERE DR =1";
                    // Two statements in one command return two result sets: the DR = 1 rows, then
                    // their count. No range parameters are bound for this flag, so the first set
                    // is not cut to a page by this SQL.
                    _strSql += ";SELECT COUNT(*) FROM T_WMSOUTREQUEST  WHERE DR =1";
                    break;
				case (int)OP_FLAG.GET_SEQ:
                    // MAX over no rows yields one row holding NULL rather than an empty result. A
                    // table with no DR = 1 rows therefore returns NULL here, not zero.
                    _strSql = @"SELECT MAX(ID)  FROM dbo.T_WMSOUTREQUEST   WHERE DR =1";
                    break;
                case (int)OP_FLAG.GET_COUNT:
                    // Uses the same DR = 1 filter as the list queries, so this count matches the
                    // number of rows an unranged VIEW_ALL returns.
                    _strSql = @"SELECT COUNT(*) FROM T_WMSOUTREQUEST  WHERE DR =1";
                    break;
                default:
                    break;
            }

            // The text is set before any parameters are added, and fillParameters works only on
            // the Parameters collection, leaving CommandText as set here.
            oraCmd.CommandText = _strSql;

            fillParameters(oraCmd, o);
        }

        /// <summary>
        /// 获得insert语句的字段列表
        /// </summary>
        /// <param name="tmpObj"></param>
        /// <returns></returns>
        private string getFields(WmsOutRequest_base tmpObj)
        {
            // Each step appends a column name with a trailing comma only when its field is not
            // null. With only _orderNo and _remark set, the string becomes "ORDERNO,REMARK,"
            // before the last comma is cut.
            string strFields = "";
            strFields += (tmpObj._orderNo == null) ? "" : "ORDERNO,";
            strFields += (tmpObj._pickOrderNo == null) ? "" : "PICKORDERNO,";
            // This is the same null test as the lines above, written with the condition reversed:
            // the name is added when the field is not null.
            strFields += tmpObj._orderType != null ? "ORDERTYPE," : "";
            strFields += (tmpObj._orderTypeName == null) ? "" : "ORDERTYPENAME,";
            strFields += (tmpObj._ownerCode == null) ? "" : "OWNERCODE,";
            strFields += (tmpObj._owner == null) ? "" : "OWNER,";
            strFields += (tmpObj._customerId == null) ? "" : "CUSTOMERID,";
            strFields += (tmpObj._customerName == null) ? "" : "CUSTOMERNAME,";
            strFields += (tmpObj._custAddress == null) ? "" : "CUSTADDRESS,";
            strFields += tmpObj._delivery != null ? "DELIVERY," : "";
            strFields += (tmpObj._phone1 == null) ? "" : "PHONE1,";
            strFields += (tmpObj._phone2 == null) ? "" : "PHONE2,";
            strFields += (tmpObj._salesperson == null) ? "" : "SALESPERSON,";
            strFields += (tmpObj._contactperson == null) ? "" : "CONTACTPERSON,";
            strFields += tmpObj._totalnumber != null ? "TOTALNUMBER," : "";
            strFields += (tmpObj._remark == null) ? "" : "REMARK,";
            strFields += (tmpObj._orderDate == null) ? "" : "ORDERDATE,";
            strFields += (tmpObj._dueDate == null) ? "" : "DUEDATE,";
            strFields += tmpObj._state != null ? "STATE," : "";
            strFields += tmpObj._isMergable != null ? "ISMERGABLE," : "";
            strFields += tmpObj._priority != null ? "PRIORITY," : "";
            strFields += tmpObj._pickgroup != null ? "PICKGROUP," : "";
            strFields += tmpObj._pickType != null ? "PICKTYPE," : "";
            strFields += tmpObj._pickStartOn != null ? "PICKSTARTON," : "";
            strFields += tmpObj._pickStartAtHour != null ? "PICKSTARTATHOUR," : "";
            strFields += tmpObj._fandian != null ? "FANDIAN," : "";
            strFields += tmpObj._operater != null ? "OPERATER," : "";
            // Substring drops the final comma, giving "ORDERNO,REMARK" in the example above. If
            // every field is null, the string is empty and Substring(0, -1) throws
            // ArgumentOutOfRangeException, so an insert needs at least one of these fields set.
            return strFields.Substring(0, strFields.Length - 1);
        }
        /// <summary>
        /// 获得insert语句的值列表
        /// </summary>
        /// <param name="tmpObj"></param>
        /// <returns></returns>
        private string getValues(WmsOutRequest_base tmpObj)
        {
            // Placeholders must appear in exactly the order getFields lists columns, with the same
            // null test per field, because VALUES is matched to the column list by position.
            string strValues = "";
            strValues += (tmpObj._orderNo == null) ? "" : "@ORDERNO,";
            strValues += (tmpObj._pickOrderNo == null) ? "" : "@PICKORDERNO,";
            strValues += tmpObj._orderType != null ? "@ORDERTYPE," : "";
            strValues += (tmpObj._orderTypeName == null) ? "" : "@ORDERTYPENAME,";
            strValues += (tmpObj._ownerCode == null) ? "" : "@OWNERCODE,";
            strValues += (tmpObj._owner == null) ? "" : "@OWNER,";
            strValues += (tmpObj._customerId == null) ? "" : "@CUSTOMERID,";
            strValues += (tmpObj._customerName == null) ? "" : "@CUSTOMERNAME,";
            strValues += (tmpObj._custAddress == null) ? "" : "@CUSTADDRESS,";
            strValues += tmpObj._delivery != null ? "@DELIVERY," : "";
            strValues += (tmpObj._phone1 == null) ? "" : "@PHONE1,";
            strValues += (tmpObj._phone2 == null) ? "" : "@PHONE2,";
            strValues += (tmpObj._salesperson == null) ? "" : "@SALESPERSON,";
            strValues += (tmpObj._contactperson == null) ? "" : "@CONTACTPERSON,";
            strValues += tmpObj._totalnumber != null ? "@TOTALNUMBER," : "";
            strValues += (tmpObj._remark == null) ? "" : "@REMARK,";
            strValues += (tmpObj._orderDate == null) ? "" : "@ORDERDATE,";
            strValues += (tmpObj._dueDate == null) ? "" : "@DUEDATE,";
            strValues += tmpObj._state != null ? "@STATE," : "";
            strValues += tmpObj._isMergable != null ? "@ISMERGABLE," : "";
            strValues += tmpObj._priority != null ? "@PRIORITY," : "";
            strValues += tmpObj._pickgroup != null ? "@PICKGROUP," : "";
            strValues += tmpObj._pickType != null ? "@PICKTYPE," : "";
            strValues += tmpObj._pickStartOn != null ? "@PICKSTARTON," : "";
            strValues += tmpObj._pickStartAtHour != null ? "@PICKSTARTATHOUR," : "";
            strValues += tmpObj._fandian != null ? "@FANDIAN," : "";
            strValues += tmpObj._operater != null ? "@OPERATER," : "";
            // Trimmed the same way as in getFields; when no field is set it throws the same
            // ArgumentOutOfRangeException.
            return strValues.Substring(0, strValues.Length - 1);
        }
        /// <summary>
        /// 获得update语句中的修改值
        /// </summary>
        /// <param name="tmpObj"></param>
        /// <returns></returns>
        private string getChangedFields(WmsOutRequest_base tmpObj)
        {
            // Starts with the SET keyword because the UPDATE template in CmdPrepare supplies none.
            string strChanges = " set ";
            
            // Each current field is compared with the "O" copy datarowToModel stored, and only a
            // differing pair adds "COLUMN  = @COLUMN,". Every entry keeps its trailing comma
            // because the LASTMODIFIED clause is always appended last, so no trimming is needed.
            if (tmpObj._orderNo != tmpObj._OorderNo)
            {
                strChanges += "ORDERNO  = @ORDERNO,";
            }
            
            if (tmpObj._pickOrderNo != tmpObj._OpickOrderNo)
            {
                strChanges += "PICKORDERNO  = @PICKORDERNO,";
            }
            
            if (tmpObj._orderType != tmpObj._OorderType)
            {
                strChanges += "ORDERTYPE  = @ORDERTYPE,";
            }
            
            if (tmpObj._orderTypeName != tmpObj._OorderTypeName)
            {
                strChanges += "ORDERTYPENAME  = @ORDERTYPENAME,";
            }
            
            if (tmpObj._ownerCode != tmpObj._OownerCode)
            {
                strChanges += "OWNERCODE  = @OWNERCODE,";
            }
            
            if (tmpObj._owner != tmpObj._Oowner)
            {
                strChanges += "OWNER  = @OWNER,";
            }
            
            if (tmpObj._customerId != tmpObj._OcustomerId)
            {
                strChanges += "CUSTOMERID  = @CUSTOMERID,";
            }
            
            if (tmpObj._customerName != tmpObj._OcustomerName)
            {
                strChanges += "CUSTOMERNAME  = @CUSTOMERNAME,";
            }
            
            if (tmpObj._custAddress != tmpObj._OcustAddress)
            {
                strChanges += "CUSTADDRESS  = @CUSTADDRESS,";
            }
            
            if (tmpObj._delivery != tmpObj._Odelivery)
            {
                strChanges += "DELIVERY  = @DELIVERY,";
            }
            
            if (tmpObj._phone1 != tmpObj._Ophone1)
            {
                strChanges += "PHONE1  = @PHONE1,";
            }
            
            if (tmpObj._phone2 != tmpObj._Ophone2)
            {
                strChanges += "PHONE2  = @PHONE2,";
            }
            
            if (tmpObj._salesperson != tmpObj._Osalesperson)
            {
                strChanges += "SALESPERSON  = @SALESPERSON,";
            }
            
            if (tmpObj._contactperson != tmpObj._Ocontactperson)
            {
                strChanges += "CONTACTPERSON  = @CONTACTPERSON,";
            }
            
            if (tmpObj._totalnumber != tmpObj._Ototalnumber)
            {
                strChanges += "TOTALNUMBER  = @TOTALNUMBER,";
            }
            
            if (tmpObj._remark != tmpObj._Oremark)
            {
                strChanges += "REMARK  = @REMARK,";
            }
            
            if (tmpObj._orderDate != tmpObj._OorderDate)
            {
                strChanges += "ORDERDATE  = @ORDERDATE,";
            }
            
            if (tmpObj._dueDate != tmpObj._OdueDate)
            {
                strChanges += "DUEDATE  = @DUEDATE,";
            }
            
            // For example, a row loaded with state 1 whose _state is then set to 3, with nothing
            // else changed, yields " set STATE  = @STATE,LASTMODIFIED  = getdate()".
            if (tmpObj._state != tmpObj._Ostate)
            {
                strChanges += "STATE  = @STATE,";
            }
            
            if (tmpObj._isMergable != tmpObj._OisMergable)
            {
                strChanges += "ISMERGABLE  = @ISMERGABLE,";
            }
            
            if (tmpObj._priority != tmpObj._Opriority)
            {
                strChanges += "PRIORITY  = @PRIORITY,";
            }
            
            if (tmpObj._pickgroup != tmpObj._Opickgroup)
            {
                strChanges += "PICKGROUP  = @PICKGROUP,";
            }
            
            if (tmpObj._pickType != tmpObj._OpickType)
            {
                strChanges += "PICKTYPE  = @PICKTYPE,";
            }
            
            if (tmpObj._pickStartOn != tmpObj._OpickStartOn)
            {
                strChanges += "PICKSTARTON  = @PICKSTARTON,";
            }
            
            if (tmpObj._pickStartAtHour != tmpObj._OpickStartAtHour)
            {
                strChanges += "PICKSTARTATHOUR  = @PICKSTARTATHOUR,";
            }
            
            if (tmpObj._fandian != tmpObj._Ofandian)
            {
                strChanges += "FANDIAN  = @FANDIAN,";
            }
            
            if (tmpObj._operater != tmpObj._Ooperater)
            {
                strChanges += "OPERATER  = @OPERATER,";
            }
            
            // Always appended, so the SET list is never empty: an object with no changes still
            // produces a valid UPDATE that touches only LASTMODIFIED.
            strChanges += "LASTMODIFIED  = getdate()";

            // The returned clause has no WHERE; CmdPrepare's template adds "WHERE ID = @ID" after
            // it.
            return strChanges;
        }

        /// <summary>
        /// 填充sql参数
        /// </summary>
        /// <param name="oraCmd"></param>
        /// <param name="tmpObj"></param>
        private void fillParameters(System.Data.SqlClient.SqlCommand oraCmd, WmsOutRequest_base tmpObj)
        {
            // The cases follow CmdPrepare's switch on the same _op_flag, and each binds the
            // parameter names its SQL text uses.
            switch (_op_flag)
            {
                case (int)OP_FLAG.DELETE:
                    // DELETE and VIEW_ONE both find the row by key, so only tmpObj.ID is bound as
                    // @ID.
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case (int)OP_FLAG.VIEW_ONE:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case (int)OP_FLAG.GET_SEQ:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case (int)OP_FLAG.VIEW_ALL:
                    // The range is bound under the same rownumEnd > 0 test CmdPrepare used to
                    // choose the ROW_NUMBER query, which keeps the text and parameters in step.
                    // @START and @END take _rownumStart and _rownumEnd.
                    if(rownumEnd > 0){
						    oraCmd.Parameters.AddWithValue("@START", _rownumStart);
					        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    }
                    break;
                // Neither query contains placeholders, so nothing is bound.
                case (int)OP_FLAG.VIEW_PAGE:
                case (int)OP_FLAG.GET_COUNT:
                    break;
                case (int)OP_FLAG.UPDATE:
                    // Every column is bound even when getChangedFields named only some of them.
                    // Parameters the SET clause does not reference are simply not used by the
                    // statement, so one binding list serves any mix of changes.
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    // Each value passes through VerifyDbnull before binding, in this case and in
                    // the UPDATE_ALL and INSERT cases below.
                    oraCmd.Parameters.AddWithValue("@ORDERNO", VerifyDbnull(tmpObj._orderNo));
                    oraCmd.Parameters.AddWithValue("@PICKORDERNO", VerifyDbnull(tmpObj._pickOrderNo));
                    oraCmd.Parameters.AddWithValue("@ORDERTYPE", VerifyDbnull(tmpObj._orderType));
                    oraCmd.Parameters.AddWithValue("@ORDERTYPENAME", VerifyDbnull(tmpObj._orderTypeName));
                    oraCmd.Parameters.AddWithValue("@OWNERCODE", VerifyDbnull(tmpObj._ownerCode));
                    oraCmd.Parameters.AddWithValue("@OWNER", VerifyDbnull(tmpObj._owner));
                    oraCmd.Parameters.AddWithValue("@CUSTOMERID", VerifyDbnull(tmpObj._customerId));
                    oraCmd.Parameters.AddWithValue("@CUSTOMERNAME", VerifyDbnull(tmpObj._customerName));
                    oraCmd.Parameters.AddWithValue("@CUSTADDRESS", VerifyDbnull(tmpObj._custAddress));
                    oraCmd.Parameters.AddWithValue("@DELIVERY", VerifyDbnull(tmpObj._delivery));
                    oraCmd.Parameters.AddWithValue("@PHONE1", VerifyDbnull(tmpObj._phone1));
                    oraCmd.Parameters.AddWithValue("@PHONE2", VerifyDbnull(tmpObj._phone2));
                    oraCmd.Parameters.AddWithValue("@SALESPERSON", VerifyDbnull(tmpObj._salesperson));
                    oraCmd.Parameters.AddWithValue("@CONTACTPERSON", VerifyDbnull(tmpObj._contactperson));
                    oraCmd.Parameters.AddWithValue("@TOTALNUMBER", VerifyDbnull(tmpObj._totalnumber));
                    oraCmd.Parameters.AddWithValue("@REMARK", VerifyDbnull(tmpObj._remark));
                    oraCmd.Parameters.AddWithValue("@ORDERDATE", VerifyDbnull(tmpObj._orderDate));
                    oraCmd.Parameters.AddWithValue("@DUEDATE", VerifyDbnull(tmpObj._dueDate));
                    oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
                    oraCmd.Parameters.AddWithValue("@ISMERGABLE", VerifyDbnull(tmpObj._isMergable));
                    oraCmd.Parameters.AddWithValue("@PRIORITY", VerifyDbnull(tmpObj._priority));
                    oraCmd.Parameters.AddWithValue("@PICKGROUP", VerifyDbnull(tmpObj._pickgroup));
                    oraCmd.Parameters.AddWithValue("@PICKTYPE", VerifyDbnull(tmpObj._pickType));
                    oraCmd.Parameters.AddWithValue("@PICKSTARTON", VerifyDbnull(tmpObj._pickStartOn));
                    oraCmd.Parameters.AddWithValue("@PICKSTARTATHOUR", VerifyDbnull(tmpObj._pickStartAtHour));
                    oraCmd.Parameters.AddWithValue("@FANDIAN", VerifyDbnull(tmpObj._fandian));
                    oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
                    break;
    
                // Same bindings as UPDATE, but here the fixed SET list in CmdPrepare references
                // every one of them.
                case (int)OP_FLAG.UPDATE_ALL:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    oraCmd.Parameters.AddWithValue("@ORDERNO", VerifyDbnull(tmpObj._orderNo));
                    oraCmd.Parameters.AddWithValue("@PICKORDERNO", VerifyDbnull(tmpObj._pickOrderNo));
                    oraCmd.Parameters.AddWithValue("@ORDERTYPE", VerifyDbnull(tmpObj._orderType));
                    oraCmd.Parameters.AddWithValue("@ORDERTYPENAME", VerifyDbnull(tmpObj._orderTypeName));
                    oraCmd.Parameters.AddWithValue("@OWNERCODE", VerifyDbnull(tmpObj._ownerCode));
                    oraCmd.Parameters.AddWithValue("@OWNER", VerifyDbnull(tmpObj._owner));
                    oraCmd.Parameters.AddWithValue("@CUSTOMERID", VerifyDbnull(tmpObj._customerId));
                    oraCmd.Parameters.AddWithValue("@CUSTOMERNAME", VerifyDbnull(tmpObj._customerName));
                    oraCmd.Parameters.AddWithValue("@CUSTADDRESS", VerifyDbnull(tmpObj._custAddress));
                    oraCmd.Parameters.AddWithValue("@DELIVERY", VerifyDbnull(tmpObj._delivery));
                    oraCmd.Parameters.AddWithValue("@PHONE1", VerifyDbnull(tmpObj._phone1));
                    oraCmd.Parameters.AddWithValue("@PHONE2", VerifyDbnull(tmpObj._phone2));
                    oraCmd.Parameters.AddWithValue("@SALESPERSON", VerifyDbnull(tmpObj._salesperson));
                    oraCmd.Parameters.AddWithValue("@CONTACTPERSON", VerifyDbnull(tmpObj._contactperson));
                    oraCmd.Parameters.AddWithValue("@TOTALNUMBER", VerifyDbnull(tmpObj._totalnumber));
                    oraCmd.Parameters.AddWithValue("@REMARK", VerifyDbnull(tmpObj._remark));
                    oraCmd.Parameters.AddWithValue("@ORDERDATE", VerifyDbnull(tmpObj._orderDate));
                    oraCmd.Parameters.AddWithValue("@DUEDATE", VerifyDbnull(tmpObj._dueDate));
                    oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
                    oraCmd.Parameters.AddWithValue("@ISMERGABLE", VerifyDbnull(tmpObj._isMergable));
                    oraCmd.Parameters.AddWithValue("@PRIORITY", VerifyDbnull(tmpObj._priority));
                    oraCmd.Parameters.AddWithValue("@PICKGROUP", VerifyDbnull(tmpObj._pickgroup));
                    oraCmd.Parameters.AddWithValue("@PICKTYPE", VerifyDbnull(tmpObj._pickType));
                    oraCmd.Parameters.AddWithValue("@PICKSTARTON", VerifyDbnull(tmpObj._pickStartOn));
                    oraCmd.Parameters.AddWithValue("@PICKSTARTATHOUR", VerifyDbnull(tmpObj._pickStartAtHour));
                    oraCmd.Parameters.AddWithValue("@FANDIAN", VerifyDbnull(tmpObj._fandian));
                    oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
                    break;
    
                case (int)OP_FLAG.INSERT:
                    // Each parameter is added under the same null test getFields and getValues
                    // used, so exactly the placeholders present in VALUES(...) receive a value,
                    // and a field left out of the statement gets no parameter.
                    if(null != tmpObj._orderNo) oraCmd.Parameters.AddWithValue("@ORDERNO", VerifyDbnull(tmpObj._orderNo));
                    if(null != tmpObj._pickOrderNo) oraCmd.Parameters.AddWithValue("@PICKORDERNO", VerifyDbnull(tmpObj._pickOrderNo));
                    if(null != tmpObj._orderType) oraCmd.Parameters.AddWithValue("@ORDERTYPE", VerifyDbnull(tmpObj._orderType));
                    if(null != tmpObj._orderTypeName) oraCmd.Parameters.AddWithValue("@ORDERTYPENAME", VerifyDbnull(tmpObj._orderTypeName));
                    if(null != tmpObj._ownerCode) oraCmd.Parameters.AddWithValue("@OWNERCODE", VerifyDbnull(tmpObj._ownerCode));
                    if(null != tmpObj._owner) oraCmd.Parameters.AddWithValue("@OWNER", VerifyDbnull(tmpObj._owner));
                    if(null != tmpObj._customerId) oraCmd.Parameters.AddWithValue("@CUSTOMERID", VerifyDbnull(tmpObj._customerId));
                    if(null != tmpObj._customerName) oraCmd.Parameters.AddWithValue("@CUSTOMERNAME", VerifyDbnull(tmpObj._customerName));
                    if(null != tmpObj._custAddress) oraCmd.Parameters.AddWithValue("@CUSTADDRESS", VerifyDbnull(tmpObj._custAddress));
                    if(null != tmpObj._delivery) oraCmd.Parameters.AddWithValue("@DELIVERY", VerifyDbnull(tmpObj._delivery));
                    if(null != tmpObj._phone1) oraCmd.Parameters.AddWithValue("@PHONE1", VerifyDbnull(tmpObj._phone1));
                    if(null != tmpObj._phone2) oraCmd.Parameters.AddWithValue("@PHONE2", VerifyDbnull(tmpObj._phone2));
                    if(null != tmpObj._salesperson) oraCmd.Parameters.AddWithValue("@SALESPERSON", VerifyDbnull(tmpObj._salesperson));
                    if(null != tmpObj._contactperson) oraCmd.Parameters.AddWithValue("@CONTACTPERSON", VerifyDbnull(tmpObj._contactperson));
                    if(null != tmpObj._totalnumber) oraCmd.Parameters.AddWithValue("@TOTALNUMBER", VerifyDbnull(tmpObj._totalnumber));
                    if(null != tmpObj._remark) oraCmd.Parameters.AddWithValue("@REMARK", VerifyDbnull(tmpObj._remark));
                    if(null != tmpObj._orderDate) oraCmd.Parameters.AddWithValue("@ORDERDATE", VerifyDbnull(tmpObj._orderDate));
                    if(null != tmpObj._dueDate) oraCmd.Parameters.AddWithValue("@DUEDATE", VerifyDbnull(tmpObj._dueDate));
                    if(null != tmpObj._state) oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
                    if(null != tmpObj._isMergable) oraCmd.Parameters.AddWithValue("@ISMERGABLE", VerifyDbnull(tmpObj._isMergable));
                    if(null != tmpObj._priority) oraCmd.Parameters.AddWithValue("@PRIORITY", VerifyDbnull(tmpObj._priority));
                    if(null != tmpObj._pickgroup) oraCmd.Parameters.AddWithValue("@PICKGROUP", VerifyDbnull(tmpObj._pickgroup));
                    if(null != tmpObj._pickType) oraCmd.Parameters.AddWithValue("@PICKTYPE", VerifyDbnull(tmpObj._pickType));
                    if(null != tmpObj._pickStartOn) oraCmd.Parameters.AddWithValue("@PICKSTARTON", VerifyDbnull(tmpObj._pickStartOn));
                    if(null != tmpObj._pickStartAtHour) oraCmd.Parameters.AddWithValue("@PICKSTARTATHOUR", VerifyDbnull(tmpObj._pickStartAtHour));
                    if(null != tmpObj._fandian) oraCmd.Parameters.AddWithValue("@FANDIAN", VerifyDbnull(tmpObj._fandian));
                    if(null != tmpObj._operater) oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
                    break;
            }
        }

        /// <summary>
        /// 指定数据库类型
        /// </summary>
        protected override ZalviRo.Utils.enumDbInstance instance
        {
            // Overrides the base instance property with the fixed value enumDbInstance.WMS,
            // whatever the operation or object.
            get { return enumDbInstance.WMS; }
        }

    }
}
