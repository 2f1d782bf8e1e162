/*
 * Maps T_WMSLOCATION rows to WmsLocation_base objects and builds the parameterised SQL for their
 * standard operations. The base class supplies the operation code _op_flag, the paging bounds and
 * the model. CmdPrepare picks a statement by that code, writes it to the command, then calls
 * fillParameters, which adds the parameters that statement names. datarowToModel works the other
 * way, copying each selected column that is present and non-null into the model's fields. A column
 * added to the table needs matching edits in the insert and update text, in fillParameters and in
 * datarowToModel.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;
namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// The subclass Wmslocation_Imp adds its own custom operation codes on top of the commands
    /// built here.
    /// </summary>
    [Serializable]
    class WmsLocation_base_Imp : BaseModel_Imp
    {
        /// <summary>
        /// Fills obj from one row; a null row leaves it untouched. A field is written only when its
        /// column exists in the row's table and holds a non-null value, so a narrower SELECT or a
        /// NULL keeps whatever the field held before. Column lookups by name ignore letter case
        /// unless the table has two names that differ only in case.
        /// </summary>
        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            if (dr != null)
            {
                WmsLocation_base tmpObj = (WmsLocation_base)obj;
                if (dr.Table.Columns.Contains("id") && !(dr["id"] is System.DBNull))
                {
                    // Numeric columns go through ToString and then Convert, both in the current
                    // culture, so the value round-trips. Text that is not a number throws
                    // FormatException, and an integer outside Int32 range throws
                    // OverflowException.
                    tmpObj.ID = System.Convert.ToInt32(dr["id"].ToString());
                }
                if (dr.Table.Columns.Contains("locationId") && !(dr["locationId"] is System.DBNull))
                {
                    tmpObj._locationId = dr["locationId"].ToString();
                }
                if (dr.Table.Columns.Contains("locationId128") && !(dr["locationId128"] is System.DBNull))
                {
                    tmpObj._locationId128 = dr["locationId128"].ToString();
                }
                if (dr.Table.Columns.Contains("ownerCode") && !(dr["ownerCode"] is System.DBNull))
                {
                    tmpObj._ownerCode = dr["ownerCode"].ToString();
                }
                if (dr.Table.Columns.Contains("warehouse") && !(dr["warehouse"] is System.DBNull))
                {
                    tmpObj._warehouse = System.Convert.ToInt32(dr["warehouse"].ToString());
                }
                if (dr.Table.Columns.Contains("channel") && !(dr["channel"] is System.DBNull))
                {
                    tmpObj._channel = System.Convert.ToInt32(dr["channel"].ToString());
                }
                if (dr.Table.Columns.Contains("shelf") && !(dr["shelf"] is System.DBNull))
                {
                    tmpObj._shelf = System.Convert.ToInt32(dr["shelf"].ToString());
                }
                if (dr.Table.Columns.Contains("layer") && !(dr["layer"] is System.DBNull))
                {
                    tmpObj._layer = System.Convert.ToInt32(dr["layer"].ToString());
                }
                if (dr.Table.Columns.Contains("col") && !(dr["col"] is System.DBNull))
                {
                    tmpObj._col = System.Convert.ToInt32(dr["col"].ToString());
                }
                if (dr.Table.Columns.Contains("elabId") && !(dr["elabId"] is System.DBNull))
                {
                    tmpObj._elabId = System.Convert.ToInt32(dr["elabId"].ToString());
                }
                if (dr.Table.Columns.Contains("elabAddress") && !(dr["elabAddress"] is System.DBNull))
                {
                    tmpObj._elabAddress = System.Convert.ToInt32(dr["elabAddress"].ToString());
                }
                if (dr.Table.Columns.Contains("height") && !(dr["height"] is System.DBNull))
                {
                    // A decimal is printed and reparsed in the same culture, so 1.25 comes back as
                    // 1.25 even where the decimal separator is a comma.
                    tmpObj._height = System.Convert.ToDecimal(dr["height"].ToString());
                }
                if (dr.Table.Columns.Contains("width") && !(dr["width"] is System.DBNull))
                {
                    tmpObj._width = System.Convert.ToDecimal(dr["width"].ToString());
                }
                if (dr.Table.Columns.Contains("length") && !(dr["length"] is System.DBNull))
                {
                    tmpObj._length = System.Convert.ToDecimal(dr["length"].ToString());
                }
                if (dr.Table.Columns.Contains("weight") && !(dr["weight"] is System.DBNull))
                {
                    tmpObj._weight = System.Convert.ToDecimal(dr["weight"].ToString());
                }
                if (dr.Table.Columns.Contains("port") && !(dr["port"] is System.DBNull))
                {
                    tmpObj._port = System.Convert.ToInt32(dr["port"].ToString());
                }
                if (dr.Table.Columns.Contains("part") && !(dr["part"] is System.DBNull))
                {
                    tmpObj._part = System.Convert.ToInt32(dr["part"].ToString());
                }
                if (dr.Table.Columns.Contains("bigPart") && !(dr["bigPart"] is System.DBNull))
                {
                    tmpObj._bigPart = dr["bigPart"].ToString();
                }
                if (dr.Table.Columns.Contains("goodsType") && !(dr["goodsType"] is System.DBNull))
                {
                    tmpObj._goodsType = System.Convert.ToInt32(dr["goodsType"].ToString());
                }
                if (dr.Table.Columns.Contains("whType") && !(dr["whType"] is System.DBNull))
                {
                    tmpObj._whType = System.Convert.ToInt32(dr["whType"].ToString());
                }
                if (dr.Table.Columns.Contains("whGoodsType") && !(dr["whGoodsType"] is System.DBNull))
                {
                    tmpObj._whGoodsType = System.Convert.ToInt32(dr["whGoodsType"].ToString());
                }
                if (dr.Table.Columns.Contains("whVolType") && !(dr["whVolType"] is System.DBNull))
                {
                    tmpObj._whVolType = System.Convert.ToInt32(dr["whVolType"].ToString());
                }
                if (dr.Table.Columns.Contains("volType") && !(dr["volType"] is System.DBNull))
                {
                    tmpObj._volType = System.Convert.ToInt32(dr["volType"].ToString());
                }
                if (dr.Table.Columns.Contains("ABC") && !(dr["ABC"] is System.DBNull))
                {
                    tmpObj._ABC = System.Convert.ToInt32(dr["ABC"].ToString());
                }
                if (dr.Table.Columns.Contains("state") && !(dr["state"] is System.DBNull))
                {
                    tmpObj._state = System.Convert.ToInt32(dr["state"].ToString());
                }
                if (dr.Table.Columns.Contains("tranState") && !(dr["tranState"] is System.DBNull))
                {
                    tmpObj._tranState = System.Convert.ToInt32(dr["tranState"].ToString());
                }
                if (dr.Table.Columns.Contains("transLine") && !(dr["transLine"] is System.DBNull))
                {
                    tmpObj._transLine = System.Convert.ToInt32(dr["transLine"].ToString());
                }
                if (dr.Table.Columns.Contains("x") && !(dr["x"] is System.DBNull))
                {
                    tmpObj._x = System.Convert.ToDecimal(dr["x"].ToString());
                }
                if (dr.Table.Columns.Contains("y") && !(dr["y"] is System.DBNull))
                {
                    tmpObj._y = System.Convert.ToDecimal(dr["y"].ToString());
                }
                if (dr.Table.Columns.Contains("z") && !(dr["z"] is System.DBNull))
                {
                    tmpObj._z = System.Convert.ToDecimal(dr["z"].ToString());
                }
                if (dr.Table.Columns.Contains("storeType") && !(dr["storeType"] is System.DBNull))
                {
                    tmpObj._storeType = System.Convert.ToInt32(dr["storeType"].ToString());
                }
                if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is System.DBNull))
                {
                    tmpObj._operater = System.Convert.ToInt32(dr["operater"].ToString());
                }
                if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is System.DBNull))
                {
                    // Both timestamps are kept as strings in the culture's default date-time
                    // format, not as DateTime values.
                    tmpObj._lastmodified = dr["lastmodified"].ToString();
                }
                if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is System.DBNull))
                {
                    tmpObj._createtime = dr["createtime"].ToString();
                }
                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is System.DBNull))
                {
                    // Convert.ToBoolean on a string accepts only True or False, in any letter
                    // case. A bit column prints as True or False, but an integer column would
                    // print as 1 and throw FormatException.
                    tmpObj._dr = System.Convert.ToBoolean(dr["dr"].ToString());
                }
            }
        }
        /// <summary>
        /// Casting modelObj throws InvalidCastException unless it is a WmsLocation_base. A flag
        /// with no case below (0, 6, or anything above 9) leaves _strSql unchanged, so the command
        /// gets whatever text the field last held.
        /// </summary>
        protected override void CmdPrepare(SqlCommand oraCmd)
        {
            WmsLocation_base tmpObj = (WmsLocation_base)modelObj;
            switch (_op_flag)
            {
                case 1:
                    // The insert lists 31 columns. ID, LASTMODIFIED, CREATETIME and DR are left
                    // out, so their values come from the table itself.
                    _strSql = @"INSERT INTO dbo. T_WMSLOCATION(LOCATIONID,LOCATIONID128,OWNERCODE,WAREHOUSE,CHANNEL,SHELF,LAYER,COL,ELABID,ELABADDRESS,HEIGHT,WIDTH,LENGTH,WEIGHT,PORT,PART,BIGPART,GOODSTYPE,WHTYPE,WHGOODSTYPE,WHVOLTYPE,VOLTYPE,ABC,STATE,TRANSTATE,TRANSLINE,X,Y,Z,STORETYPE,OPERATER) VALUES(@LOCATIONID,@LOCATIONID128,@OWNERCODE,@WAREHOUSE,@CHANNEL,@SHELF,@LAYER,@COL,@ELABID,@ELABADDRESS,@HEIGHT,@WIDTH,@LENGTH,@WEIGHT,@PORT,@PART,@BIGPART,@GOODSTYPE,@WHTYPE,@WHGOODSTYPE,@WHVOLTYPE,@VOLTYPE,@ABC,@STATE,@TRANSTATE,@TRANSLINE,@X,@Y,@Z,@STORETYPE,@OPERATER)";
                    break;
                case 2:
                    // Rewrites the same 31 columns on the row with the matching ID and stamps
                    // LASTMODIFIED with the server's getdate(), not a client clock.
                    _strSql = @"UPDATE dbo.T_WMSLOCATION SET LOCATIONID = @LOCATIONID,LOCATIONID128 = @LOCATIONID128,OWNERCODE = @OWNERCODE,WAREHOUSE = @WAREHOUSE,CHANNEL = @CHANNEL,SHELF = @SHELF,LAYER = @LAYER,COL = @COL,ELABID = @ELABID,ELABADDRESS = @ELABADDRESS,HEIGHT = @HEIGHT,WIDTH = @WIDTH,LENGTH = @LENGTH,WEIGHT = @WEIGHT,PORT = @PORT,PART = @PART,BIGPART = @BIGPART,GOODSTYPE = @GOODSTYPE,WHTYPE = @WHTYPE,WHGOODSTYPE = @WHGOODSTYPE,WHVOLTYPE = @WHVOLTYPE,VOLTYPE = @VOLTYPE,ABC = @ABC,STATE = @STATE,TRANSTATE = @TRANSTATE,TRANSLINE = @TRANSLINE,X = @X,Y = @Y,Z = @Z,STORETYPE = @STORETYPE,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;
                case 3:
                    // Removes the row outright, unlike the listing queries, which only show rows
                    // with DR = 1.
                    _strSql = @"delete from dbo.T_WMSLOCATION  WHERE ID = @ID";
                    break;
                case 4:
                    // Fetches by ID whatever the DR value, so a row the listings leave out can
                    // still be loaded here.
                    _strSql = @"SELECT * FROM dbo.T_WMSLOCATION  WHERE ID = @ID";
                    break;
                case 5:
                    _strSql = @"SELECT * FROM dbo.T_WMSLOCATION  WHERE DR =1 ";
                    // With rownumEnd above zero the listing is paged: rows are numbered newest ID
                    // first and the inclusive range @START to @END is kept. For example, 21 and 40
                    // return the 21st to 40th highest IDs. At zero or below, every DR = 1 row
                    // comes back.
                    if (this.rownumEnd > 0)
                    {
                        _strSql = @"SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSLOCATION WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    }
                    // The count comes back as a second result set and ignores paging, so callers
                    // get the total number of DR = 1 rows alongside one page.
                    _strSql += ";SELECT COUNT(*) FROM T_WMSLOCATION  WHERE DR =1";
                    break;
                case 7:
                    _strSql = @"SELECT * FROM dbo.T_WMSLOCATION   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_WMSLOCATION  WHERE DR =1";
                    break;
                case 8:
                    // MAX over no matching rows yields NULL, not zero.
                    _strSql = @"SELECT MAX(ID)  FROM dbo.T_WMSLOCATION   WHERE DR =1";
                    break;
                case 9:
                    _strSql = @"SELECT COUNT(*) FROM T_WMSLOCATION  WHERE DR =1";
                    break;
            }
            oraCmd.CommandText = _strSql;
            // fillParameters switches on the same _op_flag, so its cases must stay in step with
            // the switch above: each placeholder a statement names needs a parameter added there.
            fillParameters(oraCmd, tmpObj);
        }
        /// <summary>
        /// Adds parameters in two stages: first the key or paging values chosen by flag, then, for
        /// insert and update only, one value per column.
        /// </summary>
        void fillParameters(SqlCommand oraCmd, WmsLocation_base tmpObj)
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
                    // The paging values are added under the same rownumEnd > 0 test that chose the
                    // paged text, so the unpaged text never gets @START or @END.
                    if (this.rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", this._rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", this._rownumEnd);
                    }
                    break;
                // The statements of case 7 take no parameters.
                case 0:
                case 7:
                    break;
                // The update needs @ID for its WHERE clause and then goes on to the column values
                // below. The insert gets no @ID because its statement names none.
                case 2:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
            }
            // Only insert (1) and update (2) go past this point.
            if (!(_op_flag == 2 || _op_flag == 1))
                return;
            // Each value passes through VerifyDbnull before binding, and AddWithValue infers the
            // SQL type from the CLR type it receives. The order here need not follow the SQL text,
            // because SqlClient binds parameters by name.
            oraCmd.Parameters.AddWithValue("@LOCATIONID", this.VerifyDbnull(tmpObj._locationId));
            oraCmd.Parameters.AddWithValue("@LOCATIONID128", this.VerifyDbnull(tmpObj._locationId128));
            oraCmd.Parameters.AddWithValue("@OWNERCODE", this.VerifyDbnull(tmpObj._ownerCode));
            oraCmd.Parameters.AddWithValue("@WAREHOUSE", this.VerifyDbnull(tmpObj._warehouse));
            oraCmd.Parameters.AddWithValue("@CHANNEL", this.VerifyDbnull(tmpObj._channel));
            oraCmd.Parameters.AddWithValue("@SHELF", this.VerifyDbnull(tmpObj._shelf));
            oraCmd.Parameters.AddWithValue("@LAYER", this.VerifyDbnull(tmpObj._layer));
            oraCmd.Parameters.AddWithValue("@COL", this.VerifyDbnull(tmpObj._col));
            oraCmd.Parameters.AddWithValue("@ELABID", this.VerifyDbnull(tmpObj._elabId));
            oraCmd.Parameters.AddWithValue("@ELABADDRESS", this.VerifyDbnull(tmpObj._elabAddress));
            oraCmd.Parameters.AddWithValue("@HEIGHT", this.VerifyDbnull(tmpObj._height));
            oraCmd.Parameters.AddWithValue("@WIDTH", this.VerifyDbnull(tmpObj._width));
            oraCmd.Parameters.AddWithValue("@LENGTH", this.VerifyDbnull(tmpObj._length));
            oraCmd.Parameters.AddWithValue("@WEIGHT", this.VerifyDbnull(tmpObj._weight));
            oraCmd.Parameters.AddWithValue("@PORT", this.VerifyDbnull(tmpObj._port));
            oraCmd.Parameters.AddWithValue("@PART", this.VerifyDbnull(tmpObj._part));
            oraCmd.Parameters.AddWithValue("@BIGPART", this.VerifyDbnull(tmpObj._bigPart));
            oraCmd.Parameters.AddWithValue("@GOODSTYPE", this.VerifyDbnull(tmpObj._goodsType));
            oraCmd.Parameters.AddWithValue("@WHTYPE", this.VerifyDbnull(tmpObj._whType));
            oraCmd.Parameters.AddWithValue("@WHGOODSTYPE", this.VerifyDbnull(tmpObj._whGoodsType));
            oraCmd.Parameters.AddWithValue("@WHVOLTYPE", this.VerifyDbnull(tmpObj._whVolType));
            oraCmd.Parameters.AddWithValue("@VOLTYPE", this.VerifyDbnull(tmpObj._volType));
            oraCmd.Parameters.AddWithValue("@ABC", this.VerifyDbnull(tmpObj._ABC));
            oraCmd.Parameters.AddWithValue("@STATE", this.VerifyDbnull(tmpObj._state));
            oraCmd.Parameters.AddWithValue("@TRANSTATE", this.VerifyDbnull(tmpObj._tranState));
            oraCmd.Parameters.AddWithValue("@TRANSLINE", this.VerifyDbnull(tmpObj._transLine));
            oraCmd.Parameters.AddWithValue("@X", this.VerifyDbnull(tmpObj._x));
            oraCmd.Parameters.AddWithValue("@Y", this.VerifyDbnull(tmpObj._y));
            oraCmd.Parameters.AddWithValue("@Z", this.VerifyDbnull(tmpObj._z));
            oraCmd.Parameters.AddWithValue("@STORETYPE", this.VerifyDbnull(tmpObj._storeType));
            oraCmd.Parameters.AddWithValue("@OPERATER", this.VerifyDbnull(tmpObj._operater));
        }
        /// <summary>
        /// The getter has no condition, so every operation of this class, reads included, reports
        /// DbInstance_master.
        /// </summary>
        protected override enumDbInstance instance
        {
            get { return enumDbInstance.DbInstance_master; }
        }
    }
}
