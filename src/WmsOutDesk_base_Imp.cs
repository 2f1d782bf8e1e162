/*
 * Maps out-desk table rows onto WmsOutDesk_base and builds the SQL for each generic operation code
 * on the T_WMSOUTDESK table. datarowToModel copies each loaded column into both a current field
 * and an O-prefixed copy, and getChangedFields later compares the two so an UPDATE writes only
 * edited columns. CmdPrepare picks the SQL from _op_flag, stores it in CommandText and then calls
 * fillParameters, which must add the placeholders that SQL uses. getFields and getValues build the
 * INSERT column and placeholder lists under identical null checks, and instance routes every
 * command to the instTms database instance.
 */
using ZalviRo.Data.BaseObject;
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Utils;
namespace ZalviRo.wms.Data.Model {
    //基表设置
    [Serializable]
    internal class WmsOutDesk_base_Imp : BaseModel_Imp {
        /// <summary>
        /// A null row leaves the object untouched, and a column that is absent or DBNull leaves its
        /// field as it was, so a partial SELECT only overwrites what it returns. Numbers go through
        /// ToString and then Convert.ToInt32: a cell holding 12 becomes "12" and then 12, while
        /// text that is not a whole number throws FormatException.
        /// </summary>
        protected override void datarowToModel(DataRow dr, BaseModel obj) {
            if (dr != null) {
                WmsOutDesk_base tmpObj = (WmsOutDesk_base)obj;
                // The id is set through the ID property and has no original copy, since it serves
                // as the key rather than being compared for changes.
                if (dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull)) {
                    tmpObj.ID = Convert.ToInt32(dr["id"].ToString());
                }
                if (dr.Table.Columns.Contains("color") && !(dr["color"] is DBNull)) {
                    // Setting the current field and its O copy to the same value means a freshly
                    // loaded object reports no changes, so getChangedFields on it yields only the
                    // LASTMODIFIED assignment.
                    tmpObj._color = Convert.ToInt32(dr["color"].ToString());
                    tmpObj._Ocolor = Convert.ToInt32(dr["color"].ToString());
                }
                if (dr.Table.Columns.Contains("deskName") && !(dr["deskName"] is DBNull)) {
                    tmpObj._deskName = dr["deskName"].ToString();
                    tmpObj._OdeskName = dr["deskName"].ToString();
                }
                if (dr.Table.Columns.Contains("ip") && !(dr["ip"] is DBNull)) {
                    tmpObj._ip = dr["ip"].ToString();
                    tmpObj._Oip = dr["ip"].ToString();
                }
                if (dr.Table.Columns.Contains("macaddress") && !(dr["macaddress"] is DBNull)) {
                    tmpObj._macaddress = dr["macaddress"].ToString();
                    tmpObj._Omacaddress = dr["macaddress"].ToString();
                }
                if (dr.Table.Columns.Contains("remark") && !(dr["remark"] is DBNull)) {
                    tmpObj._remark = dr["remark"].ToString();
                    tmpObj._Oremark = dr["remark"].ToString();
                }
                if (dr.Table.Columns.Contains("state") && !(dr["state"] is DBNull)) {
                    tmpObj._state = Convert.ToInt32(dr["state"].ToString());
                    tmpObj._Ostate = Convert.ToInt32(dr["state"].ToString());
                }
                if (dr.Table.Columns.Contains("available") && !(dr["available"] is DBNull)) {
                    // Convert.ToBoolean on a string accepts only "True" or "False", in any letter
                    // case. A bit cell read as a bool gives "True" and converts, but a cell whose
                    // text is "1" would throw FormatException.
                    tmpObj._available = Convert.ToBoolean(dr["available"].ToString());
                    tmpObj._Oavailable = Convert.ToBoolean(dr["available"].ToString());
                }
                if (dr.Table.Columns.Contains("port") && !(dr["port"] is DBNull)) {
                    tmpObj._port = Convert.ToInt32(dr["port"].ToString());
                    tmpObj._Oport = Convert.ToInt32(dr["port"].ToString());
                }
                if (dr.Table.Columns.Contains("seedsCount") && !(dr["seedsCount"] is DBNull)) {
                    tmpObj._seedsCount = Convert.ToInt32(dr["seedsCount"].ToString());
                    tmpObj._OseedsCount = Convert.ToInt32(dr["seedsCount"].ToString());
                }
                if (dr.Table.Columns.Contains("startLabelId") && !(dr["startLabelId"] is DBNull)) {
                    tmpObj._startLabelId = Convert.ToInt32(dr["startLabelId"].ToString());
                    tmpObj._OstartLabelId = Convert.ToInt32(dr["startLabelId"].ToString());
                }
                if (dr.Table.Columns.Contains("deskType") && !(dr["deskType"] is DBNull)) {
                    tmpObj._deskType = Convert.ToInt32(dr["deskType"].ToString());
                    tmpObj._OdeskType = Convert.ToInt32(dr["deskType"].ToString());
                }
                if (dr.Table.Columns.Contains("seedsMinCount") && !(dr["seedsMinCount"] is DBNull)) {
                    tmpObj._seedsMinCount = Convert.ToInt32(dr["seedsMinCount"].ToString());
                    tmpObj._OseedsMinCount = Convert.ToInt32(dr["seedsMinCount"].ToString());
                }
                if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull)) {
                    tmpObj._operater = Convert.ToInt32(dr["operater"].ToString());
                    tmpObj._Ooperater = Convert.ToInt32(dr["operater"].ToString());
                }
                // dr, createtime and lastmodified get no original copy, because they never appear
                // in the change checks or in the INSERT column list.
                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull)) {
                    tmpObj._dr = Convert.ToBoolean(dr["dr"].ToString());
                }
                if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is DBNull)) {
                    tmpObj._createtime = dr["createtime"].ToString();
                }
                if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull)) {
                    tmpObj._lastmodified = dr["lastmodified"].ToString();
                }
            }
        }


        /// <summary>
        /// Only _op_flag is examined here. An unknown code leaves _strSql holding whatever it held
        /// before, and that text still becomes the CommandText. The list and count queries filter
        /// on DR = 1, while GET_MODEL and DELETE find a row by ID alone.
        /// </summary>
        protected override void CmdPrepare(System.Data.SqlClient.SqlCommand oraCmd) {
            WmsOutDesk_base tmpObj = (WmsOutDesk_base)modelObj;
            switch (_op_flag) {
                case (Int32)DbHelper.OP_FLAG.INSERT:
                    _strSql = @"INSERT INTO dbo.T_WMSOUTDESK({0}) VALUES({1} )";
                    // getFields and getValues emit matching lists. If only _color and _deskName
                    // were non-null, the text would be INSERT INTO
                    // dbo.T_WMSOUTDESK(COLOR,DESKNAME) VALUES(@COLOR,@DESKNAME ); no ID or
                    // LASTMODIFIED column is listed.
                    _strSql = string.Format(_strSql, getFields(tmpObj), getValues(tmpObj));
                    break;
                case (Int32)DbHelper.OP_FLAG.UPDATE:
                    _strSql = @"UPDATE dbo.T_WMSOUTDESK {0} WHERE ID = @ID";
                    // getChangedFields supplies its own leading " set ", so an edit to state alone
                    // gives UPDATE dbo.T_WMSOUTDESK  set STATE  = @STATE,LASTMODIFIED  = getdate()
                    // WHERE ID = @ID.
                    _strSql = string.Format(_strSql, getChangedFields(tmpObj));
                    break;
                case (Int32)DbHelper.OP_FLAG.DELETE:
                    _strSql = @"delete from dbo.T_WMSOUTDESK  WHERE ID = @ID";
                    break;
                case (Int32)DbHelper.OP_FLAG.GET_MODEL:
                    _strSql = @"SELECT * FROM dbo.T_WMSOUTDESK  WHERE ID = @ID";
                    break;
                case (Int32)DbHelper.OP_FLAG.QUERY:
                    _strSql = @"SELECT * FROM dbo.T_WMSOUTDESK  WHERE DR =1 ";
                    // A positive rownumEnd switches to paging. Rows are numbered by ID descending,
                    // and only those whose sortNo lies between @START and @END, both ends
                    // included, are returned. With start 11 and end 20 that gives the eleventh to
                    // twentieth newest rows.
                    if (rownumEnd > 0)
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSOUTDESK WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    break;
                case (Int32)DbHelper.OP_FLAG.QUERY_PAGING:
                    // Produces two result sets in one batch: all DR = 1 rows, then their count. No
                    // row window is applied and no parameters are added.
                    _strSql = @"SELECT * FROM dbo.T_WMSOUTDESK   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_WMSOUTDESK  WHERE DR =1";
                    break;
                case (int)DbHelper.OP_FLAG.MAX_ID:
                    // Returns the highest ID among DR = 1 rows, or NULL when there are none.
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_WMSOUTDESK   WHERE DR =1";

                    break;
                case (int)DbHelper.OP_FLAG.COUNT:
                    _strSql = "SELECT COUNT(*) FROM T_WMSOUTDESK  WHERE DR =1";
                    break;

            }
            // CommandText is set once after the switch, and fillParameters then adds values for
            // the placeholders the chosen SQL uses.
            oraCmd.CommandText = _strSql;
            fillParameters(oraCmd, tmpObj);
        }
        /// <summary>
        /// Each non-null field appends its column name and a comma, and Substring drops the final
        /// comma. If every field is null the string stays empty and Substring(0, -1) throws
        /// ArgumentOutOfRangeException, so an insert needs at least one non-null field. The checks
        /// and their order must stay in step with getValues and with the INSERT branch of
        /// fillParameters.
        /// </summary>
        private String getFields(WmsOutDesk_base tmpObj) {
            String fields = "";
            if (tmpObj._color != null) fields += "COLOR,";
            if (tmpObj._deskName != null) fields += "DESKNAME,";
            if (tmpObj._ip != null) fields += "IP,";
            if (tmpObj._macaddress != null) fields += "MACADDRESS,";
            if (tmpObj._remark != null) fields += "REMARK,";
            if (tmpObj._state != null) fields += "STATE,";
            if (tmpObj._available != null) fields += "AVAILABLE,";
            if (tmpObj._port != null) fields += "PORT,";
            if (tmpObj._seedsCount != null) fields += "SEEDSCOUNT,";
            if (tmpObj._startLabelId != null) fields += "STARTLABELID,";
            if (tmpObj._deskType != null) fields += "DESKTYPE,";
            if (tmpObj._seedsMinCount != null) fields += "SEEDSMINCOUNT,";
            if (tmpObj._operater != null) fields += "OPERATER,";


            return fields.Substring(0, fields.Length - 1);
        }
        /// <summary>
        /// Mirrors getFields line for line, so the nth placeholder matches the nth column. Adding a
        /// column means changing all three places together.
        /// </summary>
        private String getValues(WmsOutDesk_base tmpObj) {
            String values = "";
            if (tmpObj._color != null) values += "@COLOR,";
            if (tmpObj._deskName != null) values += "@DESKNAME,";
            if (tmpObj._ip != null) values += "@IP,";
            if (tmpObj._macaddress != null) values += "@MACADDRESS,";
            if (tmpObj._remark != null) values += "@REMARK,";
            if (tmpObj._state != null) values += "@STATE,";
            if (tmpObj._available != null) values += "@AVAILABLE,";
            if (tmpObj._port != null) values += "@PORT,";
            if (tmpObj._seedsCount != null) values += "@SEEDSCOUNT,";
            if (tmpObj._startLabelId != null) values += "@STARTLABELID,";
            if (tmpObj._deskType != null) values += "@DESKTYPE,";
            if (tmpObj._seedsMinCount != null) values += "@SEEDSMINCOUNT,";
            if (tmpObj._operater != null) values += "@OPERATER,";

            return values.Substring(0, values.Length - 1);
        }
        /// <summary>
        /// Each field that differs from its O copy adds an assignment with a trailing comma.
        /// LASTMODIFIED = getdate() is always appended last, so the SET clause is never empty and
        /// never ends in a comma. For example, loading state 1 and then setting it to 2 makes only
        /// STATE and LASTMODIFIED appear.
        /// </summary>
        private String getChangedFields(WmsOutDesk_base tmpObj) {
            String values = " set ";
            if (tmpObj._color != tmpObj._Ocolor) {
                values += @"COLOR  = @COLOR,"; ;
            }
            if (tmpObj._deskName != tmpObj._OdeskName) {
                values += @"DESKNAME  = @DESKNAME,"; ;
            }
            if (tmpObj._ip != tmpObj._Oip) {
                values += @"IP  = @IP,"; ;
            }
            if (tmpObj._macaddress != tmpObj._Omacaddress) {
                values += @"MACADDRESS  = @MACADDRESS,"; ;
            }
            if (tmpObj._remark != tmpObj._Oremark) {
                values += @"REMARK  = @REMARK,"; ;
            }
            if (tmpObj._state != tmpObj._Ostate) {
                values += @"STATE  = @STATE,"; ;
            }
            if (tmpObj._available != tmpObj._Oavailable) {
                values += @"AVAILABLE  = @AVAILABLE,"; ;
            }
            if (tmpObj._port != tmpObj._Oport) {
                values += @"PORT  = @PORT,"; ;
            }
            if (tmpObj._seedsCount != tmpObj._OseedsCount) {
                values += @"SEEDSCOUNT  = @SEEDSCOUNT,"; ;
            }
            if (tmpObj._startLabelId != tmpObj._OstartLabelId) {
                values += @"STARTLABELID  = @STARTLABELID,"; ;
            }
            if (tmpObj._deskType != tmpObj._OdeskType) {
                values += @"DESKTYPE  = @DESKTYPE,"; ;
            }
            if (tmpObj._seedsMinCount != tmpObj._OseedsMinCount) {
                values += @"SEEDSMINCOUNT  = @SEEDSMINCOUNT,"; ;
            }
            if (tmpObj._operater != tmpObj._Ooperater) {
                values += @"OPERATER  = @OPERATER,"; ;
            }
            values += "LASTMODIFIED  = getdate()";
            return values;
        }
        /// <summary>
        /// Adds values for the placeholders that CmdPrepare put in the SQL for the same _op_flag;
        /// QUERY_PAGING and COUNT need none.
        /// </summary>
        private void fillParameters(System.Data.SqlClient.SqlCommand oraCmd, WmsOutDesk_base tmpObj) {
            switch (_op_flag) {
                case (Int32)DbHelper.OP_FLAG.DELETE:
                case (Int32)DbHelper.OP_FLAG.GET_MODEL:
                    // DELETE and GET_MODEL both locate the row by @ID alone.
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case (Int32)DbHelper.OP_FLAG.MAX_ID:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);

                    break;
                case (Int32)DbHelper.OP_FLAG.QUERY:
                    // Only the paged form of the QUERY SQL contains @START and @END, so they are
                    // added under the same rownumEnd > 0 test.
                    if (rownumEnd > 0) {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);

                    }
                    break;
                case (Int32)DbHelper.OP_FLAG.QUERY_PAGING:
                    break;

                case (Int32)DbHelper.OP_FLAG.UPDATE:
                    // Every column parameter is added whether or not it changed, while the SET
                    // clause references only the changed ones. That way any subset chosen by
                    // getChangedFields finds its value.
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    oraCmd.Parameters.AddWithValue("@COLOR", VerifyDbnull(tmpObj._color));

                    oraCmd.Parameters.AddWithValue("@DESKNAME", VerifyDbnull(tmpObj._deskName));

                    oraCmd.Parameters.AddWithValue("@IP", VerifyDbnull(tmpObj._ip));

                    oraCmd.Parameters.AddWithValue("@MACADDRESS", VerifyDbnull(tmpObj._macaddress));

                    oraCmd.Parameters.AddWithValue("@REMARK", VerifyDbnull(tmpObj._remark));

                    oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));

                    oraCmd.Parameters.AddWithValue("@AVAILABLE", VerifyDbnull(tmpObj._available));

                    oraCmd.Parameters.AddWithValue("@PORT", VerifyDbnull(tmpObj._port));

                    oraCmd.Parameters.AddWithValue("@SEEDSCOUNT", VerifyDbnull(tmpObj._seedsCount));

                    oraCmd.Parameters.AddWithValue("@STARTLABELID", VerifyDbnull(tmpObj._startLabelId));

                    oraCmd.Parameters.AddWithValue("@DESKTYPE", VerifyDbnull(tmpObj._deskType));

                    oraCmd.Parameters.AddWithValue("@SEEDSMINCOUNT", VerifyDbnull(tmpObj._seedsMinCount));

                    oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));

                    break;
                case (Int32)DbHelper.OP_FLAG.INSERT:
                    // Each parameter is added under the same null check as in getFields and
                    // getValues, so placeholders and values match one for one.
                    if (tmpObj._color != null)
                        oraCmd.Parameters.AddWithValue("@COLOR", VerifyDbnull(tmpObj._color));

                    if (tmpObj._deskName != null)
                        oraCmd.Parameters.AddWithValue("@DESKNAME", VerifyDbnull(tmpObj._deskName));

                    if (tmpObj._ip != null)
                        oraCmd.Parameters.AddWithValue("@IP", VerifyDbnull(tmpObj._ip));

                    if (tmpObj._macaddress != null)
                        oraCmd.Parameters.AddWithValue("@MACADDRESS", VerifyDbnull(tmpObj._macaddress));

                    if (tmpObj._remark != null)
                        oraCmd.Parameters.AddWithValue("@REMARK", VerifyDbnull(tmpObj._remark));

                    if (tmpObj._state != null)
                        oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));

                    if (tmpObj._available != null)
                        oraCmd.Parameters.AddWithValue("@AVAILABLE", VerifyDbnull(tmpObj._available));

                    if (tmpObj._port != null)
                        oraCmd.Parameters.AddWithValue("@PORT", VerifyDbnull(tmpObj._port));

                    if (tmpObj._seedsCount != null)
                        oraCmd.Parameters.AddWithValue("@SEEDSCOUNT", VerifyDbnull(tmpObj._seedsCount));

                    if (tmpObj._startLabelId != null)
                        oraCmd.Parameters.AddWithValue("@STARTLABELID", VerifyDbnull(tmpObj._startLabelId));

                    if (tmpObj._deskType != null)
                        oraCmd.Parameters.AddWithValue("@DESKTYPE", VerifyDbnull(tmpObj._deskType));

                    if (tmpObj._seedsMinCount != null)
                        oraCmd.Parameters.AddWithValue("@SEEDSMINCOUNT", VerifyDbnull(tmpObj._seedsMinCount));

                    if (tmpObj._operater != null)
                        oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));

                    break;
            }
        }
        /// <summary>
        /// Every command prepared by this class, and by WmsOutDesk_Imp which inherits it, goes to
        /// the instTms instance.
        /// </summary>
        protected override enumDbInstance instance {
            get {
                return enumDbInstance.instTms;
            }
        }
    }
}
