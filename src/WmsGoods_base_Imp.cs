/*
 * Maps goods records between ADO.NET DataRows and WmsGoods_base objects, and builds the SQL Server
 * commands that read and write them in dbo.T_WMSGOODS. The base class picks an operation through
 * _op_flag and calls CmdPrepare. CmdPrepare chooses the SQL text from that flag and then calls
 * fillParameters, which switches on the same flag, so the two switches have to stay in step.
 * Loading a row stores each column twice, as a current value and as an O-prefixed original, and an
 * update later compares the two so it writes only changed columns. Inserts instead list every
 * non-null field, with getFields, getValues and the insert branch of fillParameters all applying
 * the same null tests in the same order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// Serializable allows instances to go through the runtime's serializer; the class declares no
    /// fields of its own, so the state involved is what BaseModel_Imp holds.
    /// </summary>
    [Serializable]
    internal class WmsGoods_base_Imp : BaseModel_Imp
    {
        #region 构造函数

        /// <summary>
        /// Adds no state; _op_flag, modelObj, _strSql and the row window used below all come from
        /// BaseModel_Imp.
        /// </summary>
        public WmsGoods_base_Imp():base()
        {
        }

        #endregion

        /// <summary>
        /// Copies one row into the WmsGoods_base passed as obj, which must be that type or the cast
        /// throws InvalidCastException. A null row leaves obj untouched. Each column is read only
        /// when the table has it and its value is not DBNull, so a partial SELECT or a NULL column
        /// leaves that field as it was. Extra columns, such as sortNo from the paged query, are
        /// simply ignored.
        /// </summary>
        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            if (dr != null)
            {
                WmsGoods_base myobj = (WmsGoods_base)obj;
                // ID goes through the public property and gets no original copy, because updates
                // and deletes use it only as the key in WHERE ID = @ID; text such as "42" parses
                // to 42.
                if (dr.Table.Columns.Contains("ID") && !(dr["ID"] is DBNull))
                {
                    myobj.ID = Convert.ToInt32(dr["ID"].ToString());
                }
                if (dr.Table.Columns.Contains("goodsId") && !(dr["goodsId"] is DBNull))
                {
                    // Setting the O-prefixed copy to the same value marks the field as unchanged,
                    // so getChangedFields leaves it out of a later UPDATE unless the caller
                    // modifies the current value.
                    myobj._goodsId = dr["goodsId"].ToString();
                    myobj._OgoodsId = dr["goodsId"].ToString();
                }
                if (dr.Table.Columns.Contains("goodsType") && !(dr["goodsType"] is DBNull))
                {
                    // Values are turned into text and parsed back, so a column holding 7 yields
                    // the int 7. Text that is not a valid integer throws FormatException and stops
                    // the load partway, with the earlier fields already set.
                    myobj._goodsType = Convert.ToInt32(dr["goodsType"].ToString());
                    myobj._OgoodsType = Convert.ToInt32(dr["goodsType"].ToString());
                }
                if (dr.Table.Columns.Contains("ownerCode") && !(dr["ownerCode"] is DBNull))
                {
                    myobj._ownerCode = dr["ownerCode"].ToString();
                    myobj._OownerCode = dr["ownerCode"].ToString();
                }
                if (dr.Table.Columns.Contains("plotId") && !(dr["plotId"] is DBNull))
                {
                    myobj._plotId = Convert.ToInt32(dr["plotId"].ToString());
                    myobj._OplotId = Convert.ToInt32(dr["plotId"].ToString());
                }
                if (dr.Table.Columns.Contains("pIsDateValid") && !(dr["pIsDateValid"] is DBNull))
                {
                    // Convert.ToBoolean on a string accepts only "True" or "False", ignoring case
                    // and surrounding spaces. A bit column reads as "True" and works, but a
                    // numeric column whose text is "1" would throw FormatException.
                    myobj._pIsDateValid = Convert.ToBoolean(dr["pIsDateValid"].ToString());
                    myobj._OpIsDateValid = Convert.ToBoolean(dr["pIsDateValid"].ToString());
                }
                if (dr.Table.Columns.Contains("part") && !(dr["part"] is DBNull))
                {
                    myobj._part = Convert.ToInt32(dr["part"].ToString());
                    myobj._Opart = Convert.ToInt32(dr["part"].ToString());
                }
                if (dr.Table.Columns.Contains("full_max") && !(dr["full_max"] is DBNull))
                {
                    // Decimal columns round-trip through ToString and Convert.ToDecimal, which
                    // both use the current culture, so 12.5 comes back as 12.5m whatever the
                    // decimal separator is.
                    myobj._full_max = Convert.ToDecimal(dr["full_max"].ToString());
                    myobj._Ofull_max = Convert.ToDecimal(dr["full_max"].ToString());
                }
                if (dr.Table.Columns.Contains("bulkMax") && !(dr["bulkMax"] is DBNull))
                {
                    myobj._bulkMax = Convert.ToDecimal(dr["bulkMax"].ToString());
                    myobj._ObulkMax = Convert.ToDecimal(dr["bulkMax"].ToString());
                }
                if (dr.Table.Columns.Contains("bulkMax1") && !(dr["bulkMax1"] is DBNull))
                {
                    myobj._bulkMax1 = Convert.ToDecimal(dr["bulkMax1"].ToString());
                    myobj._ObulkMax1 = Convert.ToDecimal(dr["bulkMax1"].ToString());
                }
                if (dr.Table.Columns.Contains("batchMax1") && !(dr["batchMax1"] is DBNull))
                {
                    myobj._batchMax1 = Convert.ToDecimal(dr["batchMax1"].ToString());
                    myobj._ObatchMax1 = Convert.ToDecimal(dr["batchMax1"].ToString());
                }
                if (dr.Table.Columns.Contains("batchMax2") && !(dr["batchMax2"] is DBNull))
                {
                    myobj._batchMax2 = Convert.ToDecimal(dr["batchMax2"].ToString());
                    myobj._ObatchMax2 = Convert.ToDecimal(dr["batchMax2"].ToString());
                }
                if (dr.Table.Columns.Contains("batchMax3") && !(dr["batchMax3"] is DBNull))
                {
                    myobj._batchMax3 = Convert.ToDecimal(dr["batchMax3"].ToString());
                    myobj._ObatchMax3 = Convert.ToDecimal(dr["batchMax3"].ToString());
                }
                if (dr.Table.Columns.Contains("batchMax4") && !(dr["batchMax4"] is DBNull))
                {
                    myobj._batchMax4 = Convert.ToDecimal(dr["batchMax4"].ToString());
                    myobj._ObatchMax4 = Convert.ToDecimal(dr["batchMax4"].ToString());
                }
                if (dr.Table.Columns.Contains("length") && !(dr["length"] is DBNull))
                {
                    myobj._length = Convert.ToDecimal(dr["length"].ToString());
                    myobj._Olength = Convert.ToDecimal(dr["length"].ToString());
                }
                if (dr.Table.Columns.Contains("width") && !(dr["width"] is DBNull))
                {
                    myobj._width = Convert.ToDecimal(dr["width"].ToString());
                    myobj._Owidth = Convert.ToDecimal(dr["width"].ToString());
                }
                if (dr.Table.Columns.Contains("height") && !(dr["height"] is DBNull))
                {
                    myobj._height = Convert.ToDecimal(dr["height"].ToString());
                    myobj._Oheight = Convert.ToDecimal(dr["height"].ToString());
                }
                if (dr.Table.Columns.Contains("weight") && !(dr["weight"] is DBNull))
                {
                    myobj._weight = Convert.ToDecimal(dr["weight"].ToString());
                    myobj._Oweight = Convert.ToDecimal(dr["weight"].ToString());
                }
                if (dr.Table.Columns.Contains("validTermDays") && !(dr["validTermDays"] is DBNull))
                {
                    myobj._validTermDays = Convert.ToInt32(dr["validTermDays"].ToString());
                    myobj._OvalidTermDays = Convert.ToInt32(dr["validTermDays"].ToString());
                }
                if (dr.Table.Columns.Contains("bigCount") && !(dr["bigCount"] is DBNull))
                {
                    myobj._bigCount = Convert.ToDecimal(dr["bigCount"].ToString());
                    myobj._ObigCount = Convert.ToDecimal(dr["bigCount"].ToString());
                }
                if (dr.Table.Columns.Contains("repType") && !(dr["repType"] is DBNull))
                {
                    myobj._repType = Convert.ToInt32(dr["repType"].ToString());
                    myobj._OrepType = Convert.ToInt32(dr["repType"].ToString());
                }
                if (dr.Table.Columns.Contains("ABC") && !(dr["ABC"] is DBNull))
                {
                    myobj._ABC = Convert.ToInt32(dr["ABC"].ToString());
                    myobj._OABC = Convert.ToInt32(dr["ABC"].ToString());
                }
                if (dr.Table.Columns.Contains("lowStore") && !(dr["lowStore"] is DBNull))
                {
                    myobj._lowStore = Convert.ToDecimal(dr["lowStore"].ToString());
                    myobj._OlowStore = Convert.ToDecimal(dr["lowStore"].ToString());
                }
                if (dr.Table.Columns.Contains("highStore") && !(dr["highStore"] is DBNull))
                {
                    myobj._highStore = Convert.ToDecimal(dr["highStore"].ToString());
                    myobj._OhighStore = Convert.ToDecimal(dr["highStore"].ToString());
                }
                if (dr.Table.Columns.Contains("tempRequired") && !(dr["tempRequired"] is DBNull))
                {
                    myobj._tempRequired = Convert.ToBoolean(dr["tempRequired"].ToString());
                    myobj._OtempRequired = Convert.ToBoolean(dr["tempRequired"].ToString());
                }
                if (dr.Table.Columns.Contains("temperature") && !(dr["temperature"] is DBNull))
                {
                    myobj._temperature = Convert.ToDecimal(dr["temperature"].ToString());
                    myobj._Otemperature = Convert.ToDecimal(dr["temperature"].ToString());
                }
                if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull))
                {
                    myobj._operater = Convert.ToInt32(dr["operater"].ToString());
                    myobj._Ooperater = Convert.ToInt32(dr["operater"].ToString());
                }
                if (dr.Table.Columns.Contains("minOperateUnit") && !(dr["minOperateUnit"] is DBNull))
                {
                    // Stored as the raw text with no parsing, so even an empty string is kept and,
                    // being non-null, is included in an insert.
                    myobj._minOperateUnit = dr["minOperateUnit"].ToString();
                    myobj._OminOperateUnit = dr["minOperateUnit"].ToString();
                }
                if (dr.Table.Columns.Contains("minOperateCount") && !(dr["minOperateCount"] is DBNull))
                {
                    myobj._minOperateCount = Convert.ToDecimal(dr["minOperateCount"].ToString());
                    myobj._OminOperateCount = Convert.ToDecimal(dr["minOperateCount"].ToString());
                }
                if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull))
                {
                    // lastmodified, createtime and dr get no original copy because
                    // getChangedFields never compares them; the UPDATE sets LASTMODIFIED through
                    // getdate() instead. The two time columns are kept as their culture-formatted
                    // text.
                    myobj._lastmodified = dr["lastmodified"].ToString();
                }
                if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is DBNull))
                {
                    myobj._createtime = dr["createtime"].ToString();
                }
                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull))
                {
                    // Uses the same Boolean parsing rule as pIsDateValid, so the column's text
                    // must read True or False.
                    myobj._dr = Convert.ToBoolean(dr["dr"].ToString());
                }
            }
        }

        /// <summary>
        /// Puts the text for the current _op_flag into _strSql, assigns it to the command, and then
        /// binds the parameters for the same flag. The table name appears inside each literal, so
        /// renaming the table means editing every case.
        /// </summary>
        protected override void CmdPrepare(SqlCommand oraCmd)
        {
            // The model is the base class's modelObj and must be a WmsGoods_base, or the cast
            // throws InvalidCastException.
            WmsGoods_base myData = (WmsGoods_base)modelObj;
            switch (_op_flag)
            {
                case OP_INSERT:
                    // The column and placeholder lists come from getFields and getValues, which
                    // walk the fields in the same order, so the Nth column lines up with the Nth @
                    // name. ID is not listed, so this statement supplies no ID value.
                    _strSql = "INSERT INTO dbo.T_WMSGOODS({0}) VALUES({1} )";
                    _strSql = String.Format(_strSql, getFields(myData), getValues(myData));
                    break;
                case OP_UPDATE:
                    // getChangedFields supplies the whole clause, including the leading set
                    // keyword. If only width differs from its loaded value, the text becomes
                    // UPDATE dbo.T_WMSGOODS  set WIDTH  = @WIDTH,LASTMODIFIED  = getdate() WHERE
                    // ID = @ID.
                    _strSql = "UPDATE dbo.T_WMSGOODS {0} WHERE ID = @ID";
                    _strSql = String.Format(_strSql, getChangedFields(myData));
                    break;
                case OP_REMOVE:
                    // Removes the row itself; unlike the find and count queries, it does not check
                    // DR.
                    _strSql = "delete from dbo.T_WMSGOODS  WHERE ID = @ID";
                    break;
                case OP_FINDBYKEY:
                    // Fetches by key without the DR = 1 filter, so a row whose DR is not 1 is
                    // still returned here.
                    _strSql = "SELECT * FROM dbo.T_WMSGOODS  WHERE ID = @ID";
                    break;
                case OP_FIND_ALL:
                    _strSql = "SELECT * FROM dbo.T_WMSGOODS  WHERE DR =1 ";
                    // When rownumEnd is positive, rows with DR = 1 are numbered 1, 2, 3 and so on
                    // by descending ID, and the window from @START to @END, both ends inclusive,
                    // is kept. With a start of 11 and an end of 20, this returns the 11th to 20th
                    // highest IDs. Otherwise every DR = 1 row is returned with no ORDER BY.
                    if (rownumEnd > 0)
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSGOODS WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    break;
                case OP_FIND_ALL_COUNTS:
                    // Sends two statements in one batch. The first result set holds the rows and
                    // the second holds a single count of the same DR = 1 rows, so a reader must
                    // move to the next result to get the count.
                    _strSql = "SELECT * FROM dbo.T_WMSGOODS   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_WMSGOODS  WHERE DR =1";
                    break;
                case OP_GET_MAXID:
                    // Takes the maximum only over DR = 1 rows; when no row qualifies, SQL Server
                    // returns one row holding NULL rather than no rows.
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_WMSGOODS   WHERE DR =1";
                    break;
                case OP_GET_COUNTS:
                    _strSql = "SELECT COUNT(*) FROM T_WMSGOODS  WHERE DR =1";
                    break;
            }
            // The text must be set before fillParameters runs, because fillParameters only adds
            // parameters and picks them by the same _op_flag.
            oraCmd.CommandText = _strSql;
            fillParameters(oraCmd, myData);
        }

        #region  Helper函数

        /// <summary>
        /// Builds the comma-separated column list for INSERT by appending each column whose field
        /// is non-null, then cutting off the trailing comma with Substring. With goodsId "G1" and
        /// every other field null, the result is GOODSID. If every field is null, the string is
        /// empty and Substring(0, -1) throws ArgumentOutOfRangeException.
        /// </summary>
        private string getFields(WmsGoods_base tmpObj)
        {
            string strReturn = "";
            // The order of these checks must match getValues exactly, because INSERT pairs columns
            // with values by position.
            strReturn += tmpObj._goodsId == null ? "" : "GOODSID,";
            strReturn += tmpObj._goodsType == null ? "" : "GOODSTYPE,";
            strReturn += tmpObj._ownerCode == null ? "" : "OWNERCODE,";
            strReturn += tmpObj._plotId == null ? "" : "PLOTID,";
            strReturn += tmpObj._pIsDateValid == null ? "" : "PISDATEVALID,";
            strReturn += tmpObj._part == null ? "" : "PART,";
            strReturn += tmpObj._full_max == null ? "" : "FULL_MAX,";
            strReturn += tmpObj._bulkMax == null ? "" : "BULKMAX,";
            strReturn += tmpObj._bulkMax1 == null ? "" : "BULKMAX1,";
            strReturn += tmpObj._batchMax1 == null ? "" : "BATCHMAX1,";
            strReturn += tmpObj._batchMax2 == null ? "" : "BATCHMAX2,";
            strReturn += tmpObj._batchMax3 == null ? "" : "BATCHMAX3,";
            strReturn += tmpObj._batchMax4 == null ? "" : "BATCHMAX4,";
            strReturn += tmpObj._length == null ? "" : "LENGTH,";
            strReturn += tmpObj._width == null ? "" : "WIDTH,";
            strReturn += tmpObj._height == null ? "" : "HEIGHT,";
            strReturn += tmpObj._weight == null ? "" : "WEIGHT,";
            strReturn += tmpObj._validTermDays == null ? "" : "VALIDTERMDAYS,";
            strReturn += tmpObj._bigCount == null ? "" : "BIGCOUNT,";
            strReturn += tmpObj._repType == null ? "" : "REPTYPE,";
            strReturn += tmpObj._ABC == null ? "" : "ABC,";
            strReturn += tmpObj._lowStore == null ? "" : "LOWSTORE,";
            strReturn += tmpObj._highStore == null ? "" : "HIGHSTORE,";
            strReturn += tmpObj._tempRequired == null ? "" : "TEMPREQUIRED,";
            strReturn += tmpObj._temperature == null ? "" : "TEMPERATURE,";
            strReturn += tmpObj._operater == null ? "" : "OPERATER,";
            strReturn += tmpObj._minOperateUnit == null ? "" : "MINOPERATEUNIT,";
            strReturn += tmpObj._minOperateCount == null ? "" : "MINOPERATECOUNT,";
            return strReturn.Substring(0, (strReturn.Length - 1));
        }

        private string getValues(WmsGoods_base tmpObj)
        {
            string strReturn = "";
            strReturn += tmpObj._goodsId == null ? "" : "@GOODSID,";
            strReturn += tmpObj._goodsType == null ? "" : "@GOODSTYPE,";
            strReturn += tmpObj._ownerCode == null ? "" : "@OWNERCODE,";
            strReturn += tmpObj._plotId == null ? "" : "@PLOTID,";
            strReturn += tmpObj._pIsDateValid == null ? "" : "@PISDATEVALID,";
            strReturn += tmpObj._part == null ? "" : "@PART,";
            strReturn += tmpObj._full_max == null ? "" : "@FULL_MAX,";
            strReturn += tmpObj._bulkMax == null ? "" : "@BULKMAX,";
            strReturn += tmpObj._bulkMax1 == null ? "" : "@BULKMAX1,";
            strReturn += tmpObj._batchMax1 == null ? "" : "@BATCHMAX1,";
            strReturn += tmpObj._batchMax2 == null ? "" : "@BATCHMAX2,";
            strReturn += tmpObj._batchMax3 == null ? "" : "@BATCHMAX3,";
            strReturn += tmpObj._batchMax4 == null ? "" : "@BATCHMAX4,";
            strReturn += tmpObj._length == null ? "" : "@LENGTH,";
            strReturn += tmpObj._width == null ? "" : "@WIDTH,";
            strReturn += tmpObj._height == null ? "" : "@HEIGHT,";
            strReturn += tmpObj._weight == null ? "" : "@WEIGHT,";
            strReturn += tmpObj._validTermDays == null ? "" : "@VALIDTERMDAYS,";
            strReturn += tmpObj._bigCount == null ? "" : "@BIGCOUNT,";
            strReturn += tmpObj._repType == null ? "" : "@REPTYPE,";
            strReturn += tmpObj._ABC == null ? "" : "@ABC,";
            strReturn += tmpObj._lowStore == null ? "" : "@LOWSTORE,";
            strReturn += tmpObj._highStore == null ? "" : "@HIGHSTORE,";
            strReturn += tmpObj._tempRequired == null ? "" : "@TEMPREQUIRED,";
            strReturn += tmpObj._temperature == null ? "" : "@TEMPERATURE,";
            strReturn += tmpObj._operater == null ? "" : "@OPERATER,";
            strReturn += tmpObj._minOperateUnit == null ? "" : "@MINOPERATEUNIT,";
            strReturn += tmpObj._minOperateCount == null ? "" : "@MINOPERATECOUNT,";
            return strReturn.Substring(0, (strReturn.Length - 1));
        }

        /// <summary>
        /// Builds the SET clause for UPDATE by comparing each field with the O-prefixed copy that
        /// datarowToModel stored at load time, adding an assignment for each field that differs.
        /// LASTMODIFIED = getdate() is always appended last, so the clause never ends in a comma
        /// and is never empty; an update where nothing changed still touches LASTMODIFIED.
        /// </summary>
        private string getChangedFields(WmsGoods_base tmpObj)
        {
            string strReturn = " set ";
            // A field that is changed and then set back to its loaded value compares equal here
            // and is left out of the update.
            if (tmpObj._goodsId != tmpObj._OgoodsId)
            {
                strReturn += "GOODSID  = @GOODSID,";
            }
            if (tmpObj._goodsType != tmpObj._OgoodsType)
            {
                strReturn += "GOODSTYPE  = @GOODSTYPE,";
            }
            if (tmpObj._ownerCode != tmpObj._OownerCode)
            {
                strReturn += "OWNERCODE  = @OWNERCODE,";
            }
            if (tmpObj._plotId != tmpObj._OplotId)
            {
                strReturn += "PLOTID  = @PLOTID,";
            }
            if (tmpObj._pIsDateValid != tmpObj._OpIsDateValid)
            {
                strReturn += "PISDATEVALID  = @PISDATEVALID,";
            }
            if (tmpObj._part != tmpObj._Opart)
            {
                strReturn += "PART  = @PART,";
            }
            if (tmpObj._full_max != tmpObj._Ofull_max)
            {
                strReturn += "FULL_MAX  = @FULL_MAX,";
            }
            if (tmpObj._bulkMax != tmpObj._ObulkMax)
            {
                strReturn += "BULKMAX  = @BULKMAX,";
            }
            if (tmpObj._bulkMax1 != tmpObj._ObulkMax1)
            {
                strReturn += "BULKMAX1  = @BULKMAX1,";
            }
            if (tmpObj._batchMax1 != tmpObj._ObatchMax1)
            {
                strReturn += "BATCHMAX1  = @BATCHMAX1,";
            }
            if (tmpObj._batchMax2 != tmpObj._ObatchMax2)
            {
                strReturn += "BATCHMAX2  = @BATCHMAX2,";
            }
            if (tmpObj._batchMax3 != tmpObj._ObatchMax3)
            {
                strReturn += "BATCHMAX3  = @BATCHMAX3,";
            }
            if (tmpObj._batchMax4 != tmpObj._ObatchMax4)
            {
                strReturn += "BATCHMAX4  = @BATCHMAX4,";
            }
            if (tmpObj._length != tmpObj._Olength)
            {
                strReturn += "LENGTH  = @LENGTH,";
            }
            if (tmpObj._width != tmpObj._Owidth)
            {
                strReturn += "WIDTH  = @WIDTH,";
            }
            if (tmpObj._height != tmpObj._Oheight)
            {
                strReturn += "HEIGHT  = @HEIGHT,";
            }
            if (tmpObj._weight != tmpObj._Oweight)
            {
                strReturn += "WEIGHT  = @WEIGHT,";
            }
            if (tmpObj._validTermDays != tmpObj._OvalidTermDays)
            {
                strReturn += "VALIDTERMDAYS  = @VALIDTERMDAYS,";
            }
            if (tmpObj._bigCount != tmpObj._ObigCount)
            {
                strReturn += "BIGCOUNT  = @BIGCOUNT,";
            }
            if (tmpObj._repType != tmpObj._OrepType)
            {
                strReturn += "REPTYPE  = @REPTYPE,";
            }
            if (tmpObj._ABC != tmpObj._OABC)
            {
                strReturn += "ABC  = @ABC,";
            }
            if (tmpObj._lowStore != tmpObj._OlowStore)
            {
                strReturn += "LOWSTORE  = @LOWSTORE,";
            }
            if (tmpObj._highStore != tmpObj._OhighStore)
            {
                strReturn += "HIGHSTORE  = @HIGHSTORE,";
            }
            if (tmpObj._tempRequired != tmpObj._OtempRequired)
            {
                strReturn += "TEMPREQUIRED  = @TEMPREQUIRED,";
            }
            if (tmpObj._temperature != tmpObj._Otemperature)
            {
                strReturn += "TEMPERATURE  = @TEMPERATURE,";
            }
            if (tmpObj._operater != tmpObj._Ooperater)
            {
                strReturn += "OPERATER  = @OPERATER,";
            }
            if (tmpObj._minOperateUnit != tmpObj._OminOperateUnit)
            {
                strReturn += "MINOPERATEUNIT  = @MINOPERATEUNIT,";
            }
            if (tmpObj._minOperateCount != tmpObj._OminOperateCount)
            {
                strReturn += "MINOPERATECOUNT  = @MINOPERATECOUNT,";
            }
            // This assignment is appended without a trailing comma, so anything added after it
            // would need its own leading comma.
            strReturn += "LASTMODIFIED  = getdate()";
            return strReturn;
        }

        /// <summary>
        /// Adds the parameters for _op_flag to the command, and the names must match the
        /// placeholders CmdPrepare wrote into the text. Flags with no case here, such as
        /// OP_GET_COUNTS, add nothing, which fits their text having no placeholders.
        /// </summary>
        private void fillParameters(SqlCommand oraCmd, WmsGoods_base tmpObj)
        {
            switch (_op_flag)
            {
                case OP_REMOVE:
                case OP_FINDBYKEY:
                    // Delete and find-by-key share the single @ID binding that their WHERE ID =
                    // @ID clause needs.
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case OP_GET_MAXID:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case OP_FIND_ALL:
                    // Uses the same rownumEnd > 0 test that chose the paged text, so @START and
                    // @END are bound exactly when the query contains them.
                    if (rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    }
                    break;
                case OP_FIND_BYCONDITION:
                case OP_FIND_ALL_COUNTS:
                    // Falls through with nothing to bind; the two-statement counts text has no
                    // placeholders.
                    break;
                case OP_UPDATE:
                    // Every column parameter is bound here whether or not getChangedFields put it
                    // in the SET clause, so the bound set is the same whatever changed. As in the
                    // insert branch, each value passes through VerifyDbnull before binding.
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    oraCmd.Parameters.AddWithValue("@GOODSID", VerifyDbnull(tmpObj._goodsId));
                    oraCmd.Parameters.AddWithValue("@GOODSTYPE", VerifyDbnull(tmpObj._goodsType));
                    oraCmd.Parameters.AddWithValue("@OWNERCODE", VerifyDbnull(tmpObj._ownerCode));
                    oraCmd.Parameters.AddWithValue("@PLOTID", VerifyDbnull(tmpObj._plotId));
                    oraCmd.Parameters.AddWithValue("@PISDATEVALID", VerifyDbnull(tmpObj._pIsDateValid));
                    oraCmd.Parameters.AddWithValue("@PART", VerifyDbnull(tmpObj._part));
                    oraCmd.Parameters.AddWithValue("@FULL_MAX", VerifyDbnull(tmpObj._full_max));
                    oraCmd.Parameters.AddWithValue("@BULKMAX", VerifyDbnull(tmpObj._bulkMax));
                    oraCmd.Parameters.AddWithValue("@BULKMAX1", VerifyDbnull(tmpObj._bulkMax1));
                    oraCmd.Parameters.AddWithValue("@BATCHMAX1", VerifyDbnull(tmpObj._batchMax1));
                    oraCmd.Parameters.AddWithValue("@BATCHMAX2", VerifyDbnull(tmpObj._batchMax2));
                    oraCmd.Parameters.AddWithValue("@BATCHMAX3", VerifyDbnull(tmpObj._batchMax3));
                    oraCmd.Parameters.AddWithValue("@BATCHMAX4", VerifyDbnull(tmpObj._batchMax4));
                    oraCmd.Parameters.AddWithValue("@LENGTH", VerifyDbnull(tmpObj._length));
                    oraCmd.Parameters.AddWithValue("@WIDTH", VerifyDbnull(tmpObj._width));
                    oraCmd.Parameters.AddWithValue("@HEIGHT", VerifyDbnull(tmpObj._height));
                    oraCmd.Parameters.AddWithValue("@WEIGHT", VerifyDbnull(tmpObj._weight));
                    oraCmd.Parameters.AddWithValue("@VALIDTERMDAYS", VerifyDbnull(tmpObj._validTermDays));
                    oraCmd.Parameters.AddWithValue("@BIGCOUNT", VerifyDbnull(tmpObj._bigCount));
                    oraCmd.Parameters.AddWithValue("@REPTYPE", VerifyDbnull(tmpObj._repType));
                    oraCmd.Parameters.AddWithValue("@ABC", VerifyDbnull(tmpObj._ABC));
                    oraCmd.Parameters.AddWithValue("@LOWSTORE", VerifyDbnull(tmpObj._lowStore));
                    oraCmd.Parameters.AddWithValue("@HIGHSTORE", VerifyDbnull(tmpObj._highStore));
                    oraCmd.Parameters.AddWithValue("@TEMPREQUIRED", VerifyDbnull(tmpObj._tempRequired));
                    oraCmd.Parameters.AddWithValue("@TEMPERATURE", VerifyDbnull(tmpObj._temperature));
                    oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
                    oraCmd.Parameters.AddWithValue("@MINOPERATEUNIT", VerifyDbnull(tmpObj._minOperateUnit));
                    oraCmd.Parameters.AddWithValue("@MINOPERATECOUNT", VerifyDbnull(tmpObj._minOperateCount));
                    break;
                case OP_INSERT:
                    // Each insert parameter uses the same null test as getFields and getValues, so
                    // exactly the placeholders present in VALUES get bound. Adding a column means
                    // adding it to all three places.
                    if (tmpObj._goodsId != null) oraCmd.Parameters.AddWithValue("@GOODSID", VerifyDbnull(tmpObj._goodsId));
                    if (tmpObj._goodsType != null) oraCmd.Parameters.AddWithValue("@GOODSTYPE", VerifyDbnull(tmpObj._goodsType));
                    if (tmpObj._ownerCode != null) oraCmd.Parameters.AddWithValue("@OWNERCODE", VerifyDbnull(tmpObj._ownerCode));
                    if (tmpObj._plotId != null) oraCmd.Parameters.AddWithValue("@PLOTID", VerifyDbnull(tmpObj._plotId));
                    if (tmpObj._pIsDateValid != null) oraCmd.Parameters.AddWithValue("@PISDATEVALID", VerifyDbnull(tmpObj._pIsDateValid));
                    if (tmpObj._part != null) oraCmd.Parameters.AddWithValue("@PART", VerifyDbnull(tmpObj._part));
                    if (tmpObj._full_max != null) oraCmd.Parameters.AddWithValue("@FULL_MAX", VerifyDbnull(tmpObj._full_max));
                    if (tmpObj._bulkMax != null) oraCmd.Parameters.AddWithValue("@BULKMAX", VerifyDbnull(tmpObj._bulkMax));
                    if (tmpObj._bulkMax1 != null) oraCmd.Parameters.AddWithValue("@BULKMAX1", VerifyDbnull(tmpObj._bulkMax1));
                    if (tmpObj._batchMax1 != null) oraCmd.Parameters.AddWithValue("@BATCHMAX1", VerifyDbnull(tmpObj._batchMax1));
                    if (tmpObj._batchMax2 != null) oraCmd.Parameters.AddWithValue("@BATCHMAX2", VerifyDbnull(tmpObj._batchMax2));
                    if (tmpObj._batchMax3 != null) oraCmd.Parameters.AddWithValue("@BATCHMAX3", VerifyDbnull(tmpObj._batchMax3));
                    if (tmpObj._batchMax4 != null) oraCmd.Parameters.AddWithValue("@BATCHMAX4", VerifyDbnull(tmpObj._batchMax4));
                    if (tmpObj._length != null) oraCmd.Parameters.AddWithValue("@LENGTH", VerifyDbnull(tmpObj._length));
                    if (tmpObj._width != null) oraCmd.Parameters.AddWithValue("@WIDTH", VerifyDbnull(tmpObj._width));
                    if (tmpObj._height != null) oraCmd.Parameters.AddWithValue("@HEIGHT", VerifyDbnull(tmpObj._height));
                    if (tmpObj._weight != null) oraCmd.Parameters.AddWithValue("@WEIGHT", VerifyDbnull(tmpObj._weight));
                    if (tmpObj._validTermDays != null) oraCmd.Parameters.AddWithValue("@VALIDTERMDAYS", VerifyDbnull(tmpObj._validTermDays));
                    if (tmpObj._bigCount != null) oraCmd.Parameters.AddWithValue("@BIGCOUNT", VerifyDbnull(tmpObj._bigCount));
                    if (tmpObj._repType != null) oraCmd.Parameters.AddWithValue("@REPTYPE", VerifyDbnull(tmpObj._repType));
                    if (tmpObj._ABC != null) oraCmd.Parameters.AddWithValue("@ABC", VerifyDbnull(tmpObj._ABC));
                    if (tmpObj._lowStore != null) oraCmd.Parameters.AddWithValue("@LOWSTORE", VerifyDbnull(tmpObj._lowStore));
                    if (tmpObj._highStore != null) oraCmd.Parameters.AddWithValue("@HIGHSTORE", VerifyDbnull(tmpObj._highStore));
                    if (tmpObj._tempRequired != null) oraCmd.Parameters.AddWithValue("@TEMPREQUIRED", VerifyDbnull(tmpObj._tempRequired));
                    if (tmpObj._temperature != null) oraCmd.Parameters.AddWithValue("@TEMPERATURE", VerifyDbnull(tmpObj._temperature));
                    if (tmpObj._operater != null) oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
                    if (tmpObj._minOperateUnit != null) oraCmd.Parameters.AddWithValue("@MINOPERATEUNIT", VerifyDbnull(tmpObj._minOperateUnit));
                    if (tmpObj._minOperateCount != null) oraCmd.Parameters.AddWithValue("@MINOPERATECOUNT", VerifyDbnull(tmpObj._minOperateCount));
                    break;
            }
        }

        #endregion
        /// <summary>
        /// Always returns enumDbInstance.wms; unlike the other members, it depends on neither
        /// _op_flag nor the model.
        /// </summary>
        protected override enumDbInstance instance
        {
            get { return Utils.enumDbInstance.wms; }
        }
    }
}
