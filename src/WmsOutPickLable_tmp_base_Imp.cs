/*
 * Maps rows of dbo.T_WMSOUTPICKLABLE_TMP to and from WmsOutPickLable_tmp_base models for a
 * BaseModel_Imp data layer. datarowToModel fills each model field twice: once as the current value
 * and once as an O-prefixed snapshot. getChangedFields later compares the two, so an UPDATE writes
 * only the columns that differ. CmdPrepare picks the SQL text from _op_flag, and fillParameters
 * then binds parameters for that same flag, so both switches must agree on which @ names each
 * statement uses. Inserts list only non-null fields, so getFields, getValues and the insert branch
 * of fillParameters must walk the fields in the same order under the same null test.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;
namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// Table-specific implementation that supplies SQL text, parameters and row mapping for the
    /// WmsOutPickLable_tmp_base model.
    /// </summary>
    [Serializable]
    class WmsOutPickLable_tmp_base_Imp : BaseModel_Imp
    {

        /// <summary>
        /// Copies a DataRow into the model passed as obj, which must be a WmsOutPickLable_tmp_base
        /// or the cast throws InvalidCastException. A null row leaves the model untouched.
        /// </summary>
        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            if (dr != null)
            {
                WmsOutPickLable_tmp_base model = (WmsOutPickLable_tmp_base)obj;
                // Each column is read only when the result set has it and it is not DBNull, so
                // partial SELECTs work and missing columns keep the model's prior values. ID gets
                // no snapshot because updates always target it through WHERE ID = @ID.
                if (dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull))
                model.ID = Convert.ToInt32(dr["id"].ToString());
                if (dr.Table.Columns.Contains("pickOrderNo") && !(dr["pickOrderNo"] is DBNull))
                {
                	// Writing the same value to the current field and its O snapshot marks the
                	// column as unchanged, so getChangedFields leaves it out of an UPDATE until
                	// the caller changes the current field.
                	model._pickOrderNo = dr["pickOrderNo"].ToString();
                	model._OpickOrderNo = dr["pickOrderNo"].ToString();
                }
                if (dr.Table.Columns.Contains("dpsOrder") && !(dr["dpsOrder"] is DBNull))
                {
                	model._dpsOrder = dr["dpsOrder"].ToString();
                	model._OdpsOrder = dr["dpsOrder"].ToString();
                }
                if (dr.Table.Columns.Contains("color") && !(dr["color"] is DBNull))
                {
                	// Numeric columns go through ToString and then Convert, so a value whose text
                	// cannot be parsed as the target type throws FormatException here.
                	model._color = Convert.ToInt32(dr["color"].ToString());
                	model._Ocolor = Convert.ToInt32(dr["color"].ToString());
                }
                if (dr.Table.Columns.Contains("orderDetailId") && !(dr["orderDetailId"] is DBNull))
                {
                	model._orderDetailId = Convert.ToInt32(dr["orderDetailId"].ToString());
                	model._OorderDetailId = Convert.ToInt32(dr["orderDetailId"].ToString());
                }
                if (dr.Table.Columns.Contains("recordId") && !(dr["recordId"] is DBNull))
                {
                	model._recordId = Convert.ToInt32(dr["recordId"].ToString());
                	model._OrecordId = Convert.ToInt32(dr["recordId"].ToString());
                }
                if (dr.Table.Columns.Contains("count") && !(dr["count"] is DBNull))
                {
                	model._count = Convert.ToDecimal(dr["count"].ToString());
                	model._Ocount = Convert.ToDecimal(dr["count"].ToString());
                }
                if (dr.Table.Columns.Contains("locationId") && !(dr["locationId"] is DBNull))
                {
                	model._locationId = dr["locationId"].ToString();
                	model._OlocationId = dr["locationId"].ToString();
                }
                if (dr.Table.Columns.Contains("elabId") && !(dr["elabId"] is DBNull))
                {
                	model._elabId = Convert.ToInt32(dr["elabId"].ToString());
                	model._OelabId = Convert.ToInt32(dr["elabId"].ToString());
                }
                if (dr.Table.Columns.Contains("port") && !(dr["port"] is DBNull))
                {
                	model._port = Convert.ToInt32(dr["port"].ToString());
                	model._Oport = Convert.ToInt32(dr["port"].ToString());
                }
                if (dr.Table.Columns.Contains("elabAddress") && !(dr["elabAddress"] is DBNull))
                {
                	model._elabAddress = Convert.ToInt32(dr["elabAddress"].ToString());
                	model._OelabAddress = Convert.ToInt32(dr["elabAddress"].ToString());
                }
                if (dr.Table.Columns.Contains("state") && !(dr["state"] is DBNull))
                {
                	model._state = Convert.ToInt32(dr["state"].ToString());
                	model._Ostate = Convert.ToInt32(dr["state"].ToString());
                }
                if (dr.Table.Columns.Contains("pickCount") && !(dr["pickCount"] is DBNull))
                {
                	model._pickCount = Convert.ToDecimal(dr["pickCount"].ToString());
                	model._OpickCount = Convert.ToDecimal(dr["pickCount"].ToString());
                }
                if (dr.Table.Columns.Contains("description") && !(dr["description"] is DBNull))
                {
                	model._description = dr["description"].ToString();
                	model._Odescription = dr["description"].ToString();
                }
                if (dr.Table.Columns.Contains("partion") && !(dr["partion"] is DBNull))
                {
                	model._partion = Convert.ToInt32(dr["partion"].ToString());
                	model._Opartion = Convert.ToInt32(dr["partion"].ToString());
                }
                if (dr.Table.Columns.Contains("plate") && !(dr["plate"] is DBNull))
                {
                	model._plate = dr["plate"].ToString();
                	model._Oplate = dr["plate"].ToString();
                }
                if (dr.Table.Columns.Contains("calVol") && !(dr["calVol"] is DBNull))
                {
                	model._calVol = Convert.ToDecimal(dr["calVol"].ToString());
                	model._OcalVol = Convert.ToDecimal(dr["calVol"].ToString());
                }
                if (dr.Table.Columns.Contains("minOperateUnit") && !(dr["minOperateUnit"] is DBNull))
                {
                	model._minOperateUnit = dr["minOperateUnit"].ToString();
                	model._OminOperateUnit = dr["minOperateUnit"].ToString();
                }
                if (dr.Table.Columns.Contains("minOperateCount") && !(dr["minOperateCount"] is DBNull))
                {
                	model._minOperateCount = Convert.ToDecimal(dr["minOperateCount"].ToString());
                	model._OminOperateCount = Convert.ToDecimal(dr["minOperateCount"].ToString());
                }
                if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull))
                {
                	model._operater = Convert.ToInt32(dr["operater"].ToString());
                	model._Ooperater = Convert.ToInt32(dr["operater"].ToString());
                }
                // dr, createtime and lastmodified are loaded without snapshots; getChangedFields
                // never writes them, and LASTMODIFIED is set by the server on update. A bit
                // column's text is "True" or "False", which Convert.ToBoolean accepts.
                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull))
                model._dr = Convert.ToBoolean(dr["dr"].ToString());
                if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is DBNull))
                model._createtime = dr["createtime"].ToString();
                if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull))
                model._lastmodified = dr["lastmodified"].ToString();
            }
        }

        /// <summary>
        /// Chooses the SQL for the current _op_flag, stores it in _strSql and on the command, then
        /// binds parameters. For any flag without a case here, including 0 and 6, no branch assigns
        /// _strSql, so the command text is whatever the field already held.
        /// </summary>
        protected override void CmdPrepare(SqlCommand oraCmd)
        {
            WmsOutPickLable_tmp_base model = (WmsOutPickLable_tmp_base)modelObj;
            switch (_op_flag)
            {
                case 1: //insert
                    // The {0} and {1} slots receive matching column and parameter lists from
                    // getFields and getValues. With only pick order number and count set, this
                    // becomes INSERT INTO dbo.T_WMSOUTPICKLABLE_TMP(PICKORDERNO,COUNT)
                    // VALUES(@PICKORDERNO,@COUNT ).
                    _strSql = "INSERT INTO dbo.T_WMSOUTPICKLABLE_TMP({0}) VALUES({1} )";
                    _strSql = String.Format(_strSql, getFields(model), getValues(model));
                    break;
                case 2: //update
                    // The {0} slot receives a full " set ..." clause from getChangedFields, which
                    // always ends with the LASTMODIFIED assignment. The clause is therefore never
                    // empty, even when no field changed.
                    _strSql = "UPDATE dbo.T_WMSOUTPICKLABLE_TMP {0} WHERE ID = @ID";
                    _strSql = String.Format(_strSql, getChangedFields(model));
                    break;
                case 3://delete
                    // Delete and select-one filter only by ID and ignore the DR flag that the list
                    // queries require to be 1.
                    _strSql = "delete from dbo.T_WMSOUTPICKLABLE_TMP  WHERE ID = @ID";
                    break;
                case 4://SelectOne
                    _strSql = "SELECT * FROM dbo.T_WMSOUTPICKLABLE_TMP  WHERE ID = @ID";
                    break;
                case 5://SelectList
                    _strSql = "SELECT * FROM dbo.T_WMSOUTPICKLABLE_TMP  WHERE DR =1 ";
                    // When paging is requested, rows are numbered newest first by ID DESC, and
                    // BETWEEN is inclusive. With start 11 and end 20, the query returns the 11th
                    // through 20th newest rows with DR = 1, ten rows in all.
                    if (rownumEnd > 0)
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSOUTPICKLABLE_TMP WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    break;
                case 7://SelectListWithRownum
                    // Two statements in one batch produce two result sets: the DR = 1 rows first,
                    // then their total count.
                    _strSql = "SELECT * FROM dbo.T_WMSOUTPICKLABLE_TMP   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_WMSOUTPICKLABLE_TMP  WHERE DR =1";
                    break;
                case 8://SelectMaxID
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_WMSOUTPICKLABLE_TMP   WHERE DR =1";
                    break;
                case 9://select count(*)
                    _strSql = "SELECT COUNT(*) FROM T_WMSOUTPICKLABLE_TMP  WHERE DR =1";
                    break;
            }
            oraCmd.CommandText = _strSql;
            fillParameters(oraCmd, model);
        }

        /// <summary>
        /// Builds the INSERT column list from every non-null field, each followed by a comma, and
        /// trims the last comma. If every field is null the string is empty, and Substring(0, -1)
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private string getFields(WmsOutPickLable_tmp_base tmpObj)
        {
            string flds = "";
                // The order and null tests here must match getValues line for line, since INSERT
                // pairs columns and values by position.
                flds += tmpObj._pickOrderNo == null ? "" : "PICKORDERNO,";
                flds += tmpObj._dpsOrder == null ? "" : "DPSORDER,";
                flds += tmpObj._color == null ? "" : "COLOR,";
                flds += tmpObj._orderDetailId == null ? "" : "ORDERDETAILID,";
                flds += tmpObj._recordId == null ? "" : "RECORDID,";
                flds += tmpObj._count == null ? "" : "COUNT,";
                flds += tmpObj._locationId == null ? "" : "LOCATIONID,";
                flds += tmpObj._elabId == null ? "" : "ELABID,";
                flds += tmpObj._port == null ? "" : "PORT,";
                flds += tmpObj._elabAddress == null ? "" : "ELABADDRESS,";
                flds += tmpObj._state == null ? "" : "STATE,";
                flds += tmpObj._pickCount == null ? "" : "PICKCOUNT,";
                flds += tmpObj._description == null ? "" : "DESCRIPTION,";
                flds += tmpObj._partion == null ? "" : "PARTION,";
                flds += tmpObj._plate == null ? "" : "PLATE,";
                flds += tmpObj._calVol == null ? "" : "CALVOL,";
                flds += tmpObj._minOperateUnit == null ? "" : "MINOPERATEUNIT,";
                flds += tmpObj._minOperateCount == null ? "" : "MINOPERATECOUNT,";
                flds += tmpObj._operater == null ? "" : "OPERATER,";
            return flds.Substring(0, flds.Length - 1);
        }

        /// <summary>
        /// Builds the VALUES list of @ parameter names for the same non-null fields and in the same
        /// order as getFields. The insert branch of fillParameters must add exactly these names, or
        /// SQL Server reports an undeclared parameter.
        /// </summary>
        private string getValues(WmsOutPickLable_tmp_base tmpObj)
        {
            string flds = "";
                flds += tmpObj._pickOrderNo == null ? "" : "@PICKORDERNO,";
                flds += tmpObj._dpsOrder == null ? "" : "@DPSORDER,";
                flds += tmpObj._color == null ? "" : "@COLOR,";
                flds += tmpObj._orderDetailId == null ? "" : "@ORDERDETAILID,";
                flds += tmpObj._recordId == null ? "" : "@RECORDID,";
                flds += tmpObj._count == null ? "" : "@COUNT,";
                flds += tmpObj._locationId == null ? "" : "@LOCATIONID,";
                flds += tmpObj._elabId == null ? "" : "@ELABID,";
                flds += tmpObj._port == null ? "" : "@PORT,";
                flds += tmpObj._elabAddress == null ? "" : "@ELABADDRESS,";
                flds += tmpObj._state == null ? "" : "@STATE,";
                flds += tmpObj._pickCount == null ? "" : "@PICKCOUNT,";
                flds += tmpObj._description == null ? "" : "@DESCRIPTION,";
                flds += tmpObj._partion == null ? "" : "@PARTION,";
                flds += tmpObj._plate == null ? "" : "@PLATE,";
                flds += tmpObj._calVol == null ? "" : "@CALVOL,";
                flds += tmpObj._minOperateUnit == null ? "" : "@MINOPERATEUNIT,";
                flds += tmpObj._minOperateCount == null ? "" : "@MINOPERATECOUNT,";
                flds += tmpObj._operater == null ? "" : "@OPERATER,";
            return flds.Substring(0, flds.Length - 1);
        }

        private string getChangedFields(WmsOutPickLable_tmp_base tmpObj)
        {
            string flds = " set ";
                // For string fields, != compares text, so setting a field to an equal string does
                // not count as a change. A field never loaded from a row has a null snapshot and
                // counts as changed once it is given a value.
                if (tmpObj._pickOrderNo != tmpObj._OpickOrderNo)
                flds += "PICKORDERNO  = @PICKORDERNO,";
                if (tmpObj._dpsOrder != tmpObj._OdpsOrder)
                flds += "DPSORDER  = @DPSORDER,";
                if (tmpObj._color != tmpObj._Ocolor)
                flds += "COLOR  = @COLOR,";
                if (tmpObj._orderDetailId != tmpObj._OorderDetailId)
                flds += "ORDERDETAILID  = @ORDERDETAILID,";
                if (tmpObj._recordId != tmpObj._OrecordId)
                flds += "RECORDID  = @RECORDID,";
                if (tmpObj._count != tmpObj._Ocount)
                flds += "COUNT  = @COUNT,";
                if (tmpObj._locationId != tmpObj._OlocationId)
                flds += "LOCATIONID  = @LOCATIONID,";
                if (tmpObj._elabId != tmpObj._OelabId)
                flds += "ELABID  = @ELABID,";
                if (tmpObj._port != tmpObj._Oport)
                flds += "PORT  = @PORT,";
                if (tmpObj._elabAddress != tmpObj._OelabAddress)
                flds += "ELABADDRESS  = @ELABADDRESS,";
                if (tmpObj._state != tmpObj._Ostate)
                flds += "STATE  = @STATE,";
                if (tmpObj._pickCount != tmpObj._OpickCount)
                flds += "PICKCOUNT  = @PICKCOUNT,";
                if (tmpObj._description != tmpObj._Odescription)
                flds += "DESCRIPTION  = @DESCRIPTION,";
                if (tmpObj._partion != tmpObj._Opartion)
                flds += "PARTION  = @PARTION,";
                if (tmpObj._plate != tmpObj._Oplate)
                flds += "PLATE  = @PLATE,";
                if (tmpObj._calVol != tmpObj._OcalVol)
                flds += "CALVOL  = @CALVOL,";
                if (tmpObj._minOperateUnit != tmpObj._OminOperateUnit)
                flds += "MINOPERATEUNIT  = @MINOPERATEUNIT,";
                if (tmpObj._minOperateCount != tmpObj._OminOperateCount)
                flds += "MINOPERATECOUNT  = @MINOPERATECOUNT,";
                if (tmpObj._operater != tmpObj._Ooperater)
                flds += "OPERATER  = @OPERATER,";
            // Appending LASTMODIFIED last means every earlier entry's trailing comma is followed
            // by a valid assignment, so no trimming is needed. getdate() stamps the row with the
            // server's clock.
            flds += "LASTMODIFIED  = getdate()";
            return flds;
        }

        /// <summary>
        /// Adds the parameters named by the SQL that CmdPrepare chose for the same _op_flag. The
        /// case list must therefore be kept in step with that switch.
        /// </summary>
        private void fillParameters(SqlCommand oraCmd, WmsOutPickLable_tmp_base tmpObj)
        {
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
                    // Uses the same rownumEnd test as CmdPrepare, so @START and @END are bound
                    // exactly when the paged query that references them was chosen. _rownumStart
                    // and _rownumEnd supply the inclusive row range.
                    if (rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    }
                    break;
                // Flags 0 and 7 bind nothing; the select-all and count batch for flag 7 has no
                // parameters.
                case 0: break;
                case 7:
                    break;
                case 2: //update
                    // Every column parameter is bound, not only the changed ones, so the parameter
                    // set does not depend on which assignments getChangedFields put into the SET
                    // clause. @ID picks the single row to update.
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    oraCmd.Parameters.AddWithValue("@PICKORDERNO", VerifyDbnull(tmpObj._pickOrderNo));
                    oraCmd.Parameters.AddWithValue("@DPSORDER", VerifyDbnull(tmpObj._dpsOrder));
                    oraCmd.Parameters.AddWithValue("@COLOR", VerifyDbnull(tmpObj._color));
                    oraCmd.Parameters.AddWithValue("@ORDERDETAILID", VerifyDbnull(tmpObj._orderDetailId));
                    oraCmd.Parameters.AddWithValue("@RECORDID", VerifyDbnull(tmpObj._recordId));
                    oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count));
                    oraCmd.Parameters.AddWithValue("@LOCATIONID", VerifyDbnull(tmpObj._locationId));
                    oraCmd.Parameters.AddWithValue("@ELABID", VerifyDbnull(tmpObj._elabId));
                    oraCmd.Parameters.AddWithValue("@PORT", VerifyDbnull(tmpObj._port));
                    oraCmd.Parameters.AddWithValue("@ELABADDRESS", VerifyDbnull(tmpObj._elabAddress));
                    oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
                    oraCmd.Parameters.AddWithValue("@PICKCOUNT", VerifyDbnull(tmpObj._pickCount));
                    oraCmd.Parameters.AddWithValue("@DESCRIPTION", VerifyDbnull(tmpObj._description));
                    oraCmd.Parameters.AddWithValue("@PARTION", VerifyDbnull(tmpObj._partion));
                    oraCmd.Parameters.AddWithValue("@PLATE", VerifyDbnull(tmpObj._plate));
                    oraCmd.Parameters.AddWithValue("@CALVOL", VerifyDbnull(tmpObj._calVol));
                    oraCmd.Parameters.AddWithValue("@MINOPERATEUNIT", VerifyDbnull(tmpObj._minOperateUnit));
                    oraCmd.Parameters.AddWithValue("@MINOPERATECOUNT", VerifyDbnull(tmpObj._minOperateCount));
                    oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
                    break;
                case 1: //insert
                    // Each parameter is added under the same non-null test getValues used to emit
                    // its name, so the VALUES list and the bound parameters stay one to one.
                    if (tmpObj._pickOrderNo != null) oraCmd.Parameters.AddWithValue("@PICKORDERNO", VerifyDbnull(tmpObj._pickOrderNo));
                    if (tmpObj._dpsOrder != null) oraCmd.Parameters.AddWithValue("@DPSORDER", VerifyDbnull(tmpObj._dpsOrder));
                    if (tmpObj._color != null) oraCmd.Parameters.AddWithValue("@COLOR", VerifyDbnull(tmpObj._color));
                    if (tmpObj._orderDetailId != null) oraCmd.Parameters.AddWithValue("@ORDERDETAILID", VerifyDbnull(tmpObj._orderDetailId));
                    if (tmpObj._recordId != null) oraCmd.Parameters.AddWithValue("@RECORDID", VerifyDbnull(tmpObj._recordId));
                    if (tmpObj._count != null) oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count));
                    if (tmpObj._locationId != null) oraCmd.Parameters.AddWithValue("@LOCATIONID", VerifyDbnull(tmpObj._locationId));
                    if (tmpObj._elabId != null) oraCmd.Parameters.AddWithValue("@ELABID", VerifyDbnull(tmpObj._elabId));
                    if (tmpObj._port != null) oraCmd.Parameters.AddWithValue("@PORT", VerifyDbnull(tmpObj._port));
                    if (tmpObj._elabAddress != null) oraCmd.Parameters.AddWithValue("@ELABADDRESS", VerifyDbnull(tmpObj._elabAddress));
                    if (tmpObj._state != null) oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
                    if (tmpObj._pickCount != null) oraCmd.Parameters.AddWithValue("@PICKCOUNT", VerifyDbnull(tmpObj._pickCount));
                    if (tmpObj._description != null) oraCmd.Parameters.AddWithValue("@DESCRIPTION", VerifyDbnull(tmpObj._description));
                    if (tmpObj._partion != null) oraCmd.Parameters.AddWithValue("@PARTION", VerifyDbnull(tmpObj._partion));
                    if (tmpObj._plate != null) oraCmd.Parameters.AddWithValue("@PLATE", VerifyDbnull(tmpObj._plate));
                    if (tmpObj._calVol != null) oraCmd.Parameters.AddWithValue("@CALVOL", VerifyDbnull(tmpObj._calVol));
                    if (tmpObj._minOperateUnit != null) oraCmd.Parameters.AddWithValue("@MINOPERATEUNIT", VerifyDbnull(tmpObj._minOperateUnit));
                    if (tmpObj._minOperateCount != null) oraCmd.Parameters.AddWithValue("@MINOPERATECOUNT", VerifyDbnull(tmpObj._minOperateCount));
                    if (tmpObj._operater != null) oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
                    break;
            }
        }
        /// <summary>
        /// Reports enumDbInstance.WmsInstance as the database instance for commands built by this
        /// class.
        /// </summary>
        protected override enumDbInstance instance
        {
            get { return enumDbInstance.WmsInstance; }
        }

    }
}
