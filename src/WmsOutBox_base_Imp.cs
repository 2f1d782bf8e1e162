/*
 * Maps rows of T_WMSOUTBOX onto WmsOutBox_base objects and builds the SQL and parameters for each
 * standard operation chosen by _op_flag. CmdPrepare picks the statement text and calls
 * fillParameters. If _cust_op_flag then asks for the filtered paged query, it replaces the text
 * and adds paging values on the same command. datarowToModel fills model fields from whichever
 * columns a result row carries. The instance property reports enumDbInstance.WMS.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    ///<summary>
    ///WmsOutBox 实现类
    ///</summary>
    [Serializable]
    internal class WmsOutBox_base_Imp : BaseModel_Imp
    {
		// 数据行转化为对象
        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            // A null row copies nothing, and the model keeps its values.
            if (dr != null)
            {
                WmsOutBox_base model = (WmsOutBox_base)obj;
				// Each column is read only if the row's table has it (name match ignores case) and
				// it is not DBNull. Otherwise the field keeps its previous value.
				if (dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull))
                {
                    model.ID = Convert.ToInt32(dr["id"].ToString());
                }
				if (dr.Table.Columns.Contains("boxid") && !(dr["boxid"] is DBNull))
                {
                    model._boxid = dr["boxid"].ToString();
                }
				if (dr.Table.Columns.Contains("color") && !(dr["color"] is DBNull))
                {
                    model._color = Convert.ToInt32(dr["color"].ToString());
                }
				if (dr.Table.Columns.Contains("waveNo") && !(dr["waveNo"] is DBNull))
                {
                    model._waveNo = dr["waveNo"].ToString();
                }
				if (dr.Table.Columns.Contains("pickOrderNo") && !(dr["pickOrderNo"] is DBNull))
                {
                    model._pickOrderNo = dr["pickOrderNo"].ToString();
                }
				if (dr.Table.Columns.Contains("transNo") && !(dr["transNo"] is DBNull))
                {
                    model._transNo = dr["transNo"].ToString();
                }
				if (dr.Table.Columns.Contains("partion") && !(dr["partion"] is DBNull))
                {
                    // Integer columns are parsed from their string form, so non-integer text
                    // throws FormatException.
                    model._partion = Convert.ToInt32(dr["partion"].ToString());
                }
				if (dr.Table.Columns.Contains("locationId") && !(dr["locationId"] is DBNull))
                {
                    model._locationId = dr["locationId"].ToString();
                }
				if (dr.Table.Columns.Contains("load") && !(dr["load"] is DBNull))
                {
                    model._load = Convert.ToInt32(dr["load"].ToString());
                }
				if (dr.Table.Columns.Contains("volume") && !(dr["volume"] is DBNull))
                {
                    // Decimals go through ToString and back with Convert.ToDecimal, both using the
                    // current culture. A value such as 1.25 therefore parses back to the same
                    // number.
                    model._volume = Convert.ToDecimal(dr["volume"].ToString());
                }
				if (dr.Table.Columns.Contains("length") && !(dr["length"] is DBNull))
                {
                    model._length = Convert.ToDecimal(dr["length"].ToString());
                }
				if (dr.Table.Columns.Contains("width") && !(dr["width"] is DBNull))
                {
                    model._width = Convert.ToDecimal(dr["width"].ToString());
                }
				if (dr.Table.Columns.Contains("height") && !(dr["height"] is DBNull))
                {
                    model._height = Convert.ToDecimal(dr["height"].ToString());
                }
				if (dr.Table.Columns.Contains("type") && !(dr["type"] is DBNull))
                {
                    model._type = Convert.ToInt32(dr["type"].ToString());
                }
				if (dr.Table.Columns.Contains("state") && !(dr["state"] is DBNull))
                {
                    model._state = Convert.ToInt32(dr["state"].ToString());
                }
				if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull))
                {
                    model._operater = Convert.ToInt32(dr["operater"].ToString());
                }
				if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull))
                {
                    // Only the strings "True" or "False" convert; a numeric 1 rendered as "1"
                    // would throw FormatException.
                    model._dr = Convert.ToBoolean(dr["dr"].ToString());
                }
				if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is DBNull))
                {
                    // The timestamp is stored as text in the current culture's date format.
                    model._createtime = dr["createtime"].ToString();
                }
				if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull))
                {
                    model._lastmodified = dr["lastmodified"].ToString();
                }
            }
        }

        // 准备数据库执行命令
        protected override void CmdPrepare(System.Data.SqlClient.SqlCommand oraCmd)
        {
			// The cast throws InvalidCastException if modelObj is of an unrelated type.
			WmsOutBox_base tmpObj = (WmsOutBox_base)modelObj;
            switch (_op_flag)
            {
                case (byte)enumOperateFlag.Insert:
					// The statement inserts 15 columns and leaves ID, DR, CREATETIME and
					// LASTMODIFIED out. LOAD is bracketed so SQL Server reads it as a column name.
					_strSql = "INSERT INTO dbo. T_WMSOUTBOX(BOXID,COLOR,WAVENO,PICKORDERNO,TRANSNO,PARTION,LOCATIONID,[LOAD],VOLUME,LENGTH,WIDTH,HEIGHT,TYPE,STATE,OPERATER) VALUES(@BOXID,@COLOR,@WAVENO,@PICKORDERNO,@TRANSNO,@PARTION,@LOCATIONID,@LOAD,@VOLUME,@LENGTH,@WIDTH,@HEIGHT,@TYPE,@STATE,@OPERATER)";
                    break;
                case (byte)enumOperateFlag.Update:
					// Overwrites all 15 fields of the row with the given ID and sets LASTMODIFIED
					// to the server time from getdate().
					_strSql = "UPDATE dbo.T_WMSOUTBOX SET BOXID = @BOXID,COLOR = @COLOR,WAVENO = @WAVENO,PICKORDERNO = @PICKORDERNO,TRANSNO = @TRANSNO,PARTION = @PARTION,LOCATIONID = @LOCATIONID,[LOAD] = @LOAD,VOLUME = @VOLUME,LENGTH = @LENGTH,WIDTH = @WIDTH,HEIGHT = @HEIGHT,TYPE = @TYPE,STATE = @STATE,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;
                case (byte)enumOperateFlag.Delete:
					// The row is removed physically, whereas the listings only return rows with DR
					// = 1.
					_strSql = "delete from dbo.T_WMSOUTBOX  WHERE ID = @ID";
                    break;
                case (byte)enumOperateFlag.SelectOne:
					// No DR filter here, so a row whose DR is not 1 can still be fetched by ID.
					_strSql = "SELECT * FROM dbo.T_WMSOUTBOX  WHERE ID = @ID";
                    break;
                case (byte)enumOperateFlag.SelectAll:
					_strSql = "SELECT * FROM dbo.T_WMSOUTBOX  WHERE DR =1 ";
                    // When rownumEnd is above zero, rows are numbered by ID descending and only
                    // @START to @END are kept. For example, 11 to 20 is the second page of ten.
                    if (rownumEnd > 0)
                    {
						_strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSOUTBOX WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    }
					// Added after either branch, so the reader gets the rows first and then the
					// count of all rows with DR = 1.
					_strSql += ";SELECT COUNT(*) FROM T_WMSOUTBOX  WHERE DR =1";
                    break;
                case (byte)enumOperateFlag.SelectBySQL:
					_strSql = "SELECT * FROM dbo.T_WMSOUTBOX   WHERE DR =1";
					_strSql += ";SELECT COUNT(*) FROM T_WMSOUTBOX  WHERE DR =1";
                    break;
                 case (byte)enumOperateFlag.SelectMaxID:
					// This yields NULL, not zero, when no row has DR = 1.
					_strSql = "SELECT MAX(ID)  FROM dbo.T_WMSOUTBOX   WHERE DR =1";
                    break;
                 case (byte)enumOperateFlag.SelectRecordCount:
					_strSql = "SELECT COUNT(*) FROM T_WMSOUTBOX  WHERE DR =1";
                    break;
            }
            // If no _op_flag case matched, the earlier value of _strSql is used unchanged.
            oraCmd.CommandText = _strSql;
            //填充参数化数据
            fillParameters(oraCmd, tmpObj);
            // This runs after the standard command is complete. For the filtered paged query it
            // swaps the text, while any parameters fillParameters already added for _op_flag stay
            // on the command.
            switch (_cust_op_flag)
            {
                case (byte)enumDFlag.根据条件查询带条数:
                    // Filter text from CmdParameters[0] is appended after "WHERE DR = 1 ", so it
                    // needs a leading connective such as AND. It also filters the count, so the
                    // total matches the paged rows.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM T_WMSOUTBOX  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM T_WMSOUTBOX  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    oraCmd.CommandText = _strSql;
                    oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                    oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    break;
            }
        }

        // 填充命令的参数
        private void fillParameters(System.Data.SqlClient.SqlCommand oraCmd, WmsOutBox_base tmpObj)
        {
            // Each placeholder in the text CmdPrepare chose needs a parameter of the same name
            // here, or SQL Server rejects the statement.
            switch (_op_flag)
            {
                case (byte)enumOperateFlag.Delete:       //on delete
                case (byte)enumOperateFlag.SelectOne:    //on selectone
					oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
				case (byte)enumOperateFlag.SelectMaxID:    //on selectmaxid
					oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case (byte)enumOperateFlag.SelectAll:     //on Selectall
                    // This mirrors the rownumEnd test in CmdPrepare, so @START and @END exist
                    // exactly when the windowed SQL uses them.
                    if (rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    }
                    break;
                case (byte)enumOperateFlag.SelectBySQL:       //on SelectBysql
                case (byte)enumOperateFlag.SelectRecordCount:       //on SelectRecordCount
                    break;
                case (byte)enumOperateFlag.Update:      //on update
					oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                default:
                    break;
            }
			// Insert and Update share these 15 field parameters, each passed through VerifyDbnull.
			// Binding is by name, so the order is free.
			if (_op_flag == (byte)enumOperateFlag.Update || _op_flag == (byte)enumOperateFlag.Insert)
			{
				oraCmd.Parameters.AddWithValue("@BOXID", VerifyDbnull(tmpObj._boxid));
				oraCmd.Parameters.AddWithValue("@COLOR", VerifyDbnull(tmpObj._color));
				oraCmd.Parameters.AddWithValue("@WAVENO", VerifyDbnull(tmpObj._waveNo));
				oraCmd.Parameters.AddWithValue("@PICKORDERNO", VerifyDbnull(tmpObj._pickOrderNo));
				oraCmd.Parameters.AddWithValue("@TRANSNO", VerifyDbnull(tmpObj._transNo));
				oraCmd.Parameters.AddWithValue("@PARTION", VerifyDbnull(tmpObj._partion));
				oraCmd.Parameters.AddWithValue("@LOCATIONID", VerifyDbnull(tmpObj._locationId));
				oraCmd.Parameters.AddWithValue("@LOAD", VerifyDbnull(tmpObj._load));
				oraCmd.Parameters.AddWithValue("@VOLUME", VerifyDbnull(tmpObj._volume));
				oraCmd.Parameters.AddWithValue("@LENGTH", VerifyDbnull(tmpObj._length));
				oraCmd.Parameters.AddWithValue("@WIDTH", VerifyDbnull(tmpObj._width));
				oraCmd.Parameters.AddWithValue("@HEIGHT", VerifyDbnull(tmpObj._height));
				oraCmd.Parameters.AddWithValue("@TYPE", VerifyDbnull(tmpObj._type));
				oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
				oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
			}
		}

        // 获取实例对象的类型
        protected override ZalviRo.Utils.enumDbInstance instance
        {
            // This model's instance is fixed to enumDbInstance.WMS, unlike the ERP models.
            get { return ZalviRo.Utils.enumDbInstance.WMS; }
        }
    }
}
