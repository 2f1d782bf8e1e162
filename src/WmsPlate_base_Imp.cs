/*
 * Maps plate rows to WmsPlate_base objects and builds SQL Server commands for T_WMSPLATE. Unlike a
 * fixed statement, INSERT and UPDATE text is assembled per object. datarowToModel stores each
 * loaded value twice, as a current field and an O-prefixed original. getChangedFields later
 * compares the two pairs, so an UPDATE sets only the columns that differ. For INSERT, getFields,
 * getValues and the OP_INSERT branch of fillParameters must skip exactly the same null string
 * fields. Otherwise the column list, the placeholders and the bound parameters fall out of step.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// WmsPlate_base object
	/// </summary>
	[Serializable]
	internal class WmsPlate_base_Imp : BaseModel_Imp
	{
		#region override functions
		/// <summary>
		/// Missing or DBNull columns leave a field, and its original copy, unchanged. A null row
		/// does nothing. Setting the current and the O value together marks a freshly loaded object
		/// as unchanged.
		/// </summary>
		protected override void datarowToModel(DataRow dr, ZalviRo.Data.BaseObject.BaseModel obj)
		{
			if(dr != null)
			{
				WmsPlate_base tmpObj = (WmsPlate_base)obj;
				if(dr.Table.Columns.Contains("id") && !(dr["id"] is System.DBNull))
				{
					tmpObj.ID = Convert.ToInt32(dr["id"].ToString());
				}
				if(dr.Table.Columns.Contains("plateId") && !(dr["plateId"] is System.DBNull))
				{
					tmpObj._plateId = dr["plateId"].ToString();
					// The O copy is the baseline getChangedFields compares against. If only the
					// current field were set here, every loaded plate would look changed.
					tmpObj._OplateId = dr["plateId"].ToString();
				}
				if(dr.Table.Columns.Contains("color") && !(dr["color"] is System.DBNull))
				{
					tmpObj._color = Convert.ToInt32(dr["color"].ToString());
					tmpObj._Ocolor = Convert.ToInt32(dr["color"].ToString());
				}
				if(dr.Table.Columns.Contains("preInOrderNo") && !(dr["preInOrderNo"] is System.DBNull))
				{
					tmpObj._preInOrderNo = dr["preInOrderNo"].ToString();
					tmpObj._OpreInOrderNo = dr["preInOrderNo"].ToString();
				}
				if(dr.Table.Columns.Contains("waveNo") && !(dr["waveNo"] is System.DBNull))
				{
					tmpObj._waveNo = dr["waveNo"].ToString();
					tmpObj._OwaveNo = dr["waveNo"].ToString();
				}
				if(dr.Table.Columns.Contains("pickOrderNo") && !(dr["pickOrderNo"] is System.DBNull))
				{
					tmpObj._pickOrderNo = dr["pickOrderNo"].ToString();
					tmpObj._OpickOrderNo = dr["pickOrderNo"].ToString();
				}
				if(dr.Table.Columns.Contains("customerId") && !(dr["customerId"] is System.DBNull))
				{
					tmpObj._customerId = dr["customerId"].ToString();
					tmpObj._OcustomerId = dr["customerId"].ToString();
				}
				if(dr.Table.Columns.Contains("transNo") && !(dr["transNo"] is System.DBNull))
				{
					tmpObj._transNo = dr["transNo"].ToString();
					tmpObj._OtransNo = dr["transNo"].ToString();
				}
				if(dr.Table.Columns.Contains("partion") && !(dr["partion"] is System.DBNull))
				{
					tmpObj._partion = Convert.ToInt32(dr["partion"].ToString());
					tmpObj._Opartion = Convert.ToInt32(dr["partion"].ToString());
				}
				if(dr.Table.Columns.Contains("locationId") && !(dr["locationId"] is System.DBNull))
				{
					tmpObj._locationId = dr["locationId"].ToString();
					tmpObj._OlocationId = dr["locationId"].ToString();
				}
				if(dr.Table.Columns.Contains("load") && !(dr["load"] is System.DBNull))
				{
					tmpObj._load = Convert.ToInt32(dr["load"].ToString());
					tmpObj._Oload = Convert.ToInt32(dr["load"].ToString());
				}
				if(dr.Table.Columns.Contains("volume") && !(dr["volume"] is System.DBNull))
				{
					tmpObj._volume = Convert.ToDecimal(dr["volume"].ToString());
					tmpObj._Ovolume = Convert.ToDecimal(dr["volume"].ToString());
				}
				if(dr.Table.Columns.Contains("length") && !(dr["length"] is System.DBNull))
				{
					tmpObj._length = Convert.ToDecimal(dr["length"].ToString());
					tmpObj._Olength = Convert.ToDecimal(dr["length"].ToString());
				}
				if(dr.Table.Columns.Contains("width") && !(dr["width"] is System.DBNull))
				{
					tmpObj._width = Convert.ToDecimal(dr["width"].ToString());
					tmpObj._Owidth = Convert.ToDecimal(dr["width"].ToString());
				}
				if(dr.Table.Columns.Contains("height") && !(dr["height"] is System.DBNull))
				{
					tmpObj._height = Convert.ToDecimal(dr["height"].ToString());
					tmpObj._Oheight = Convert.ToDecimal(dr["height"].ToString());
				}
				if(dr.Table.Columns.Contains("terminal") && !(dr["terminal"] is System.DBNull))
				{
					tmpObj._terminal = Convert.ToInt32(dr["terminal"].ToString());
					tmpObj._Oterminal = Convert.ToInt32(dr["terminal"].ToString());
				}
				if(dr.Table.Columns.Contains("type") && !(dr["type"] is System.DBNull))
				{
					tmpObj._type = Convert.ToInt32(dr["type"].ToString());
					tmpObj._Otype = Convert.ToInt32(dr["type"].ToString());
				}
				if(dr.Table.Columns.Contains("state") && !(dr["state"] is System.DBNull))
				{
					tmpObj._state = Convert.ToInt32(dr["state"].ToString());
					tmpObj._Ostate = Convert.ToInt32(dr["state"].ToString());
				}
				if(dr.Table.Columns.Contains("operater") && !(dr["operater"] is System.DBNull))
				{
					tmpObj._operater = Convert.ToInt32(dr["operater"].ToString());
					tmpObj._Ooperater = Convert.ToInt32(dr["operater"].ToString());
				}
				// dr, createtime and lastmodified get no O copy and never appear in
				// getChangedFields. An UPDATE never writes them, apart from LASTMODIFIED, which
				// getChangedFields always sets.
				if(dr.Table.Columns.Contains("dr") && !(dr["dr"] is System.DBNull))
				{
					tmpObj._dr = Convert.ToBoolean(dr["dr"].ToString());
				}
				if(dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is System.DBNull))
				{
					tmpObj._createtime = dr["createtime"].ToString();
				}
				if(dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is System.DBNull))
				{
					tmpObj._lastmodified = dr["lastmodified"].ToString();
				}
			}
		}

		/// <summary>
		/// Needs modelObj to be a WmsPlate_base. Unlike the other cases, INSERT and UPDATE text
		/// depends on the object's current values, built by the helper methods below.
		/// </summary>
		protected override void CmdPrepare(SqlCommand oraCmd)
        {
            WmsPlate_base tmpObj = (WmsPlate_base)modelObj;
            switch (_op_flag)
            {
                //INSERT
				case OP_INSERT:
                    // For example, with only _plateId set among the string fields, the columns
                    // start PLATEID,COLOR,PARTION,[LOAD] and run through OPERATER. The values list
                    // has the same shape, with @ names.
                    _strSql = @"INSERT INTO dbo.T_WMSPLATE({0}) VALUES({1} )";
                    _strSql = string.Format(_strSql, getFields(tmpObj), getValues(tmpObj));
                    break;
				//UPDATE
				case OP_UPDATE:
					// The {0} slot receives the whole " set ..." clause from getChangedFields.
					_strSql = @"UPDATE dbo.T_WMSPLATE {0} WHERE ID = @ID";
                    _strSql = string.Format(_strSql, getChangedFields(tmpObj));
                    break;
				//DELETE
				case OP_DELETE:
                    _strSql = @"delete from dbo.T_WMSPLATE  WHERE ID = @ID";
                    break;
                // Load
                case OP_LOAD:
					_strSql = @"SELECT * FROM dbo.T_WMSPLATE  WHERE ID = @ID";
                    break;
                //LOAD ALL FOR LIST
                case OP_LOADALL:
                    // Paged when rownumEnd is above zero. The range is inclusive over rows
                    // numbered newest first by ID. No count query is added here, unlike the
                    // unpaged case below.
                    _strSql = @"SELECT * FROM dbo.T_WMSPLATE  WHERE DR =1 ";
                    if (rownumEnd > 0)
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSPLATE WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    break;
				//LOAD ALL
                case OP_LOADALL_NOPAGE:
					// Two result sets: every DR = 1 row, then how many there are.
					_strSql = @"SELECT * FROM dbo.T_WMSPLATE   WHERE DR =1";
					_strSql += ";SELECT COUNT(*) FROM T_WMSPLATE  WHERE DR =1";
                    break;
                // GET MaxID
                case OP_GETMAXID:
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_WMSPLATE   WHERE DR =1";
                    break;
                // Flag value 9 returns only the DR = 1 count and needs no parameters.
                case 9:
                    _strSql = "SELECT COUNT(*) FROM T_WMSPLATE  WHERE DR =1";
                    break;
                default:
                    break;
            }
            // fillParameters must run after the text is final, because for INSERT it binds exactly
            // the placeholders getValues produced.
            oraCmd.CommandText = _strSql;
            fillParameters(oraCmd, tmpObj);
        }
        #endregion
        #region private methods附加的一些方法
        //insert SQL 的 字段
        private string getFields(WmsPlate_base tmpObj){
						// String columns are listed only when their field is not null. Numeric
						// columns are always listed, even at their default value. The order here
						// must match getValues item for item.
						string tmpStr="";
			tmpStr+=(tmpObj._plateId==null)?"":"PLATEID,";
			tmpStr+="COLOR,";
			tmpStr+=(tmpObj._preInOrderNo==null)?"":"PREINORDERNO,";
			tmpStr+=(tmpObj._waveNo==null)?"":"WAVENO,";
			tmpStr+=(tmpObj._pickOrderNo==null)?"":"PICKORDERNO,";
			tmpStr+=(tmpObj._customerId==null)?"":"CUSTOMERID,";
			tmpStr+=(tmpObj._transNo==null)?"":"TRANSNO,";
			tmpStr+="PARTION,";
			tmpStr+=(tmpObj._locationId==null)?"":"LOCATIONID,";
			// The brackets make SQL Server read LOAD as a column name. The parameter in getValues
			// has no brackets.
			tmpStr+="[LOAD],";
			tmpStr+="VOLUME,";
			tmpStr+="LENGTH,";
			tmpStr+="WIDTH,";
			tmpStr+="HEIGHT,";
			tmpStr+="TERMINAL,";
			tmpStr+="TYPE,";
			tmpStr+="STATE,";
			tmpStr+="OPERATER,";
            // Each item ends in a comma, and COLOR and the later numeric items are always present.
            // The string is never empty, and cutting the last character drops the final comma.
            return tmpStr.Substring(0, tmpStr.Length - 1);

		}
		//insert SQL 的 value
		private string getValues(WmsPlate_base tmpObj){
						// Gives the placeholder list for the same columns as getFields, under the
						// same null checks and in the same order.
						string tmpStr="";
			tmpStr+=(tmpObj._plateId==null)?"":"@PLATEID,";
			tmpStr+="@COLOR,";
			tmpStr+=(tmpObj._preInOrderNo==null)?"":"@PREINORDERNO,";
			tmpStr+=(tmpObj._waveNo==null)?"":"@WAVENO,";
			tmpStr+=(tmpObj._pickOrderNo==null)?"":"@PICKORDERNO,";
			tmpStr+=(tmpObj._customerId==null)?"":"@CUSTOMERID,";
			tmpStr+=(tmpObj._transNo==null)?"":"@TRANSNO,";
			tmpStr+="@PARTION,";
			tmpStr+=(tmpObj._locationId==null)?"":"@LOCATIONID,";
			tmpStr+="@LOAD,";
			tmpStr+="@VOLUME,";
			tmpStr+="@LENGTH,";
			tmpStr+="@WIDTH,";
			tmpStr+="@HEIGHT,";
			tmpStr+="@TERMINAL,";
			tmpStr+="@TYPE,";
			tmpStr+="@STATE,";
			tmpStr+="@OPERATER,";
            return tmpStr.Substring(0, tmpStr.Length - 1);

		}
		//update sql 的 value
		private string getChangedFields(WmsPlate_base tmpObj){
			// Compares each current field with the O copy loaded by datarowToModel. For example,
			// if only _state changed, the result is " set STATE  = @STATE,LASTMODIFIED  =
			// getdate()". On an object that was never loaded, the O fields hold their defaults, so
			// any field set since then counts as changed.
			string strset=" set ";
			// For string fields, != compares contents, not references. Null against an empty
			// string counts as a change.
			if(tmpObj._plateId!=tmpObj._OplateId)
			{
				strset+="PLATEID  = @PLATEID,";
			}
			if(tmpObj._color!=tmpObj._Ocolor)
			{
				strset+="COLOR  = @COLOR,";
			}
			if(tmpObj._preInOrderNo!=tmpObj._OpreInOrderNo)
			{
				strset+="PREINORDERNO  = @PREINORDERNO,";
			}
			if(tmpObj._waveNo!=tmpObj._OwaveNo)
			{
				strset+="WAVENO  = @WAVENO,";
			}
			if(tmpObj._pickOrderNo!=tmpObj._OpickOrderNo)
			{
				strset+="PICKORDERNO  = @PICKORDERNO,";
			}
			if(tmpObj._customerId!=tmpObj._OcustomerId)
			{
				strset+="CUSTOMERID  = @CUSTOMERID,";
			}
			if(tmpObj._transNo!=tmpObj._OtransNo)
			{
				strset+="TRANSNO  = @TRANSNO,";
			}
			if(tmpObj._partion!=tmpObj._Opartion)
			{
				strset+="PARTION  = @PARTION,";
			}
			if(tmpObj._locationId!=tmpObj._OlocationId)
			{
				strset+="LOCATIONID  = @LOCATIONID,";
			}
			if(tmpObj._load!=tmpObj._Oload)
			{
				strset+="[LOAD]  = @LOAD,";
			}
			if(tmpObj._volume!=tmpObj._Ovolume)
			{
				strset+="VOLUME  = @VOLUME,";
			}
			if(tmpObj._length!=tmpObj._Olength)
			{
				strset+="LENGTH  = @LENGTH,";
			}
			if(tmpObj._width!=tmpObj._Owidth)
			{
				strset+="WIDTH  = @WIDTH,";
			}
			if(tmpObj._height!=tmpObj._Oheight)
			{
				strset+="HEIGHT  = @HEIGHT,";
			}
			if(tmpObj._terminal!=tmpObj._Oterminal)
			{
				strset+="TERMINAL  = @TERMINAL,";
			}
			if(tmpObj._type!=tmpObj._Otype)
			{
				strset+="TYPE  = @TYPE,";
			}
			if(tmpObj._state!=tmpObj._Ostate)
			{
				strset+="STATE  = @STATE,";
			}
			if(tmpObj._operater!=tmpObj._Ooperater)
			{
				strset+="OPERATER  = @OPERATER,";
			}
					 // LASTMODIFIED is always last and has no trailing comma. The SET clause is
					 // therefore valid even when nothing else changed, and a plain UPDATE still
					 // stamps the time.
					 strset+="LASTMODIFIED  = getdate()";

			return strset;
		}

		/// <summary>
		/// 对SqlCommand的参数赋值，这个对SQL的参数化比较有用
		/// </summary>
        private void fillParameters(SqlCommand oraCmd, WmsPlate_base tmpObj)
        {
			// Parameters follow the same _op_flag as CmdPrepare. OP_INSERT and OP_UPDATE differ:
			// INSERT binds only what getValues listed.
			switch (_op_flag)
            {
			    // Delete / Load
                case OP_DELETE:
                case OP_LOAD:
					oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                // Get MaxId
                case OP_GETMAXID:
					oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
					break;
				//LOAD ALL FOR LIST
                case OP_LOADALL:
					if(rownumEnd > 0)
                    {
					   oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                       oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                     }
                    break;
                // LOAD ALL
				case OP_LOADALL_NOPAGE:
					break;
                // UPDATE
                case OP_UPDATE:
					//主键
					oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
					// UPDATE binds every column parameter, whether or not getChangedFields put
					// that column in the SET clause.
					oraCmd.Parameters.AddWithValue("@PLATEID",VerifyDbnull(tmpObj._plateId));
					oraCmd.Parameters.AddWithValue("@COLOR",VerifyDbnull(tmpObj._color));
					oraCmd.Parameters.AddWithValue("@PREINORDERNO",VerifyDbnull(tmpObj._preInOrderNo));
					oraCmd.Parameters.AddWithValue("@WAVENO",VerifyDbnull(tmpObj._waveNo));
					oraCmd.Parameters.AddWithValue("@PICKORDERNO",VerifyDbnull(tmpObj._pickOrderNo));
					oraCmd.Parameters.AddWithValue("@CUSTOMERID",VerifyDbnull(tmpObj._customerId));
					oraCmd.Parameters.AddWithValue("@TRANSNO",VerifyDbnull(tmpObj._transNo));
					oraCmd.Parameters.AddWithValue("@PARTION",VerifyDbnull(tmpObj._partion));
					oraCmd.Parameters.AddWithValue("@LOCATIONID",VerifyDbnull(tmpObj._locationId));
					oraCmd.Parameters.AddWithValue("@LOAD",VerifyDbnull(tmpObj._load));
					oraCmd.Parameters.AddWithValue("@VOLUME",VerifyDbnull(tmpObj._volume));
					oraCmd.Parameters.AddWithValue("@LENGTH",VerifyDbnull(tmpObj._length));
					oraCmd.Parameters.AddWithValue("@WIDTH",VerifyDbnull(tmpObj._width));
					oraCmd.Parameters.AddWithValue("@HEIGHT",VerifyDbnull(tmpObj._height));
					oraCmd.Parameters.AddWithValue("@TERMINAL",VerifyDbnull(tmpObj._terminal));
					oraCmd.Parameters.AddWithValue("@TYPE",VerifyDbnull(tmpObj._type));
					oraCmd.Parameters.AddWithValue("@STATE",VerifyDbnull(tmpObj._state));
					oraCmd.Parameters.AddWithValue("@OPERATER",VerifyDbnull(tmpObj._operater));
                    break;
                case OP_INSERT:
					// These null checks must stay identical to getFields and getValues, so every
					// placeholder has exactly one parameter. Numeric fields are always bound.
					if(tmpObj._plateId!=null)oraCmd.Parameters.AddWithValue("@PLATEID",VerifyDbnull(tmpObj._plateId));
						oraCmd.Parameters.AddWithValue("@COLOR",VerifyDbnull(tmpObj._color));
					if(tmpObj._preInOrderNo!=null)oraCmd.Parameters.AddWithValue("@PREINORDERNO",VerifyDbnull(tmpObj._preInOrderNo));
					if(tmpObj._waveNo!=null)oraCmd.Parameters.AddWithValue("@WAVENO",VerifyDbnull(tmpObj._waveNo));
					if(tmpObj._pickOrderNo!=null)oraCmd.Parameters.AddWithValue("@PICKORDERNO",VerifyDbnull(tmpObj._pickOrderNo));
					if(tmpObj._customerId!=null)oraCmd.Parameters.AddWithValue("@CUSTOMERID",VerifyDbnull(tmpObj._customerId));
					if(tmpObj._transNo!=null)oraCmd.Parameters.AddWithValue("@TRANSNO",VerifyDbnull(tmpObj._transNo));
						oraCmd.Parameters.AddWithValue("@PARTION",VerifyDbnull(tmpObj._partion));
					if(tmpObj._locationId!=null)oraCmd.Parameters.AddWithValue("@LOCATIONID",VerifyDbnull(tmpObj._locationId));
						oraCmd.Parameters.AddWithValue("@LOAD",VerifyDbnull(tmpObj._load));
						oraCmd.Parameters.AddWithValue("@VOLUME",VerifyDbnull(tmpObj._volume));
						oraCmd.Parameters.AddWithValue("@LENGTH",VerifyDbnull(tmpObj._length));
						oraCmd.Parameters.AddWithValue("@WIDTH",VerifyDbnull(tmpObj._width));
						oraCmd.Parameters.AddWithValue("@HEIGHT",VerifyDbnull(tmpObj._height));
						oraCmd.Parameters.AddWithValue("@TERMINAL",VerifyDbnull(tmpObj._terminal));
						oraCmd.Parameters.AddWithValue("@TYPE",VerifyDbnull(tmpObj._type));
						oraCmd.Parameters.AddWithValue("@STATE",VerifyDbnull(tmpObj._state));
						oraCmd.Parameters.AddWithValue("@OPERATER",VerifyDbnull(tmpObj._operater));
					;break;

            }
        }

        #endregion
        protected override enumDbInstance instance
        {
			// Gives enumDbInstance.WMS as the database instance for this model.
			get{ return  enumDbInstance.WMS; } 
        }
    }
}
