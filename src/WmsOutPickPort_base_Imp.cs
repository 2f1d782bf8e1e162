/*
 * Maps rows of dbo.T_WMSOUTPICKPORT to and from WmsOutPickPort_base objects and builds the
 * parameterised SQL Server command for each operation the base class selects through _op_flag.
 * When a row is read, datarowToModel stores each tracked column twice: once in a working field and
 * once in an O-prefixed copy. getChangedFields later compares the two so that a partial update
 * touches only the columns whose values differ. CmdPrepare picks the statement text, using
 * getFields and getValues for inserts and getChangedFields for partial updates. fillParameters
 * then binds the matching parameters from the same modelObj, and because both halves read the same
 * _op_flag, a statement and its parameters always come from the same case.
 */
using ZalviRo.Data.BaseObject;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// Data-access implementation for the pick-port table that overrides the base class's
	/// row-mapping, command-preparation and database-instance hooks. Beyond what it reads from
	/// BaseModel_Imp (modelObj, _op_flag, _strSql and the row-number bounds), it keeps no state of
	/// its own.
	/// </summary>
	[Serializable]
	internal class WmsOutPickPort_base_Imp : BaseModel_Imp
	{

		/// <summary>
		/// Copies each column that is present in the row and not DBNull into the model. A column
		/// missing from the result or holding NULL leaves its fields at whatever they held before,
		/// so a partial SELECT fills only the columns it returned. Numeric columns go through their
		/// string form before Convert, so a decimal 12.50 becomes the string "12.50" and then
		/// 12.50m.
		/// </summary>
		protected override void datarowToModel(DataRow dr,BaseModel obj)
		{
			// A null row is ignored and the model is left unchanged.
			if (dr != null)
			{
				// The cast assumes the caller passes a WmsOutPickPort_base; any other BaseModel
				// throws InvalidCastException here.
				WmsOutPickPort_base info = (WmsOutPickPort_base)obj;
				// ID goes through the public property and gets no O-prefixed copy, since
				// getChangedFields never puts ID in the SET list; it is used only in WHERE ID =
				// @ID.
				if (dr.Table.Columns.Contains("id") && dr["id"] != System.DBNull.Value)
				{
					info.ID=Convert.ToInt32(dr["id"].ToString());
				}
				if (dr.Table.Columns.Contains("id128") && dr["id128"] != System.DBNull.Value)
				{
					// Each column is written to both the working field and its O-prefixed twin, so
					// right after loading the two are equal, and getChangedFields sees no change
					// for this column until the working value is altered.
					info._id128 = dr["id128"].ToString();
					info._Oid128=dr["id128"].ToString();
				}
				if (dr.Table.Columns.Contains("pickOrderNo") && dr["pickOrderNo"] != System.DBNull.Value)
				{
					info._pickOrderNo = dr["pickOrderNo"].ToString();
					info._OpickOrderNo=dr["pickOrderNo"].ToString();
				}
				if (dr.Table.Columns.Contains("flowNo") && dr["flowNo"] != System.DBNull.Value)
				{
					info._flowNo = dr["flowNo"].ToString();
					info._OflowNo=dr["flowNo"].ToString();
				}
				if (dr.Table.Columns.Contains("waveOrder") && dr["waveOrder"] != System.DBNull.Value)
				{
					info._waveOrder = dr["waveOrder"].ToString();
					info._OwaveOrder=dr["waveOrder"].ToString();
				}
				if (dr.Table.Columns.Contains("jobNo") && dr["jobNo"] != System.DBNull.Value)
				{
					info._jobNo = dr["jobNo"].ToString();
					info._OjobNo=dr["jobNo"].ToString();
				}
				if (dr.Table.Columns.Contains("dpsOrder") && dr["dpsOrder"] != System.DBNull.Value)
				{
					info._dpsOrder = dr["dpsOrder"].ToString();
					info._OdpsOrder=dr["dpsOrder"].ToString();
				}
				if (dr.Table.Columns.Contains("recordId") && dr["recordId"] != System.DBNull.Value)
				{
					// Both copies are converted separately from the same string, so they start
					// equal. For example, a recordId of 42 sets _recordId and _OrecordId to 42;
					// setting _recordId to 43 later makes getChangedFields emit RECORDID.
					info._recordId=Convert.ToInt32(dr["recordId"].ToString());
					info._OrecordId=Convert.ToInt32(dr["recordId"].ToString());
				}
				if (dr.Table.Columns.Contains("recType") && dr["recType"] != System.DBNull.Value)
				{
					info._recType=Convert.ToInt32(dr["recType"].ToString());
					info._OrecType=Convert.ToInt32(dr["recType"].ToString());
				}
				if (dr.Table.Columns.Contains("count") && dr["count"] != System.DBNull.Value)
				{
					// count is parsed as decimal for both copies, so a fractional quantity such as
					// 2.5 is kept exactly and compared as a decimal value later.
					info._count=Convert.ToDecimal(dr["count"].ToString());
					info._Ocount=Convert.ToDecimal(dr["count"].ToString());
				}
				if (dr.Table.Columns.Contains("locationId") && dr["locationId"] != System.DBNull.Value)
				{
					info._locationId = dr["locationId"].ToString();
					info._OlocationId=dr["locationId"].ToString();
				}
				if (dr.Table.Columns.Contains("partion") && dr["partion"] != System.DBNull.Value)
				{
					info._partion=Convert.ToInt32(dr["partion"].ToString());
					info._Opartion=Convert.ToInt32(dr["partion"].ToString());
				}
				if (dr.Table.Columns.Contains("volType") && dr["volType"] != System.DBNull.Value)
				{
					info._volType=Convert.ToInt32(dr["volType"].ToString());
					info._OvolType=Convert.ToInt32(dr["volType"].ToString());
				}
				if (dr.Table.Columns.Contains("tranLocationId") && dr["tranLocationId"] != System.DBNull.Value)
				{
					info._tranLocationId = dr["tranLocationId"].ToString();
					info._OtranLocationId=dr["tranLocationId"].ToString();
				}
				if (dr.Table.Columns.Contains("tranArea") && dr["tranArea"] != System.DBNull.Value)
				{
					info._tranArea=Convert.ToInt32(dr["tranArea"].ToString());
					info._OtranArea=Convert.ToInt32(dr["tranArea"].ToString());
				}
				if (dr.Table.Columns.Contains("state") && dr["state"] != System.DBNull.Value)
				{
					// state follows the same pattern as the other integer columns: a row value of
					// 3 makes both _state and _Ostate 3.
					info._state=Convert.ToInt32(dr["state"].ToString());
					info._Ostate=Convert.ToInt32(dr["state"].ToString());
				}
				if (dr.Table.Columns.Contains("pickCount") && dr["pickCount"] != System.DBNull.Value)
				{
					// pickCount is a decimal like count, so the two quantities can be compared or
					// updated independently.
					info._pickCount=Convert.ToDecimal(dr["pickCount"].ToString());
					info._OpickCount=Convert.ToDecimal(dr["pickCount"].ToString());
				}
				if (dr.Table.Columns.Contains("description") && dr["description"] != System.DBNull.Value)
				{
					info._description = dr["description"].ToString();
					info._Odescription=dr["description"].ToString();
				}
				if (dr.Table.Columns.Contains("takeBy") && dr["takeBy"] != System.DBNull.Value)
				{
					info._takeBy=Convert.ToInt32(dr["takeBy"].ToString());
					info._OtakeBy=Convert.ToInt32(dr["takeBy"].ToString());
				}
				if (dr.Table.Columns.Contains("printcnt") && dr["printcnt"] != System.DBNull.Value)
				{
					info._printcnt=Convert.ToInt32(dr["printcnt"].ToString());
					info._Oprintcnt=Convert.ToInt32(dr["printcnt"].ToString());
				}
				if (dr.Table.Columns.Contains("pickBy") && dr["pickBy"] != System.DBNull.Value)
				{
					info._pickBy=Convert.ToInt32(dr["pickBy"].ToString());
					info._OpickBy=Convert.ToInt32(dr["pickBy"].ToString());
				}
				if (dr.Table.Columns.Contains("pickTime") && dr["pickTime"] != System.DBNull.Value)
				{
					// Date-time columns such as pickTime are kept as strings in their default
					// ToString form rather than as DateTime, so the comparison in getChangedFields
					// for them is a string comparison.
					info._pickTime = dr["pickTime"].ToString();
					info._OpickTime=dr["pickTime"].ToString();
				}
				if (dr.Table.Columns.Contains("checkBy") && dr["checkBy"] != System.DBNull.Value)
				{
					info._checkBy=Convert.ToInt32(dr["checkBy"].ToString());
					info._OcheckBy=Convert.ToInt32(dr["checkBy"].ToString());
				}
				if (dr.Table.Columns.Contains("checkTime") && dr["checkTime"] != System.DBNull.Value)
				{
					info._checkTime = dr["checkTime"].ToString();
					info._OcheckTime=dr["checkTime"].ToString();
				}
				if (dr.Table.Columns.Contains("checkBy2") && dr["checkBy2"] != System.DBNull.Value)
				{
					info._checkBy2=Convert.ToInt32(dr["checkBy2"].ToString());
					info._OcheckBy2=Convert.ToInt32(dr["checkBy2"].ToString());
				}
				if (dr.Table.Columns.Contains("checkByTime2") && dr["checkByTime2"] != System.DBNull.Value)
				{
					info._checkByTime2 = dr["checkByTime2"].ToString();
					info._OcheckByTime2=dr["checkByTime2"].ToString();
				}
				if (dr.Table.Columns.Contains("pickDetailId") && dr["pickDetailId"] != System.DBNull.Value)
				{
					// pickDetailId is converted to an integer; a non-numeric string in this column
					// would make Convert.ToInt32 throw FormatException.
					info._pickDetailId=Convert.ToInt32(dr["pickDetailId"].ToString());
					info._OpickDetailId=Convert.ToInt32(dr["pickDetailId"].ToString());
				}
				if (dr.Table.Columns.Contains("operater") && dr["operater"] != System.DBNull.Value)
				{
					info._operater=Convert.ToInt32(dr["operater"].ToString());
					info._Ooperater=Convert.ToInt32(dr["operater"].ToString());
				}
				// dr, createtime and lastmodified get no O-prefixed copy, and none of the three is
				// ever taken from the model into an INSERT or UPDATE built here.
				if (dr.Table.Columns.Contains("dr") && dr["dr"] != System.DBNull.Value)
				{
					info._dr=Convert.ToBoolean(dr["dr"].ToString());
				}
				if (dr.Table.Columns.Contains("createtime") && dr["createtime"] != System.DBNull.Value)
				{
					info._createtime = dr["createtime"].ToString();
				}
				if (dr.Table.Columns.Contains("lastmodified") && dr["lastmodified"] != System.DBNull.Value)
				{
					// lastmodified is only read back; both update statements set LASTMODIFIED =
					// getdate() on the server rather than taking it from this field.
					info._lastmodified = dr["lastmodified"].ToString();
				}
			}
		}
		
		/// <summary>
		/// Builds the command text for the current _op_flag and then binds its parameters. Flag 1
		/// inserts; 2 updates changed columns; 10 updates every column; 3 deletes by ID; 4 selects
		/// by ID. Flag 5 lists rows with DR = 1, with optional paging; 7 returns rows plus a count;
		/// 8 returns the highest ID; 9 returns a count.
		/// </summary>
		protected override void CmdPrepare(SqlCommand oraCmd)
		{
			// The model comes from the base class's modelObj, not from a parameter. Flags 1, 2, 3,
			// 4, 8 and 10 dereference it, so for those it must hold a WmsOutPickPort_base.
			WmsOutPickPort_base info = (WmsOutPickPort_base)modelObj;
			switch(_op_flag)
			{
				// Insert lists only non-null fields. getFields and getValues walk the fields in
				// the same order with the same null tests, so the Nth column lines up with the Nth
				// parameter. ID is never listed, so the insert never supplies it.
				case 1:
					_strSql = "INSERT INTO dbo.T_WMSOUTPICKPORT({0}) VALUES({1} )";
					_strSql=string.Format(_strSql,getFields(info),getValues(info));
					break;
				// Partial update: getChangedFields returns text starting with " set " and always
				// ending with LASTMODIFIED, so the statement is valid even when nothing else
				// changed. With only _state changed, the text becomes UPDATE dbo.T_WMSOUTPICKPORT
				// set STATE  = @STATE,LASTMODIFIED  = getdate() WHERE ID = @ID.
				case 2:
					_strSql = "UPDATE dbo.T_WMSOUTPICKPORT {0} WHERE ID = @ID";
					_strSql=string.Format(_strSql,getChangedFields(info));
					break;
				// Full update: every tracked column is written from the model regardless of the
				// O-prefixed copies, and LASTMODIFIED is stamped by the server; DR and CREATETIME
				// are not touched.
				case 10:
					_strSql = "UPDATE dbo.T_WMSOUTPICKPORT SET ID128 = @ID128,PICKORDERNO = @PICKORDERNO,FLOWNO = @FLOWNO,WAVEORDER = @WAVEORDER,JOBNO = @JOBNO,DPSORDER = @DPSORDER,RECORDID = @RECORDID,RECTYPE = @RECTYPE,COUNT = @COUNT,LOCATIONID = @LOCATIONID,PARTION = @PARTION,VOLTYPE = @VOLTYPE,TRANLOCATIONID = @TRANLOCATIONID,TRANAREA = @TRANAREA,STATE = @STATE,PICKCOUNT = @PICKCOUNT,DESCRIPTION = @DESCRIPTION,TAKEBY = @TAKEBY,PRINTCNT = @PRINTCNT,PICKBY = @PICKBY,PICKTIME = @PICKTIME,CHECKBY = @CHECKBY,CHECKTIME = @CHECKTIME,CHECKBY2 = @CHECKBY2,CHECKBYTIME2 = @CHECKBYTIME2,PICKDETAILID = @PICKDETAILID,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
					break;
				// Removes the row outright by ID; no DR filter applies here.
				case 3:
					_strSql = "delete from dbo.T_WMSOUTPICKPORT  WHERE ID = @ID";
					break;
				// Fetches a single row by ID, also without a DR filter.
				case 4:
					_strSql = "SELECT * FROM dbo.T_WMSOUTPICKPORT  WHERE ID = @ID";
					break;
				// Without an end bound, every row with DR = 1 is returned in one result.
				case 5:
					_strSql = "SELECT * FROM dbo.T_WMSOUTPICKPORT  WHERE DR =1 ";
					// With rownumEnd above zero, rows are numbered by ID descending and the window
					// from @START to @END is returned, both ends inclusive. For example, start 11
					// and end 20 yields the 11th to 20th newest IDs, which is page two at ten rows
					// per page.
					if (rownumEnd > 0)
						_strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSOUTPICKPORT WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
					break;
				// Two statements in one batch give two result sets: the DR = 1 rows first, then
				// their count.
				case 7:
					_strSql = "SELECT * FROM dbo.T_WMSOUTPICKPORT   WHERE DR =1";
					_strSql += ";SELECT COUNT(*) FROM T_WMSOUTPICKPORT  WHERE DR =1";
					break;
				case 8:
					// Highest ID among rows with DR = 1; when no row matches, MAX yields NULL.
					_strSql = "SELECT MAX(ID)  FROM dbo.T_WMSOUTPICKPORT   WHERE DR =1";
					break;
				// Count of rows with DR = 1; this flag binds no parameters in either pass of
				// fillParameters.
				case 9:
					_strSql = "SELECT COUNT(*) FROM T_WMSOUTPICKPORT  WHERE DR =1";
					break;
			}
			// The text is set before binding, and fillParameters branches on the same _op_flag, so
			// the parameters it adds match the placeholders chosen above.
			oraCmd.CommandText=_strSql;
			fillParameters(oraCmd,info);
		}
		/// <summary>
		/// Builds the INSERT column list by naming each non-null field followed by a comma, then
		/// dropping the final comma with Substring. At least one field must be non-null: with all
		/// of them null the string is empty and Substring(0, -1) throws
		/// ArgumentOutOfRangeException. Any reordering or new column must be mirrored in getValues,
		/// or columns and values go out of step.
		/// </summary>
		private string getFields(WmsOutPickPort_base tmpObj)
		{
			string strSql = "";
			// A null field is left out of the statement entirely rather than inserted as an
			// explicit NULL.
			strSql += tmpObj._id128 == null ? "" : "ID128,";
			strSql += tmpObj._pickOrderNo == null ? "" : "PICKORDERNO,";
			strSql += tmpObj._flowNo == null ? "" : "FLOWNO,";
			strSql += tmpObj._waveOrder == null ? "" : "WAVEORDER,";
			strSql += tmpObj._jobNo == null ? "" : "JOBNO,";
			strSql += tmpObj._dpsOrder == null ? "" : "DPSORDER,";
			strSql += tmpObj._recordId == null ? "" : "RECORDID,";
			strSql += tmpObj._recType == null ? "" : "RECTYPE,";
			strSql += tmpObj._count == null ? "" : "COUNT,";
			strSql += tmpObj._locationId == null ? "" : "LOCATIONID,";
			strSql += tmpObj._partion == null ? "" : "PARTION,";
			strSql += tmpObj._volType == null ? "" : "VOLTYPE,";
			strSql += tmpObj._tranLocationId == null ? "" : "TRANLOCATIONID,";
			strSql += tmpObj._tranArea == null ? "" : "TRANAREA,";
			strSql += tmpObj._state == null ? "" : "STATE,";
			strSql += tmpObj._pickCount == null ? "" : "PICKCOUNT,";
			strSql += tmpObj._description == null ? "" : "DESCRIPTION,";
			strSql += tmpObj._takeBy == null ? "" : "TAKEBY,";
			strSql += tmpObj._printcnt == null ? "" : "PRINTCNT,";
			strSql += tmpObj._pickBy == null ? "" : "PICKBY,";
			strSql += tmpObj._pickTime == null ? "" : "PICKTIME,";
			strSql += tmpObj._checkBy == null ? "" : "CHECKBY,";
			strSql += tmpObj._checkTime == null ? "" : "CHECKTIME,";
			strSql += tmpObj._checkBy2 == null ? "" : "CHECKBY2,";
			strSql += tmpObj._checkByTime2 == null ? "" : "CHECKBYTIME2,";
			strSql += tmpObj._pickDetailId == null ? "" : "PICKDETAILID,";
			strSql += tmpObj._operater == null ? "" : "OPERATER,";
			// For example, with only _pickOrderNo and _state set, the string is
			// "PICKORDERNO,STATE," and the result is "PICKORDERNO,STATE".
			return strSql.Substring(0,(strSql.Length - 1));
		}
		private string getValues(WmsOutPickPort_base tmpObj)
		{
			string strSql = "";
			strSql += tmpObj._id128 == null ? "" : "@ID128,";
			strSql += tmpObj._pickOrderNo == null ? "" : "@PICKORDERNO,";
			strSql += tmpObj._flowNo == null ? "" : "@FLOWNO,";
			strSql += tmpObj._waveOrder == null ? "" : "@WAVEORDER,";
			strSql += tmpObj._jobNo == null ? "" : "@JOBNO,";
			strSql += tmpObj._dpsOrder == null ? "" : "@DPSORDER,";
			strSql += tmpObj._recordId == null ? "" : "@RECORDID,";
			strSql += tmpObj._recType == null ? "" : "@RECTYPE,";
			strSql += tmpObj._count == null ? "" : "@COUNT,";
			strSql += tmpObj._locationId == null ? "" : "@LOCATIONID,";
			strSql += tmpObj._partion == null ? "" : "@PARTION,";
			strSql += tmpObj._volType == null ? "" : "@VOLTYPE,";
			strSql += tmpObj._tranLocationId == null ? "" : "@TRANLOCATIONID,";
			strSql += tmpObj._tranArea == null ? "" : "@TRANAREA,";
			strSql += tmpObj._state == null ? "" : "@STATE,";
			strSql += tmpObj._pickCount == null ? "" : "@PICKCOUNT,";
			strSql += tmpObj._description == null ? "" : "@DESCRIPTION,";
			strSql += tmpObj._takeBy == null ? "" : "@TAKEBY,";
			strSql += tmpObj._printcnt == null ? "" : "@PRINTCNT,";
			strSql += tmpObj._pickBy == null ? "" : "@PICKBY,";
			strSql += tmpObj._pickTime == null ? "" : "@PICKTIME,";
			strSql += tmpObj._checkBy == null ? "" : "@CHECKBY,";
			strSql += tmpObj._checkTime == null ? "" : "@CHECKTIME,";
			strSql += tmpObj._checkBy2 == null ? "" : "@CHECKBY2,";
			strSql += tmpObj._checkByTime2 == null ? "" : "@CHECKBYTIME2,";
			strSql += tmpObj._pickDetailId == null ? "" : "@PICKDETAILID,";
			strSql += tmpObj._operater == null ? "" : "@OPERATER,";
			return strSql.Substring(0,(strSql.Length - 1));
		}
		/// <summary>
		/// Builds the SET clause for a partial update, listing a column only when its working field
		/// differs from the O-prefixed value captured by datarowToModel. A null on one side and a
		/// value on the other counts as a difference, so clearing a loaded field to null still
		/// writes it.
		/// </summary>
		private string getChangedFields(WmsOutPickPort_base tmpObj)
		{
			// The leading space keeps the clause separated from the table name once it is
			// formatted into the UPDATE text.
			string strSql = " set ";
			// Strings compare by value with !=, so re-assigning identical text does not mark ID128
			// as changed.
			if(tmpObj._id128 != tmpObj._Oid128)
			{
				strSql +="ID128  = @ID128,";
			}
			if(tmpObj._pickOrderNo != tmpObj._OpickOrderNo)
			{
				strSql +="PICKORDERNO  = @PICKORDERNO,";
			}
			if(tmpObj._flowNo != tmpObj._OflowNo)
			{
				strSql +="FLOWNO  = @FLOWNO,";
			}
			if(tmpObj._waveOrder != tmpObj._OwaveOrder)
			{
				strSql +="WAVEORDER  = @WAVEORDER,";
			}
			if(tmpObj._jobNo != tmpObj._OjobNo)
			{
				strSql +="JOBNO  = @JOBNO,";
			}
			if(tmpObj._dpsOrder != tmpObj._OdpsOrder)
			{
				strSql +="DPSORDER  = @DPSORDER,";
			}
			// Numeric fields also compare by value, so a recordId changed from 42 to 43 and back
			// to 42 is not written.
			if(tmpObj._recordId != tmpObj._OrecordId)
			{
				strSql +="RECORDID  = @RECORDID,";
			}
			if(tmpObj._recType != tmpObj._OrecType)
			{
				strSql +="RECTYPE  = @RECTYPE,";
			}
			if(tmpObj._count != tmpObj._Ocount)
			{
				strSql +="COUNT  = @COUNT,";
			}
			if(tmpObj._locationId != tmpObj._OlocationId)
			{
				strSql +="LOCATIONID  = @LOCATIONID,";
			}
			if(tmpObj._partion != tmpObj._Opartion)
			{
				strSql +="PARTION  = @PARTION,";
			}
			if(tmpObj._volType != tmpObj._OvolType)
			{
				strSql +="VOLTYPE  = @VOLTYPE,";
			}
			if(tmpObj._tranLocationId != tmpObj._OtranLocationId)
			{
				strSql +="TRANLOCATIONID  = @TRANLOCATIONID,";
			}
			if(tmpObj._tranArea != tmpObj._OtranArea)
			{
				strSql +="TRANAREA  = @TRANAREA,";
			}
			if(tmpObj._state != tmpObj._Ostate)
			{
				strSql +="STATE  = @STATE,";
			}
			if(tmpObj._pickCount != tmpObj._OpickCount)
			{
				strSql +="PICKCOUNT  = @PICKCOUNT,";
			}
			if(tmpObj._description != tmpObj._Odescription)
			{
				strSql +="DESCRIPTION  = @DESCRIPTION,";
			}
			if(tmpObj._takeBy != tmpObj._OtakeBy)
			{
				strSql +="TAKEBY  = @TAKEBY,";
			}
			if(tmpObj._printcnt != tmpObj._Oprintcnt)
			{
				strSql +="PRINTCNT  = @PRINTCNT,";
			}
			if(tmpObj._pickBy != tmpObj._OpickBy)
			{
				strSql +="PICKBY  = @PICKBY,";
			}
			if(tmpObj._pickTime != tmpObj._OpickTime)
			{
				strSql +="PICKTIME  = @PICKTIME,";
			}
			if(tmpObj._checkBy != tmpObj._OcheckBy)
			{
				strSql +="CHECKBY  = @CHECKBY,";
			}
			if(tmpObj._checkTime != tmpObj._OcheckTime)
			{
				strSql +="CHECKTIME  = @CHECKTIME,";
			}
			if(tmpObj._checkBy2 != tmpObj._OcheckBy2)
			{
				strSql +="CHECKBY2  = @CHECKBY2,";
			}
			if(tmpObj._checkByTime2 != tmpObj._OcheckByTime2)
			{
				strSql +="CHECKBYTIME2  = @CHECKBYTIME2,";
			}
			if(tmpObj._pickDetailId != tmpObj._OpickDetailId)
			{
				strSql +="PICKDETAILID  = @PICKDETAILID,";
			}
			if(tmpObj._operater != tmpObj._Ooperater)
			{
				strSql +="OPERATER  = @OPERATER,";
			}
			// LASTMODIFIED is always appended last and without a comma, so every earlier entry's
			// trailing comma is followed by it and no trimming is needed. With no other change,
			// the clause is just " set LASTMODIFIED  = getdate()".
			strSql +="LASTMODIFIED  = getdate()";
			return strSql;
		}
		/// <summary>
		/// Adds parameters in two passes over the same _op_flag. The first pass covers key and
		/// paging values for delete, select and listing; the second covers column values for insert
		/// and updates. Column values go through the base class's VerifyDbnull before binding.
		/// </summary>
		private void fillParameters(SqlCommand oraCmd,WmsOutPickPort_base tmpObj)
		{
			switch(_op_flag)
			{
				case  3			:
				case  4			:
					// Delete and single-row select need only the key.
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
					break;
				case  8			:
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
					break;
				case  5			:
					// @START and @END are bound only when the paged SELECT text was chosen, since
					// this uses the same rownumEnd test as CmdPrepare.
					if(rownumEnd > 0)
					{
						oraCmd.Parameters.AddWithValue("@START",_rownumStart);
						oraCmd.Parameters.AddWithValue("@END",_rownumEnd);
					}
					break;
			}
			switch(_op_flag)
			{
				// Flags 0 and 7 take no column parameters, and 7 also gets none in the first pass.
				case  0			:
				case  7			:
					break;
				// Every column parameter is bound, not just the changed ones, so whatever subset
				// getChangedFields placed in SET finds its parameter; the rest are sent but not
				// referenced by the statement.
				case  2			:
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
					oraCmd.Parameters.AddWithValue("@ID128",VerifyDbnull(tmpObj._id128));
					oraCmd.Parameters.AddWithValue("@PICKORDERNO",VerifyDbnull(tmpObj._pickOrderNo));
					oraCmd.Parameters.AddWithValue("@FLOWNO",VerifyDbnull(tmpObj._flowNo));
					oraCmd.Parameters.AddWithValue("@WAVEORDER",VerifyDbnull(tmpObj._waveOrder));
					oraCmd.Parameters.AddWithValue("@JOBNO",VerifyDbnull(tmpObj._jobNo));
					oraCmd.Parameters.AddWithValue("@DPSORDER",VerifyDbnull(tmpObj._dpsOrder));
					oraCmd.Parameters.AddWithValue("@RECORDID",VerifyDbnull(tmpObj._recordId));
					oraCmd.Parameters.AddWithValue("@RECTYPE",VerifyDbnull(tmpObj._recType));
					oraCmd.Parameters.AddWithValue("@COUNT",VerifyDbnull(tmpObj._count));
					oraCmd.Parameters.AddWithValue("@LOCATIONID",VerifyDbnull(tmpObj._locationId));
					oraCmd.Parameters.AddWithValue("@PARTION",VerifyDbnull(tmpObj._partion));
					oraCmd.Parameters.AddWithValue("@VOLTYPE",VerifyDbnull(tmpObj._volType));
					oraCmd.Parameters.AddWithValue("@TRANLOCATIONID",VerifyDbnull(tmpObj._tranLocationId));
					oraCmd.Parameters.AddWithValue("@TRANAREA",VerifyDbnull(tmpObj._tranArea));
					oraCmd.Parameters.AddWithValue("@STATE",VerifyDbnull(tmpObj._state));
					oraCmd.Parameters.AddWithValue("@PICKCOUNT",VerifyDbnull(tmpObj._pickCount));
					oraCmd.Parameters.AddWithValue("@DESCRIPTION",VerifyDbnull(tmpObj._description));
					oraCmd.Parameters.AddWithValue("@TAKEBY",VerifyDbnull(tmpObj._takeBy));
					oraCmd.Parameters.AddWithValue("@PRINTCNT",VerifyDbnull(tmpObj._printcnt));
					oraCmd.Parameters.AddWithValue("@PICKBY",VerifyDbnull(tmpObj._pickBy));
					oraCmd.Parameters.AddWithValue("@PICKTIME",VerifyDbnull(tmpObj._pickTime));
					oraCmd.Parameters.AddWithValue("@CHECKBY",VerifyDbnull(tmpObj._checkBy));
					oraCmd.Parameters.AddWithValue("@CHECKTIME",VerifyDbnull(tmpObj._checkTime));
					oraCmd.Parameters.AddWithValue("@CHECKBY2",VerifyDbnull(tmpObj._checkBy2));
					oraCmd.Parameters.AddWithValue("@CHECKBYTIME2",VerifyDbnull(tmpObj._checkByTime2));
					oraCmd.Parameters.AddWithValue("@PICKDETAILID",VerifyDbnull(tmpObj._pickDetailId));
					oraCmd.Parameters.AddWithValue("@OPERATER",VerifyDbnull(tmpObj._operater));
					break;
				// The full update references every column, so all of them plus @ID are required
				// here.
				case  10			:
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
					oraCmd.Parameters.AddWithValue("@ID128",VerifyDbnull(tmpObj._id128));
					oraCmd.Parameters.AddWithValue("@PICKORDERNO",VerifyDbnull(tmpObj._pickOrderNo));
					oraCmd.Parameters.AddWithValue("@FLOWNO",VerifyDbnull(tmpObj._flowNo));
					oraCmd.Parameters.AddWithValue("@WAVEORDER",VerifyDbnull(tmpObj._waveOrder));
					oraCmd.Parameters.AddWithValue("@JOBNO",VerifyDbnull(tmpObj._jobNo));
					oraCmd.Parameters.AddWithValue("@DPSORDER",VerifyDbnull(tmpObj._dpsOrder));
					oraCmd.Parameters.AddWithValue("@RECORDID",VerifyDbnull(tmpObj._recordId));
					oraCmd.Parameters.AddWithValue("@RECTYPE",VerifyDbnull(tmpObj._recType));
					oraCmd.Parameters.AddWithValue("@COUNT",VerifyDbnull(tmpObj._count));
					oraCmd.Parameters.AddWithValue("@LOCATIONID",VerifyDbnull(tmpObj._locationId));
					oraCmd.Parameters.AddWithValue("@PARTION",VerifyDbnull(tmpObj._partion));
					oraCmd.Parameters.AddWithValue("@VOLTYPE",VerifyDbnull(tmpObj._volType));
					oraCmd.Parameters.AddWithValue("@TRANLOCATIONID",VerifyDbnull(tmpObj._tranLocationId));
					oraCmd.Parameters.AddWithValue("@TRANAREA",VerifyDbnull(tmpObj._tranArea));
					oraCmd.Parameters.AddWithValue("@STATE",VerifyDbnull(tmpObj._state));
					oraCmd.Parameters.AddWithValue("@PICKCOUNT",VerifyDbnull(tmpObj._pickCount));
					oraCmd.Parameters.AddWithValue("@DESCRIPTION",VerifyDbnull(tmpObj._description));
					oraCmd.Parameters.AddWithValue("@TAKEBY",VerifyDbnull(tmpObj._takeBy));
					oraCmd.Parameters.AddWithValue("@PRINTCNT",VerifyDbnull(tmpObj._printcnt));
					oraCmd.Parameters.AddWithValue("@PICKBY",VerifyDbnull(tmpObj._pickBy));
					oraCmd.Parameters.AddWithValue("@PICKTIME",VerifyDbnull(tmpObj._pickTime));
					oraCmd.Parameters.AddWithValue("@CHECKBY",VerifyDbnull(tmpObj._checkBy));
					oraCmd.Parameters.AddWithValue("@CHECKTIME",VerifyDbnull(tmpObj._checkTime));
					oraCmd.Parameters.AddWithValue("@CHECKBY2",VerifyDbnull(tmpObj._checkBy2));
					oraCmd.Parameters.AddWithValue("@CHECKBYTIME2",VerifyDbnull(tmpObj._checkByTime2));
					oraCmd.Parameters.AddWithValue("@PICKDETAILID",VerifyDbnull(tmpObj._pickDetailId));
					oraCmd.Parameters.AddWithValue("@OPERATER",VerifyDbnull(tmpObj._operater));
					break;
				// Insert binds a parameter only for non-null fields, the same test getFields and
				// getValues use, so the parameter set matches the VALUES list exactly. No @ID is
				// added because the insert has no ID column.
				case  1			:
					if(tmpObj._id128 != null)
						oraCmd.Parameters.AddWithValue("@ID128",VerifyDbnull(tmpObj._id128));
					if(tmpObj._pickOrderNo != null)
						oraCmd.Parameters.AddWithValue("@PICKORDERNO",VerifyDbnull(tmpObj._pickOrderNo));
					if(tmpObj._flowNo != null)
						oraCmd.Parameters.AddWithValue("@FLOWNO",VerifyDbnull(tmpObj._flowNo));
					if(tmpObj._waveOrder != null)
						oraCmd.Parameters.AddWithValue("@WAVEORDER",VerifyDbnull(tmpObj._waveOrder));
					if(tmpObj._jobNo != null)
						oraCmd.Parameters.AddWithValue("@JOBNO",VerifyDbnull(tmpObj._jobNo));
					if(tmpObj._dpsOrder != null)
						oraCmd.Parameters.AddWithValue("@DPSORDER",VerifyDbnull(tmpObj._dpsOrder));
					if(tmpObj._recordId != null)
						oraCmd.Parameters.AddWithValue("@RECORDID",VerifyDbnull(tmpObj._recordId));
					if(tmpObj._recType != null)
						oraCmd.Parameters.AddWithValue("@RECTYPE",VerifyDbnull(tmpObj._recType));
					if(tmpObj._count != null)
						oraCmd.Parameters.AddWithValue("@COUNT",VerifyDbnull(tmpObj._count));
					if(tmpObj._locationId != null)
						oraCmd.Parameters.AddWithValue("@LOCATIONID",VerifyDbnull(tmpObj._locationId));
					if(tmpObj._partion != null)
						oraCmd.Parameters.AddWithValue("@PARTION",VerifyDbnull(tmpObj._partion));
					if(tmpObj._volType != null)
						oraCmd.Parameters.AddWithValue("@VOLTYPE",VerifyDbnull(tmpObj._volType));
					if(tmpObj._tranLocationId != null)
						oraCmd.Parameters.AddWithValue("@TRANLOCATIONID",VerifyDbnull(tmpObj._tranLocationId));
					if(tmpObj._tranArea != null)
						oraCmd.Parameters.AddWithValue("@TRANAREA",VerifyDbnull(tmpObj._tranArea));
					if(tmpObj._state != null)
						oraCmd.Parameters.AddWithValue("@STATE",VerifyDbnull(tmpObj._state));
					if(tmpObj._pickCount != null)
						oraCmd.Parameters.AddWithValue("@PICKCOUNT",VerifyDbnull(tmpObj._pickCount));
					if(tmpObj._description != null)
						oraCmd.Parameters.AddWithValue("@DESCRIPTION",VerifyDbnull(tmpObj._description));
					if(tmpObj._takeBy != null)
						oraCmd.Parameters.AddWithValue("@TAKEBY",VerifyDbnull(tmpObj._takeBy));
					if(tmpObj._printcnt != null)
						oraCmd.Parameters.AddWithValue("@PRINTCNT",VerifyDbnull(tmpObj._printcnt));
					if(tmpObj._pickBy != null)
						oraCmd.Parameters.AddWithValue("@PICKBY",VerifyDbnull(tmpObj._pickBy));
					if(tmpObj._pickTime != null)
						oraCmd.Parameters.AddWithValue("@PICKTIME",VerifyDbnull(tmpObj._pickTime));
					if(tmpObj._checkBy != null)
						oraCmd.Parameters.AddWithValue("@CHECKBY",VerifyDbnull(tmpObj._checkBy));
					if(tmpObj._checkTime != null)
						oraCmd.Parameters.AddWithValue("@CHECKTIME",VerifyDbnull(tmpObj._checkTime));
					if(tmpObj._checkBy2 != null)
						oraCmd.Parameters.AddWithValue("@CHECKBY2",VerifyDbnull(tmpObj._checkBy2));
					if(tmpObj._checkByTime2 != null)
						oraCmd.Parameters.AddWithValue("@CHECKBYTIME2",VerifyDbnull(tmpObj._checkByTime2));
					if(tmpObj._pickDetailId != null)
						oraCmd.Parameters.AddWithValue("@PICKDETAILID",VerifyDbnull(tmpObj._pickDetailId));
					if(tmpObj._operater != null)
						oraCmd.Parameters.AddWithValue("@OPERATER",VerifyDbnull(tmpObj._operater));
					break;
			}
		}
		/// <summary>
		/// Selects the WMS database instance for every command this class builds.
		/// </summary>
		protected override Utils.enumDbInstance instance
		{
			get
			{
				return Utils.enumDbInstance.WMS;
			}
		}
	}
}
