/*
 * Maps T_WAVERULE rows to and from a WaveRule_base object on the WMS database. CmdPrepare turns
 * the operation in _op_flag into SQL text, and fillParameters then binds the placeholders that
 * text expects; the two switches must list the same cases. datarowToModel converts a fetched row's
 * present, non-null columns into the model's fields, parsing numbers and booleans from their text
 * form.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// Builds on BaseModel_Imp, whose _op_flag, _strSql, modelObj, row range and VerifyDbnull drive
    /// every command here.
    /// </summary>
    [Serializable]
    class WaveRule_base_Imp : ZalviRo.Data.BaseObject.BaseModel_Imp
    {
		/// <summary>
		/// A null row changes nothing. A column that is absent or DBNull is skipped, so the field
		/// keeps its prior value. obj must be a WaveRule_base, or the cast throws.
		/// </summary>
		protected override void datarowToModel(System.Data.DataRow dr, ZalviRo.Data.BaseObject.BaseModel obj)
        {
            if (dr != null)
            {
                WaveRule_base model_obj = (WaveRule_base)obj;

                if (dr.Table.Columns.Contains("ID") && !(dr["ID"] is DBNull))
                {
                    model_obj.ID = Int32.Parse(dr["ID"].ToString());
                }
                if (dr.Table.Columns.Contains("ruleName") && !(dr["ruleName"] is DBNull))
                {
                    model_obj._ruleName = dr["ruleName"].ToString();
                }
                if (dr.Table.Columns.Contains("lineId") && !(dr["lineId"] is DBNull))
                {
                    model_obj._lineId = Int32.Parse(dr["lineId"].ToString());
                }
                if (dr.Table.Columns.Contains("sales") && !(dr["sales"] is DBNull))
                {
                    // sales and owner are copied as plain text, with no parsing.
                    model_obj._sales = dr["sales"].ToString();
                }
                if (dr.Table.Columns.Contains("owner") && !(dr["owner"] is DBNull))
                {
                    model_obj._owner = dr["owner"].ToString();
                }
                if (dr.Table.Columns.Contains("type") && !(dr["type"] is DBNull))
                {
                    model_obj._type = Int32.Parse(dr["type"].ToString());
                }
                if (dr.Table.Columns.Contains("active") && !(dr["active"] is DBNull))
                {
                    // The bit cell's "True" or "False" text parses straight back with
                    // Boolean.Parse.
                    model_obj._active = Boolean.Parse(dr["active"].ToString());
                }
                if (dr.Table.Columns.Contains("interval") && !(dr["interval"] is DBNull))
                {
                    // interval must read as a whole number; a value such as "1.5" would make
                    // Int32.Parse throw FormatException.
                    model_obj._interval = Int32.Parse(dr["interval"].ToString());
                }
                if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull))
                {
                    model_obj._operater = Int32.Parse(dr["operater"].ToString());
                }
                if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull))
                {
                    model_obj._lastmodified = dr["lastmodified"].ToString();
                }
                if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is DBNull))
                {
                    model_obj._createtime = dr["createtime"].ToString();
                }
                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull))
                {
                    model_obj._dr = Boolean.Parse(dr["dr"].ToString());
                }
            }
        }
        /// <summary>
        /// The text is set from _op_flag first and parameters are bound second. The model is read
        /// from modelObj, which must be a WaveRule_base.
        /// </summary>
        protected override void CmdPrepare(SqlCommand oraCmd)
        {
            WaveRule_base tmpObj = (WaveRule_base)this.modelObj;

            switch (this._op_flag)
            {
                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_ADD:
					// Eight data columns are inserted; ID, DR and both time columns are left out
					// of the statement.
					_strSql = "INSERT INTO dbo. T_WAVERULE(RULENAME,LINEID,SALES,OWNER,TYPE,ACTIVE,INTERVAL,OPERATER) VALUES(@RULENAME,@LINEID,@SALES,@OWNER,@TYPE,@ACTIVE,@INTERVAL,@OPERATER)";
                    break;

                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_UPDATE:
                    // Every data column is overwritten from the model, and LASTMODIFIED is taken
                    // from the server's getdate().
                    _strSql = "UPDATE dbo.T_WAVERULE SET RULENAME = @RULENAME,LINEID = @LINEID,SALES = @SALES,OWNER = @OWNER,TYPE = @TYPE,ACTIVE = @ACTIVE,INTERVAL = @INTERVAL,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;

                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_DELETE:
                    _strSql = "delete from dbo.T_WAVERULE  WHERE ID = @ID";
                    break;

                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_GETTMP:
                    _strSql = "SELECT * FROM dbo.T_WAVERULE  WHERE ID = @ID";
                    break;

                // When rownumEnd is 0 or less the whole DR = 1 set is returned. Otherwise
                // ROW_NUMBER by ID descending picks the inclusive band @START..@END, so a start of
                // 6 and an end of 10 return five rows. The appended COUNT(*) adds the total DR = 1
                // count as a second result set.
                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_GETLIST:
                     _strSql = "SELECT * FROM dbo.T_WAVERULE  WHERE DR =1 ";
                    if (rownumEnd > 0)
                    {
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WAVERULE WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";

                    }
                     _strSql += ";SELECT COUNT(*) FROM T_WAVERULE  WHERE DR =1";
                    break;

                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_GETDATASET:
                    _strSql =  "SELECT * FROM dbo.T_WAVERULE   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_WAVERULE  WHERE DR =1";
                    break;

                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_COUNT:
                    // The highest ID among DR = 1 rows; with none, the value is NULL.
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_WAVERULE   WHERE DR =1";
                    break;
                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_GETROW:
                    _strSql = "SELECT COUNT(*) FROM T_WAVERULE  WHERE DR =1";
                    break;
            }
			
            oraCmd.CommandText = _strSql;
            fillParameters(oraCmd, tmpObj);
        }

       

        private void fillParameters(SqlCommand oraCmd, WaveRule_base tmpObj)
        {
            switch (_op_flag)
            {
                
                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_DELETE:
                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_GETTMP:
                    {
                        oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                        
                        return;
                    }
                   
                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_COUNT:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    
                    return;
				case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_GETLIST:
                    // Kept in step with CmdPrepare's rownumEnd check, so the bounds accompany
                    // exactly the paged query.
                    if (rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                        
                    }
                    return;  
					
                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_GETDATASET:
                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_GETROW:
                        return;
                   
                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_UPDATE:
                    {
						oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                        break;
                    }
                default: break;
            };

            if ((this._op_flag == ZalviRo.Data.BaseObject.BaseModel_Imp.OP_UPDATE) || (this._op_flag == ZalviRo.Data.BaseObject.BaseModel_Imp.OP_ADD))
            {
				 // Each name here must match a placeholder in the INSERT and UPDATE text.
				 // AddWithValue derives the SQL type from each value after VerifyDbnull.
				 oraCmd.Parameters.AddWithValue("@RULENAME", VerifyDbnull(tmpObj._ruleName));
                 oraCmd.Parameters.AddWithValue("@LINEID", VerifyDbnull(tmpObj._lineId));
                 oraCmd.Parameters.AddWithValue("@SALES", VerifyDbnull(tmpObj._sales));
                 oraCmd.Parameters.AddWithValue("@OWNER", VerifyDbnull(tmpObj._owner));
                 oraCmd.Parameters.AddWithValue("@TYPE", VerifyDbnull(tmpObj._type));
                 oraCmd.Parameters.AddWithValue("@ACTIVE", VerifyDbnull(tmpObj._active));
                 oraCmd.Parameters.AddWithValue("@INTERVAL", VerifyDbnull(tmpObj._interval));
                 oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
			
            }
        }

        /// <summary>
        /// Sends every command for this table to the WMS database.
        /// </summary>
        protected override enumDbInstance instance
        {
             get
            {
                return enumDbInstance.WMS;
            }
        }
    }
}
