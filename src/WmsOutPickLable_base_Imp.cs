/*
 * Maps pick-label rows of T_WMSOUTPICKLABLE to and from WmsOutPickLable_base objects.
 * datarowToModel copies a DataRow into the model and sets each column's current and original field
 * together, so a fresh load shows no changes. CmdPrepare chooses the SQL text from _op_flag (1
 * insert, 2 update, 3 delete, 4 fetch by ID, 5 list, 7 list plus count, 8 highest ID, 9 count). It
 * then calls fillParameters, which binds the parameters that text needs from the same model.
 * Inserts take their column and value lists from getFields and getValues. Updates take their SET
 * clause from getChangedFields, which compares current values against original ones.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

/// <summary>
/// Model对象的数据库操作类
/// </summary>
namespace ZalviRo.wms.Data.Model
{

    /// <summary>
    /// Internal data-access class; modelObj, _op_flag, _strSql and the paging bounds it reads come
    /// from BaseModel_Imp.
    /// </summary>
    [Serializable]
    internal class WmsOutPickLable_base_Imp : BaseModel_Imp
    {
        /// <summary>
        /// 将dataRow的值复制到base对象中
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="obj"></param>
        protected override void datarowToModel(DataRow dr, ZalviRo.Data.BaseObject.BaseModel obj)
        {
            // A column is copied only if the row's table has it and it is not DBNull; a missing or
            // null column leaves its field untouched, so a partial SELECT fills only what it
            // returned.
            WmsOutPickLable_base tmpModel;

            // A null row is ignored and the model keeps its values.
            if (dr != null)
            {
                //转换成WmsOutPickLable对象,以便访问该对象中定义的属性
                tmpModel = (WmsOutPickLable_base)obj;

                // Values go through ToString and then Convert, so text that doesn't parse as the
                // target type throws FormatException; ID sets the inherited key and has no
                // original copy.
                if (dr.Table.Columns.Contains("id") && !(dr["id"] is System.DBNull))
                    tmpModel.ID = System.Convert.ToInt32(dr["id"].ToString());
                if (dr.Table.Columns.Contains("pickOrderNo") && !(dr["pickOrderNo"] is System.DBNull))
                {
                    tmpModel._pickOrderNo = (System.String)(dr["pickOrderNo"].ToString());
                    // The original copy gets the same value, which is what makes getChangedFields
                    // treat a just-loaded model as unchanged.
                    tmpModel._OpickOrderNo = (System.String)(dr["pickOrderNo"].ToString());
                }
                if (dr.Table.Columns.Contains("dpsOrder") && !(dr["dpsOrder"] is System.DBNull))
                {
                    tmpModel._dpsOrder = (System.String)(dr["dpsOrder"].ToString());
                    tmpModel._OdpsOrder = (System.String)(dr["dpsOrder"].ToString());
                }
                if (dr.Table.Columns.Contains("color") && !(dr["color"] is System.DBNull))
                {
                    // Integer columns convert from their text form, so text such as "3.5" in this
                    // column throws instead of rounding.
                    tmpModel._color = System.Convert.ToInt32(dr["color"].ToString());
                    tmpModel._Ocolor = System.Convert.ToInt32(dr["color"].ToString());
                }
                if (dr.Table.Columns.Contains("orderDetailId") && !(dr["orderDetailId"] is System.DBNull))
                {
                    tmpModel._orderDetailId = System.Convert.ToInt32(dr["orderDetailId"].ToString());
                    tmpModel._OorderDetailId = System.Convert.ToInt32(dr["orderDetailId"].ToString());
                }
                if (dr.Table.Columns.Contains("recordId") && !(dr["recordId"] is System.DBNull))
                {
                    tmpModel._recordId = System.Convert.ToInt32(dr["recordId"].ToString());
                    tmpModel._OrecordId = System.Convert.ToInt32(dr["recordId"].ToString());
                }
                if (dr.Table.Columns.Contains("count") && !(dr["count"] is System.DBNull))
                {
                    // Convert.ToDecimal on a string parses with the current culture, like the
                    // ToString call that produced the text.
                    tmpModel._count = System.Convert.ToDecimal(dr["count"].ToString());
                    tmpModel._Ocount = System.Convert.ToDecimal(dr["count"].ToString());
                }
                if (dr.Table.Columns.Contains("locationId") && !(dr["locationId"] is System.DBNull))
                {
                    tmpModel._locationId = (System.String)(dr["locationId"].ToString());
                    tmpModel._OlocationId = (System.String)(dr["locationId"].ToString());
                }
                if (dr.Table.Columns.Contains("elabId") && !(dr["elabId"] is System.DBNull))
                {
                    tmpModel._elabId = System.Convert.ToInt32(dr["elabId"].ToString());
                    tmpModel._OelabId = System.Convert.ToInt32(dr["elabId"].ToString());
                }
                if (dr.Table.Columns.Contains("port") && !(dr["port"] is System.DBNull))
                {
                    tmpModel._port = System.Convert.ToInt32(dr["port"].ToString());
                    tmpModel._Oport = System.Convert.ToInt32(dr["port"].ToString());
                }
                if (dr.Table.Columns.Contains("elabAddress") && !(dr["elabAddress"] is System.DBNull))
                {
                    tmpModel._elabAddress = System.Convert.ToInt32(dr["elabAddress"].ToString());
                    tmpModel._OelabAddress = System.Convert.ToInt32(dr["elabAddress"].ToString());
                }
                if (dr.Table.Columns.Contains("state") && !(dr["state"] is System.DBNull))
                {
                    tmpModel._state = System.Convert.ToInt32(dr["state"].ToString());
                    tmpModel._Ostate = System.Convert.ToInt32(dr["state"].ToString());
                }
                if (dr.Table.Columns.Contains("pickCount") && !(dr["pickCount"] is System.DBNull))
                {
                    tmpModel._pickCount = System.Convert.ToDecimal(dr["pickCount"].ToString());
                    tmpModel._OpickCount = System.Convert.ToDecimal(dr["pickCount"].ToString());
                }
                if (dr.Table.Columns.Contains("description") && !(dr["description"] is System.DBNull))
                {
                    tmpModel._description = (System.String)(dr["description"].ToString());
                    tmpModel._Odescription = (System.String)(dr["description"].ToString());
                }
                if (dr.Table.Columns.Contains("partion") && !(dr["partion"] is System.DBNull))
                {
                    tmpModel._partion = System.Convert.ToInt32(dr["partion"].ToString());
                    tmpModel._Opartion = System.Convert.ToInt32(dr["partion"].ToString());
                }
                if (dr.Table.Columns.Contains("plate") && !(dr["plate"] is System.DBNull))
                {
                    tmpModel._plate = (System.String)(dr["plate"].ToString());
                    tmpModel._Oplate = (System.String)(dr["plate"].ToString());
                }
                if (dr.Table.Columns.Contains("calVol") && !(dr["calVol"] is System.DBNull))
                {
                    tmpModel._calVol = System.Convert.ToDecimal(dr["calVol"].ToString());
                    tmpModel._OcalVol = System.Convert.ToDecimal(dr["calVol"].ToString());
                }
                if (dr.Table.Columns.Contains("minOperateUnit") && !(dr["minOperateUnit"] is System.DBNull))
                {
                    tmpModel._minOperateUnit = (System.String)(dr["minOperateUnit"].ToString());
                    tmpModel._OminOperateUnit = (System.String)(dr["minOperateUnit"].ToString());
                }
                if (dr.Table.Columns.Contains("minOperateCount") && !(dr["minOperateCount"] is System.DBNull))
                {
                    tmpModel._minOperateCount = System.Convert.ToDecimal(dr["minOperateCount"].ToString());
                    tmpModel._OminOperateCount = System.Convert.ToDecimal(dr["minOperateCount"].ToString());
                }
                if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is System.DBNull))
                {
                    tmpModel._operater = System.Convert.ToInt32(dr["operater"].ToString());
                    tmpModel._Ooperater = System.Convert.ToInt32(dr["operater"].ToString());
                }
                // dr, createtime and lastmodified get no original copy, and the insert and update
                // built below don't write them; the update only resets LASTMODIFIED to getdate().
                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is System.DBNull))
                    tmpModel._dr = System.Convert.ToBoolean(dr["dr"].ToString());
                if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is System.DBNull))
                    tmpModel._createtime = (System.String)(dr["createtime"].ToString());
                if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is System.DBNull))
                    tmpModel._lastmodified = (System.String)(dr["lastmodified"].ToString());
            }
        }

        /// <summary>
        /// 预处理
        /// </summary>
        /// <param name="oraCmd"></param>
        protected override void CmdPrepare(SqlCommand oraCmd)
        {

            // modelObj is the model this command is for, and its fields decide both the shape of
            // the SQL and the parameter values.
            WmsOutPickLable_base tmpObj = (WmsOutPickLable_base)modelObj;
            switch (_op_flag)
            {

                case 1: // 新增						
                    // If every field is non-null, the text becomes INSERT INTO
                    // dbo.T_WMSOUTPICKLABLE(PICKORDERNO,...,OPERATER)
                    // VALUES(@PICKORDERNO,...,@OPERATER ), with both lists in the same order.
                    _strSql = "INSERT INTO dbo.T_WMSOUTPICKLABLE({0}) VALUES({1} )";
                    _strSql = String.Format(_strSql, getFields(tmpObj), getValues(tmpObj));
                    break;
                case 2:// 修改
                    // getChangedFields returns the whole " set ..." clause. If only _state
                    // changed, the text is UPDATE dbo.T_WMSOUTPICKLABLE  set STATE  =
                    // @STATE,LASTMODIFIED  = getdate() WHERE ID = @ID.
                    _strSql = "UPDATE dbo.T_WMSOUTPICKLABLE {0} WHERE ID = @ID";
                    _strSql = String.Format(_strSql, getChangedFields(tmpObj));
                    break;
                case 3:// 删除
                    // Removes the row itself instead of changing its DR value.
                    _strSql = "delete from dbo.T_WMSOUTPICKLABLE "
                        + " WHERE ID = @ID";
                    break;
                case 4:// 根据ID号查找
                    // Fetches by ID without the DR = 1 filter used by the listing queries, so it
                    // also returns rows whose DR is not 1.
                    _strSql = "SELECT * FROM dbo.T_WMSOUTPICKLABLE "
                        + " WHERE ID = @ID";
                    break;
                case 5:// 查询所有内容
                    _strSql = "SELECT * FROM dbo.T_WMSOUTPICKLABLE "
                     + " WHERE DR =1 ";
                    // When rownumEnd is above 0 the list is paged. Rows are numbered from the
                    // highest ID down, and BETWEEN keeps both ends, so @START 11 and @END 20 over
                    // IDs 50 down to 1 return IDs 40 to 31.
                    if (rownumEnd > 0)// 分页查询
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSOUTPICKLABLE WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    break;
                case 7:// 自定义查询型一
                    // Two statements in one command, the filtered rows and then their count, so
                    // the caller gets two result sets.
                    _strSql = "SELECT * FROM dbo.T_WMSOUTPICKLABLE  "
                       + " WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_WMSOUTPICKLABLE "
                   + " WHERE DR =1";
                    break;
                case 8:// 查询ID的最大值
                    // Highest ID among rows with DR = 1.
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_WMSOUTPICKLABLE  "
                       + " WHERE DR =1";
                    break;
                case 9:// 统计记录数
                    // Counts only rows with DR = 1, the same filter the listing uses.
                    _strSql = "SELECT COUNT(*) FROM T_WMSOUTPICKLABLE "
                       + " WHERE DR =1";
                    break;
            }
            // The text is set before fillParameters runs, and both switch on the same _op_flag, so
            // the bound parameters match the statement.
            oraCmd.CommandText = _strSql;
            fillParameters(oraCmd, tmpObj);
        }

        /// <summary>
        /// Appends "NAME," for each non-null field and then drops the final comma; ID, DR,
        /// CREATETIME and LASTMODIFIED are never part of this list.
        /// </summary>
        private string getFields(WmsOutPickLable_base tmpObj)
        {
            string tmpFields = "";
            tmpFields += (tmpObj._pickOrderNo == null) ? "" : "PICKORDERNO,";
            tmpFields += (tmpObj._dpsOrder == null) ? "" : "DPSORDER,";
            tmpFields += (tmpObj._color == null) ? "" : "COLOR,";
            tmpFields += (tmpObj._orderDetailId == null) ? "" : "ORDERDETAILID,";
            tmpFields += (tmpObj._recordId == null) ? "" : "RECORDID,";
            tmpFields += (tmpObj._count == null) ? "" : "COUNT,";
            tmpFields += (tmpObj._locationId == null) ? "" : "LOCATIONID,";
            tmpFields += (tmpObj._elabId == null) ? "" : "ELABID,";
            tmpFields += (tmpObj._port == null) ? "" : "PORT,";
            tmpFields += (tmpObj._elabAddress == null) ? "" : "ELABADDRESS,";
            tmpFields += (tmpObj._state == null) ? "" : "STATE,";
            tmpFields += (tmpObj._pickCount == null) ? "" : "PICKCOUNT,";
            tmpFields += (tmpObj._description == null) ? "" : "DESCRIPTION,";
            tmpFields += (tmpObj._partion == null) ? "" : "PARTION,";
            tmpFields += (tmpObj._plate == null) ? "" : "PLATE,";
            tmpFields += (tmpObj._calVol == null) ? "" : "CALVOL,";
            tmpFields += (tmpObj._minOperateUnit == null) ? "" : "MINOPERATEUNIT,";
            tmpFields += (tmpObj._minOperateCount == null) ? "" : "MINOPERATECOUNT,";
            tmpFields += (tmpObj._operater == null) ? "" : "OPERATER,";
            // Drops the trailing comma: "PICKORDERNO,DPSORDER," becomes "PICKORDERNO,DPSORDER".
            return tmpFields.Substring(0, tmpFields.Length - 1);
        }

        /// <summary>
        /// Same fields, same order and same null tests as getFields, with an @ prefix, so the nth
        /// value lines up with the nth column; a new column has to be added to both in the same
        /// place.
        /// </summary>
        private string getValues(WmsOutPickLable_base tmpObj)
        {
            string tmpValues = "";
            tmpValues += (tmpObj._pickOrderNo == null) ? "" : "@PICKORDERNO,";
            tmpValues += (tmpObj._dpsOrder == null) ? "" : "@DPSORDER,";
            tmpValues += (tmpObj._color == null) ? "" : "@COLOR,";
            tmpValues += (tmpObj._orderDetailId == null) ? "" : "@ORDERDETAILID,";
            tmpValues += (tmpObj._recordId == null) ? "" : "@RECORDID,";
            tmpValues += (tmpObj._count == null) ? "" : "@COUNT,";
            tmpValues += (tmpObj._locationId == null) ? "" : "@LOCATIONID,";
            tmpValues += (tmpObj._elabId == null) ? "" : "@ELABID,";
            tmpValues += (tmpObj._port == null) ? "" : "@PORT,";
            tmpValues += (tmpObj._elabAddress == null) ? "" : "@ELABADDRESS,";
            tmpValues += (tmpObj._state == null) ? "" : "@STATE,";
            tmpValues += (tmpObj._pickCount == null) ? "" : "@PICKCOUNT,";
            tmpValues += (tmpObj._description == null) ? "" : "@DESCRIPTION,";
            tmpValues += (tmpObj._partion == null) ? "" : "@PARTION,";
            tmpValues += (tmpObj._plate == null) ? "" : "@PLATE,";
            tmpValues += (tmpObj._calVol == null) ? "" : "@CALVOL,";
            tmpValues += (tmpObj._minOperateUnit == null) ? "" : "@MINOPERATEUNIT,";
            tmpValues += (tmpObj._minOperateCount == null) ? "" : "@MINOPERATECOUNT,";
            tmpValues += (tmpObj._operater == null) ? "" : "@OPERATER,";
            return tmpValues.Substring(0, tmpValues.Length - 1);
        }

        /// <summary>
        /// 将已改变的属性加入Sql语句中
        /// </summary>
        /// <returns></returns>
        private string getChangedFields(WmsOutPickLable_base tmpObj)
        {
            // Starts with " set " and appends "NAME  = @NAME," for each field whose current value
            // differs from its original copy.
            string tmpFields = " set ";
            if (tmpObj._pickOrderNo != tmpObj._OpickOrderNo)
                tmpFields += "PICKORDERNO  = @PICKORDERNO,";
            if (tmpObj._dpsOrder != tmpObj._OdpsOrder)
                tmpFields += "DPSORDER  = @DPSORDER,";
            if (tmpObj._color != tmpObj._Ocolor)
                tmpFields += "COLOR  = @COLOR,";
            if (tmpObj._orderDetailId != tmpObj._OorderDetailId)
                tmpFields += "ORDERDETAILID  = @ORDERDETAILID,";
            if (tmpObj._recordId != tmpObj._OrecordId)
                tmpFields += "RECORDID  = @RECORDID,";
            if (tmpObj._count != tmpObj._Ocount)
                tmpFields += "COUNT  = @COUNT,";
            if (tmpObj._locationId != tmpObj._OlocationId)
                tmpFields += "LOCATIONID  = @LOCATIONID,";
            if (tmpObj._elabId != tmpObj._OelabId)
                tmpFields += "ELABID  = @ELABID,";
            if (tmpObj._port != tmpObj._Oport)
                tmpFields += "PORT  = @PORT,";
            if (tmpObj._elabAddress != tmpObj._OelabAddress)
                tmpFields += "ELABADDRESS  = @ELABADDRESS,";
            if (tmpObj._state != tmpObj._Ostate)
                tmpFields += "STATE  = @STATE,";
            if (tmpObj._pickCount != tmpObj._OpickCount)
                tmpFields += "PICKCOUNT  = @PICKCOUNT,";
            if (tmpObj._description != tmpObj._Odescription)
                tmpFields += "DESCRIPTION  = @DESCRIPTION,";
            if (tmpObj._partion != tmpObj._Opartion)
                tmpFields += "PARTION  = @PARTION,";
            if (tmpObj._plate != tmpObj._Oplate)
                tmpFields += "PLATE  = @PLATE,";
            if (tmpObj._calVol != tmpObj._OcalVol)
                tmpFields += "CALVOL  = @CALVOL,";
            if (tmpObj._minOperateUnit != tmpObj._OminOperateUnit)
                tmpFields += "MINOPERATEUNIT  = @MINOPERATEUNIT,";
            if (tmpObj._minOperateCount != tmpObj._OminOperateCount)
                tmpFields += "MINOPERATECOUNT  = @MINOPERATECOUNT,";
            if (tmpObj._operater != tmpObj._Ooperater)
                tmpFields += "OPERATER  = @OPERATER,";
            // LASTMODIFIED is always appended last, so the clause never ends in a comma and is
            // never empty, even when no field changed.
            tmpFields += "LASTMODIFIED  = getdate()";
            return tmpFields;
        }

        /// <summary>
        /// 填充参数
        /// </summary>
        /// <param name="oraCmd"></param>
        /// <param name="tmpObj"></param>
        private void fillParameters(SqlCommand oraCmd, WmsOutPickLable_base tmpObj)
        {
            // Binds parameters for the statement CmdPrepare built for the same _op_flag; flag 0,
            // flag 7 and any flag not listed add none.
            switch (_op_flag)
            {
                case 3:// 删除
                case 4:// 根据ID号查找
                    // Delete and fetch-by-ID need only the key, taken from the model's inherited
                    // ID.
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case 8:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case 5:// 查询所有内容
                    // The paging bounds are bound under the same rownumEnd test that chose the
                    // paged SQL, so @START and @END exist exactly when the text uses them.
                    if (rownumEnd > 0)// 分页查询
                    {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    }
                    break;
                case 0:
                case 7:
                    break;
                case 2:// 更新
                    // Every column is bound no matter which ones getChangedFields put into SET, so
                    // any subset it emits finds its parameter.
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
                case 1:// 增加
                    // Each parameter is added under the same null test that getValues uses, so
                    // placeholders and parameters match one for one.
                    if (tmpObj._pickOrderNo != null)
                        oraCmd.Parameters.AddWithValue("@PICKORDERNO", VerifyDbnull(tmpObj._pickOrderNo));
                    if (tmpObj._dpsOrder != null)
                        oraCmd.Parameters.AddWithValue("@DPSORDER", VerifyDbnull(tmpObj._dpsOrder));
                    if (tmpObj._color != null)
                        oraCmd.Parameters.AddWithValue("@COLOR", VerifyDbnull(tmpObj._color));
                    if (tmpObj._orderDetailId != null)
                        oraCmd.Parameters.AddWithValue("@ORDERDETAILID", VerifyDbnull(tmpObj._orderDetailId));
                    if (tmpObj._recordId != null)
                        oraCmd.Parameters.AddWithValue("@RECORDID", VerifyDbnull(tmpObj._recordId));
                    if (tmpObj._count != null)
                        oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count));
                    if (tmpObj._locationId != null)
                        oraCmd.Parameters.AddWithValue("@LOCATIONID", VerifyDbnull(tmpObj._locationId));
                    if (tmpObj._elabId != null)
                        oraCmd.Parameters.AddWithValue("@ELABID", VerifyDbnull(tmpObj._elabId));
                    if (tmpObj._port != null)
                        oraCmd.Parameters.AddWithValue("@PORT", VerifyDbnull(tmpObj._port));
                    if (tmpObj._elabAddress != null)
                        oraCmd.Parameters.AddWithValue("@ELABADDRESS", VerifyDbnull(tmpObj._elabAddress));
                    if (tmpObj._state != null)
                        oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
                    if (tmpObj._pickCount != null)
                        oraCmd.Parameters.AddWithValue("@PICKCOUNT", VerifyDbnull(tmpObj._pickCount));
                    if (tmpObj._description != null)
                        oraCmd.Parameters.AddWithValue("@DESCRIPTION", VerifyDbnull(tmpObj._description));
                    if (tmpObj._partion != null)
                        oraCmd.Parameters.AddWithValue("@PARTION", VerifyDbnull(tmpObj._partion));
                    if (tmpObj._plate != null)
                        oraCmd.Parameters.AddWithValue("@PLATE", VerifyDbnull(tmpObj._plate));
                    if (tmpObj._calVol != null)
                        oraCmd.Parameters.AddWithValue("@CALVOL", VerifyDbnull(tmpObj._calVol));
                    if (tmpObj._minOperateUnit != null)
                        oraCmd.Parameters.AddWithValue("@MINOPERATEUNIT", VerifyDbnull(tmpObj._minOperateUnit));
                    if (tmpObj._minOperateCount != null)
                        oraCmd.Parameters.AddWithValue("@MINOPERATECOUNT", VerifyDbnull(tmpObj._minOperateCount));
                    if (tmpObj._operater != null)
                        oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
                    break;
            }
        }
        protected override enumDbInstance instance
        {
            get
            {
                // Reports ERPDB as the enumDbInstance value for this class.
                return enumDbInstance.ERPDB;
            }
        }

    }

}
