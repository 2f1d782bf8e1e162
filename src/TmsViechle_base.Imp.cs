/*
 * Moves TmsViechle_base records between SQL Server table dbo.T_TMSVIECHLE and the model's internal
 * fields. datarowToModel copies a fetched row into the model column by column. CmdPrepare picks
 * the SQL text from the inherited _op_flag code, sets it on the command, and then calls
 * fillParameters to bind the values that statement needs. The instance property sends every
 * command to the Wms database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
	[Serializable]
    class TmsViechle_base_Imp : BaseModel_Imp
	{
		protected override void datarowToModel(DataRow dr,BaseModel obj)
		{
			// A null row leaves the model untouched, and a column that is missing or DBNull keeps
			// the field's current value, so a partial SELECT only fills the columns it returns.
			if(dr != null)
			{
				TmsViechle_base model = (TmsViechle_base)obj;
				if (dr.Table.Columns.Contains("id")&&!(dr["id"] is DBNull))
				{
					model.ID = Convert.ToInt32(dr["id"].ToString());
				}
				if (dr.Table.Columns.Contains("viechleId")&&!(dr["viechleId"] is DBNull))
				{
					model._viechleId = dr["viechleId"].ToString();
				}
				if (dr.Table.Columns.Contains("volume")&&!(dr["volume"] is DBNull))
				{
					// Values go through ToString before conversion, so volume and load must read
					// as whole numbers; text such as "12.5" throws FormatException.
					model._volume = Convert.ToInt32(dr["volume"].ToString());
				}
				if (dr.Table.Columns.Contains("load")&&!(dr["load"] is DBNull))
				{
					model._load = Convert.ToInt32(dr["load"].ToString());
				}
				if (dr.Table.Columns.Contains("airCondition")&&!(dr["airCondition"] is DBNull))
				{
					model._airCondition = Convert.ToInt32(dr["airCondition"].ToString());
				}
				if (dr.Table.Columns.Contains("length")&&!(dr["length"] is DBNull))
				{
					model._length = Convert.ToDecimal(dr["length"].ToString());
				}
				if (dr.Table.Columns.Contains("width")&&!(dr["width"] is DBNull))
				{
					model._width = Convert.ToDecimal(dr["width"].ToString());
				}
				if (dr.Table.Columns.Contains("height")&&!(dr["height"] is DBNull))
				{
					model._height = Convert.ToDecimal(dr["height"].ToString());
				}
				if (dr.Table.Columns.Contains("weight")&&!(dr["weight"] is DBNull))
				{
					model._weight = Convert.ToDecimal(dr["weight"].ToString());
				}
				if (dr.Table.Columns.Contains("owner")&&!(dr["owner"] is DBNull))
				{
					model._owner = Convert.ToInt32(dr["owner"].ToString());
				}
				if (dr.Table.Columns.Contains("driver")&&!(dr["driver"] is DBNull))
				{
					model._driver = Convert.ToInt32(dr["driver"].ToString());
				}
				if (dr.Table.Columns.Contains("state")&&!(dr["state"] is DBNull))
				{
					model._state = Convert.ToInt32(dr["state"].ToString());
				}
				if (dr.Table.Columns.Contains("transOrder")&&!(dr["transOrder"] is DBNull))
				{
					model._transOrder = dr["transOrder"].ToString();
				}
				if (dr.Table.Columns.Contains("transState")&&!(dr["transState"] is DBNull))
				{
					model._transState = Convert.ToInt32(dr["transState"].ToString());
				}
				if (dr.Table.Columns.Contains("operater")&&!(dr["operater"] is DBNull))
				{
					model._operater = Convert.ToInt32(dr["operater"].ToString());
				}
				if (dr.Table.Columns.Contains("lastmodified")&&!(dr["lastmodified"] is DBNull))
				{
					model._lastmodified = dr["lastmodified"].ToString();
				}
				if (dr.Table.Columns.Contains("createtime")&&!(dr["createtime"] is DBNull))
				{
					model._createtime = dr["createtime"].ToString();
				}
				if (dr.Table.Columns.Contains("dr")&&!(dr["dr"] is DBNull))
				{
					// Convert.ToBoolean on a string accepts only "True" or "False"
					// (case-insensitive), which is the form a bit column prints as.
					model._dr = Convert.ToBoolean(dr["dr"].ToString());
				}
			}
		}

        protected override void CmdPrepare(SqlCommand oraCmd){
			TmsViechle_base tmpObj = (TmsViechle_base)modelObj;
			switch (_op_flag)
			{
				case 1:		//insert
					// ID, LASTMODIFIED, CREATETIME and DR are not inserted, so the table must
					// supply them. LOAD is bracketed because it is a T-SQL keyword.
					_strSql = "INSERT INTO dbo. T_TMSVIECHLE(VIECHLEID,VOLUME,[LOAD],AIRCONDITION,LENGTH,WIDTH,HEIGHT,WEIGHT,OWNER,DRIVER,STATE,TRANSORDER,TRANSSTATE,OPERATER) VALUES(@VIECHLEID,@VOLUME,@LOAD,@AIRCONDITION,@LENGTH,@WIDTH,@HEIGHT,@WEIGHT,@OWNER,@DRIVER,@STATE,@TRANSORDER,@TRANSSTATE,@OPERATER)";
				break;
				case 2:		//update
					// LASTMODIFIED is stamped by the server clock through getdate() rather than
					// taken from the model.
					_strSql = "UPDATE dbo.T_TMSVIECHLE SET VIECHLEID = @VIECHLEID,VOLUME = @VOLUME,[LOAD] = @LOAD,AIRCONDITION = @AIRCONDITION,LENGTH = @LENGTH,WIDTH = @WIDTH,HEIGHT = @HEIGHT,WEIGHT = @WEIGHT,OWNER = @OWNER,DRIVER = @DRIVER,STATE = @STATE,TRANSORDER = @TRANSORDER,TRANSSTATE = @TRANSSTATE,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
				break;
				case 3:		//delete
					_strSql = "delete from dbo.T_TMSVIECHLE  WHERE ID = @ID";
				break;
				case 4:		//select model
					_strSql = "SELECT * FROM dbo.T_TMSVIECHLE  WHERE ID = @ID";
				break;
				case 5:		//select list
					_strSql = "SELECT * FROM dbo.T_TMSVIECHLE  WHERE DR =1 " ;
					if(rownumEnd>0)
					{
						// Paging numbers the rows newest-first by ID, and BETWEEN includes both
						// ends: START 11 and END 20 return the 11th to 20th newest live rows.
						_strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_TMSVIECHLE WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
					}
					// The appended count returns a second result set holding the total of live
					// rows, whether or not the first set was paged.
					_strSql +=";SELECT COUNT(*) FROM T_TMSVIECHLE  WHERE DR =1";
				break;
				case 7:		//select all
					_strSql = "SELECT * FROM dbo.T_TMSVIECHLE   WHERE DR =1" ;
					_strSql +=";SELECT COUNT(*) FROM T_TMSVIECHLE  WHERE DR =1";
				break;
				case 8:		//select max id
					_strSql = "SELECT MAX(ID)  FROM dbo.T_TMSVIECHLE   WHERE DR =1" ;
				break;
                case 9:     //get record count
                    _strSql = "SELECT COUNT(*) FROM T_TMSVIECHLE  WHERE DR =1";
                break;			
			// Any unlisted flag leaves _strSql unchanged.
			default:
					break;
			}
			oraCmd.CommandText = _strSql;
			fillParameters(oraCmd,tmpObj);
		}
		private void fillParameters(SqlCommand oraCmd,TmsViechle_base tmpObj)
		{
			switch(_op_flag){
				case 3:		//delete
				case 4:		//select model
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
				break;
				case 8:	//select max id
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
				break;
				case 5:	//select list
					// The paging parameters are bound only when the paged query text was chosen,
					// and the same rownumEnd test keeps the text and the parameters in step.
					if(rownumEnd>0)
					{
						oraCmd.Parameters.AddWithValue("@START", _rownumStart);
						oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
					}
				break;
				case 7:		//select all
					break;	
                case 9:     //get record count
                    break;		
				default:
					break;
			}
			// Insert and update bind the same fourteen column parameters; only update adds @ID for
			// its WHERE clause.
			if(_op_flag == 2 || _op_flag == 1)
			{
				if(_op_flag == 2)
				{
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
				}

				oraCmd.Parameters.AddWithValue("@VIECHLEID",VerifyDbnull(tmpObj._viechleId));
				oraCmd.Parameters.AddWithValue("@VOLUME",VerifyDbnull(tmpObj._volume));
				oraCmd.Parameters.AddWithValue("@LOAD",VerifyDbnull(tmpObj._load));
				oraCmd.Parameters.AddWithValue("@AIRCONDITION",VerifyDbnull(tmpObj._airCondition));
				oraCmd.Parameters.AddWithValue("@LENGTH",VerifyDbnull(tmpObj._length));
				oraCmd.Parameters.AddWithValue("@WIDTH",VerifyDbnull(tmpObj._width));
				oraCmd.Parameters.AddWithValue("@HEIGHT",VerifyDbnull(tmpObj._height));
				oraCmd.Parameters.AddWithValue("@WEIGHT",VerifyDbnull(tmpObj._weight));
				oraCmd.Parameters.AddWithValue("@OWNER",VerifyDbnull(tmpObj._owner));
				oraCmd.Parameters.AddWithValue("@DRIVER",VerifyDbnull(tmpObj._driver));
				oraCmd.Parameters.AddWithValue("@STATE",VerifyDbnull(tmpObj._state));
				oraCmd.Parameters.AddWithValue("@TRANSORDER",VerifyDbnull(tmpObj._transOrder));
				oraCmd.Parameters.AddWithValue("@TRANSSTATE",VerifyDbnull(tmpObj._transState));
				oraCmd.Parameters.AddWithValue("@OPERATER",VerifyDbnull(tmpObj._operater));
			}
		}
        protected override enumDbInstance instance{
            get{
                return ZalviRo.Utils.enumDbInstance.Wms;
            }
        }

	}
}
