/*
 * Maps T_GOODSUNIT rows to and from a GoodsUnit_base object on the WMS database. When the base
 * class runs an operation, CmdPrepare picks the SQL for _op_flag and fillParameters binds the
 * matching placeholders, so a placeholder added to one must be added to the other. datarowToModel
 * runs the other way: it converts each present, non-null column of a DataRow into the model's
 * fields.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// Uses members inherited from BaseModel_Imp (_op_flag, _strSql, modelObj, the row range and
    /// VerifyDbnull) to build one command per call.
    /// </summary>
    [Serializable]
    class GoodsUnit_base_Imp : ZalviRo.Data.BaseObject.BaseModel_Imp
    {
		/// <summary>
		/// Does nothing for a null row, and throws InvalidCastException if obj is not a
		/// GoodsUnit_base. A missing column or a DBNull cell leaves the matching field as it was,
		/// so loading a partial row keeps earlier values.
		/// </summary>
		protected override void datarowToModel(System.Data.DataRow dr, ZalviRo.Data.BaseObject.BaseModel obj)
        {
            if (dr != null)
            {
                GoodsUnit_base model_obj = (GoodsUnit_base)obj;

                if (dr.Table.Columns.Contains("ID") && !(dr["ID"] is DBNull))
                {
                    model_obj.ID = Int32.Parse(dr["ID"].ToString());
                }
                if (dr.Table.Columns.Contains("goodsId") && !(dr["goodsId"] is DBNull))
                {
                    // goodsId is kept as text and is not parsed, unlike the numeric unit and
                    // operater columns.
                    model_obj._goodsId = dr["goodsId"].ToString();
                }
                if (dr.Table.Columns.Contains("unit") && !(dr["unit"] is DBNull))
                {
                    model_obj._unit = Int32.Parse(dr["unit"].ToString());
                }
                if (dr.Table.Columns.Contains("isPrimary") && !(dr["isPrimary"] is DBNull))
                {
                    // A bit cell becomes "True" or "False" through ToString, which Boolean.Parse
                    // turns back into the same value.
                    model_obj._isPrimary = Boolean.Parse(dr["isPrimary"].ToString());
                }
                if (dr.Table.Columns.Contains("rate") && !(dr["rate"] is DBNull))
                {
                    // ToString and Decimal.Parse both use the current culture, so a rate such as
                    // 12.5 printed as "12,5" still parses back to 12.5 on the same thread.
                    model_obj._rate = Decimal.Parse(dr["rate"].ToString());
                }
                if (dr.Table.Columns.Contains("barcode") && !(dr["barcode"] is DBNull))
                {
                    model_obj._barcode = dr["barcode"].ToString();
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
        /// The command text depends only on _op_flag; the values come from modelObj, which must be
        /// a GoodsUnit_base.
        /// </summary>
        protected override void CmdPrepare(SqlCommand oraCmd)
        {
            GoodsUnit_base tmpObj = (GoodsUnit_base)this.modelObj;

            switch (this._op_flag)
            {
                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_ADD:
					// ID, DR and the time columns are not listed, so this INSERT gives them no
					// value.
					_strSql = "INSERT INTO dbo. T_GOODSUNIT(GOODSID,UNIT,ISPRIMARY,RATE,BARCODE,OPERATER) VALUES(@GOODSID,@UNIT,@ISPRIMARY,@RATE,@BARCODE,@OPERATER)";
                    break;

                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_UPDATE:
                    // The row is matched on @ID, and LASTMODIFIED is stamped by the server's
                    // getdate() rather than taken from the model.
                    _strSql = "UPDATE dbo.T_GOODSUNIT SET GOODSID = @GOODSID,UNIT = @UNIT,ISPRIMARY = @ISPRIMARY,RATE = @RATE,BARCODE = @BARCODE,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;

                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_DELETE:
                    _strSql = "delete from dbo.T_GOODSUNIT  WHERE ID = @ID";
                    break;

                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_GETTMP:
                    _strSql = "SELECT * FROM dbo.T_GOODSUNIT  WHERE ID = @ID";
                    break;

                // A positive rownumEnd switches to paging: ROW_NUMBER orders DR = 1 rows by ID
                // descending, and BETWEEN keeps both ends. For example, a start of 1 and an end of
                // 10 give the ten highest IDs. The appended COUNT(*) gives the full DR = 1 total
                // as a second result set, whatever the page.
                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_GETLIST:
                     _strSql = "SELECT * FROM dbo.T_GOODSUNIT  WHERE DR =1 ";
                    if (rownumEnd > 0)
                    {
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_GOODSUNIT WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";

                    }
                     _strSql += ";SELECT COUNT(*) FROM T_GOODSUNIT  WHERE DR =1";
                    break;

                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_GETDATASET:
                    _strSql =  "SELECT * FROM dbo.T_GOODSUNIT   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_GOODSUNIT  WHERE DR =1";
                    break;

                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_COUNT:
                    // MAX(ID) over DR = 1 rows; with no such rows the result is NULL.
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_GOODSUNIT   WHERE DR =1";
                    break;
                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_GETROW:
                    _strSql = "SELECT COUNT(*) FROM T_GOODSUNIT  WHERE DR =1";
                    break;
            }
			
            oraCmd.CommandText = _strSql;
            fillParameters(oraCmd, tmpObj);
        }

       

        private void fillParameters(SqlCommand oraCmd, GoodsUnit_base tmpObj)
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
                    // Mirrors the rownumEnd > 0 test in CmdPrepare, so that @START and @END exist
                    // exactly when the paged text uses them.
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
				 oraCmd.Parameters.AddWithValue("@GOODSID", VerifyDbnull(tmpObj._goodsId));
                 oraCmd.Parameters.AddWithValue("@UNIT", VerifyDbnull(tmpObj._unit));
                 oraCmd.Parameters.AddWithValue("@ISPRIMARY", VerifyDbnull(tmpObj._isPrimary));
                 // AddWithValue sends the decimal rate with the SQL type it infers from the CLR
                 // type; each value first goes through VerifyDbnull.
                 oraCmd.Parameters.AddWithValue("@RATE", VerifyDbnull(tmpObj._rate));
                 oraCmd.Parameters.AddWithValue("@BARCODE", VerifyDbnull(tmpObj._barcode));
                 oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
			
            }
        }

        /// <summary>
        /// All commands for this table are sent to the WMS database.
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
