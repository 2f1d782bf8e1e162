/*
 * Maps T_OWNER rows to and from an Owner_base object on the WMS database. The base class chooses
 * an operation in _op_flag and calls CmdPrepare, which sets the SQL text and then fillParameters
 * to bind the placeholders that text names. Reads go the other way through datarowToModel, which
 * fills the model only from columns that are present and non-null.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// Depends on inherited members _op_flag, _strSql, modelObj, _rownumStart, _rownumEnd and
    /// VerifyDbnull.
    /// </summary>
    [Serializable]
    class Owner_base_Imp : ZalviRo.Data.BaseObject.BaseModel_Imp
    {
		/// <summary>
		/// Skips everything when dr is null. Each column is applied only if the row's table has it
		/// and the value isn't DBNull, so selecting fewer columns leaves the rest of the model
		/// unchanged. An unparsable number throws FormatException.
		/// </summary>
		protected override void datarowToModel(System.Data.DataRow dr, ZalviRo.Data.BaseObject.BaseModel obj)
        {
            if (dr != null)
            {
                Owner_base model_obj = (Owner_base)obj;

                if (dr.Table.Columns.Contains("ID") && !(dr["ID"] is DBNull))
                {
                    model_obj.ID = Int32.Parse(dr["ID"].ToString());
                }
                if (dr.Table.Columns.Contains("ownerCode") && !(dr["ownerCode"] is DBNull))
                {
                    model_obj._ownerCode = dr["ownerCode"].ToString();
                }
                if (dr.Table.Columns.Contains("lotId") && !(dr["lotId"] is DBNull))
                {
                    model_obj._lotId = Int32.Parse(dr["lotId"].ToString());
                }
                if (dr.Table.Columns.Contains("isDateValid") && !(dr["isDateValid"] is DBNull))
                {
                    // A bit value prints as "True" or "False", and Boolean.Parse reads either
                    // back.
                    model_obj._isDateValid = Boolean.Parse(dr["isDateValid"].ToString());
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
        /// Casts modelObj to Owner_base, so it throws InvalidCastException for any other model
        /// type. It then sets the text and binds the parameters, in that order.
        /// </summary>
        protected override void CmdPrepare(SqlCommand oraCmd)
        {
            Owner_base tmpObj = (Owner_base)this.modelObj;

            switch (this._op_flag)
            {
                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_ADD:
					// Only the four data columns are inserted; ID, DR and the time columns get no
					// value from this statement.
					_strSql = "INSERT INTO dbo. T_OWNER(OWNERCODE,LOTID,ISDATEVALID,OPERATER) VALUES(@OWNERCODE,@LOTID,@ISDATEVALID,@OPERATER)";
                    break;

                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_UPDATE:
                    // getdate() sets LASTMODIFIED on the server, and @ID selects the single row to
                    // change.
                    _strSql = "UPDATE dbo.T_OWNER SET OWNERCODE = @OWNERCODE,LOTID = @LOTID,ISDATEVALID = @ISDATEVALID,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;

                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_DELETE:
                    _strSql = "delete from dbo.T_OWNER  WHERE ID = @ID";
                    break;

                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_GETTMP:
                    _strSql = "SELECT * FROM dbo.T_OWNER  WHERE ID = @ID";
                    break;

                // Paging applies only when rownumEnd is above 0. Rows with DR = 1 are numbered by
                // ID descending, and the inclusive range @START..@END is returned: a start of 21
                // and an end of 30 give the 21st to 30th highest IDs. The trailing COUNT(*) always
                // returns the unpaged DR = 1 total as a second result set.
                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_GETLIST:
                     _strSql = "SELECT * FROM dbo.T_OWNER  WHERE DR =1 ";
                    if (rownumEnd > 0)
                    {
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_OWNER WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";

                    }
                     _strSql += ";SELECT COUNT(*) FROM T_OWNER  WHERE DR =1";
                    break;

                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_GETDATASET:
                    _strSql =  "SELECT * FROM dbo.T_OWNER   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_OWNER  WHERE DR =1";
                    break;

                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_COUNT:
                    // Returns the largest ID among DR = 1 rows, or NULL when none exist.
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_OWNER   WHERE DR =1";
                    break;
                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_GETROW:
                    _strSql = "SELECT COUNT(*) FROM T_OWNER  WHERE DR =1";
                    break;
            }
			
            oraCmd.CommandText = _strSql;
            fillParameters(oraCmd, tmpObj);
        }

       

        private void fillParameters(SqlCommand oraCmd, Owner_base tmpObj)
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
                    // Uses the same rownumEnd condition as CmdPrepare, so the page bounds are
                    // bound exactly when the paged query needs them.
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

            // The placeholder names must match those in the INSERT and UPDATE text. AddWithValue
            // infers each SQL type from the field's CLR type after VerifyDbnull.
            if ((this._op_flag == ZalviRo.Data.BaseObject.BaseModel_Imp.OP_UPDATE) || (this._op_flag == ZalviRo.Data.BaseObject.BaseModel_Imp.OP_ADD))
            {
				 oraCmd.Parameters.AddWithValue("@OWNERCODE", VerifyDbnull(tmpObj._ownerCode));
                 oraCmd.Parameters.AddWithValue("@LOTID", VerifyDbnull(tmpObj._lotId));
                 oraCmd.Parameters.AddWithValue("@ISDATEVALID", VerifyDbnull(tmpObj._isDateValid));
                 oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
			
            }
        }

        /// <summary>
        /// Routes this table's commands to the WMS database.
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
