/*
 * Maps rows of the dbo.T_WMSOUTPICKREQUEST table to and from WmsOutPickRequest_base objects.
 * datarowToModel fills each field from a DataRow and, for most fields, also fills a matching
 * O-prefixed copy that records the value as loaded. CmdPrepare chooses the SQL text from _op_flag
 * and then calls fillParameters, which switches on the same flag to bind the placeholders that
 * text names. For an update, getChangedFields compares each field with its O-prefixed copy, so
 * only edited columns are written. For an insert, getFields, getValues and the Add branch of
 * fillParameters skip the same null fields in the same order, so the column list, the value list
 * and the parameters line up.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// Table-specific implementation of BaseModel_Imp. modelObj, _op_flag, _strSql, rownumEnd,
	/// _rownumStart, _rownumEnd and VerifyDbnull are not declared in this class, so they come from
	/// the base. A column is kept in step by hand across datarowToModel, getFields, getValues,
	/// getChangedFields, the UpdateAll SQL text and the three parameter lists in fillParameters, so
	/// adding or renaming one means editing every one of those places together.
	/// </summary>
	[Serializable]
	internal class WmsOutPickRequest_base_Imp : BaseModel_Imp
	{
		/// <summary>
			/// 将DataRow转成Model类对象
			/// </summary>
			protected override void datarowToModel(System.Data.DataRow dr, BaseModel obj)
			{
				// A null row leaves obj untouched. Each column is read only if the row's table has
				// it and its value is not DBNull. A missing column or a DBNull leaves both the
				// field and its O-prefixed copy at whatever they already held, so a query that
				// selects only some columns still maps without error.
				if (dr != null)
				{
					// The cast throws InvalidCastException if obj is not a WmsOutPickRequest_base,
					// and the cast happens only after the null check above.
					WmsOutPickRequest_base tempModel = (WmsOutPickRequest_base)obj;
					
					// ID has no O-prefixed copy. getChangedFields never compares it, and it is
					// bound only as @ID in the WHERE clauses of Update, UpdateAll, Delete and
					// Load.
					if (dr.Table.Columns.Contains("id") && dr["id"]!=DBNull.Value)
					{
						// Every numeric column goes through its ToString text before conversion.
						// The text must parse as a whole number in the current culture, so a
						// stored value that prints as 5.0 throws FormatException instead of
						// truncating.
						tempModel.ID=Convert.ToInt32(dr["id"].ToString());
					}
					if (dr.Table.Columns.Contains("pickOrderNo") && dr["pickOrderNo"]!=DBNull.Value)
					{
						// Writing the same value to _pickOrderNo and _OpickOrderNo marks the field
						// as unchanged. getChangedFields emits a column only when its two copies
						// differ. Every mapped column below follows this pair pattern, apart from
						// dr, createtime and lastmodified at the end.
						tempModel._pickOrderNo=dr["pickOrderNo"].ToString();
						tempModel._OpickOrderNo = dr["pickOrderNo"].ToString();
					}
					if (dr.Table.Columns.Contains("waveOrder") && dr["waveOrder"]!=DBNull.Value)
					{
						// Both copies get the same text, so a freshly loaded object yields no SET
						// entry for WAVEORDER until the field is reassigned to different content.
						tempModel._waveOrder=dr["waveOrder"].ToString();
						tempModel._OwaveOrder = dr["waveOrder"].ToString();
					}
					if (dr.Table.Columns.Contains("transNo") && dr["transNo"]!=DBNull.Value)
					{
						tempModel._transNo=dr["transNo"].ToString();
						tempModel._OtransNo = dr["transNo"].ToString();
					}
					if (dr.Table.Columns.Contains("orderType") && dr["orderType"]!=DBNull.Value)
					{
						// The integer conversion runs twice, once for each copy. Both copies
						// therefore start equal, and a value that fails to parse throws before
						// either copy is assigned.
						tempModel._orderType=Convert.ToInt32(dr["orderType"].ToString());
						tempModel._OorderType = Convert.ToInt32(dr["orderType"].ToString());
					}
					if (dr.Table.Columns.Contains("orderTypeName") && dr["orderTypeName"]!=DBNull.Value)
					{
						tempModel._orderTypeName=dr["orderTypeName"].ToString();
						tempModel._OorderTypeName = dr["orderTypeName"].ToString();
					}
					if (dr.Table.Columns.Contains("outStoreType") && dr["outStoreType"]!=DBNull.Value)
					{
						tempModel._outStoreType=Convert.ToInt32(dr["outStoreType"].ToString());
						tempModel._OoutStoreType = Convert.ToInt32(dr["outStoreType"].ToString());
					}
					if (dr.Table.Columns.Contains("owner") && dr["owner"]!=DBNull.Value)
					{
						tempModel._owner=dr["owner"].ToString();
						tempModel._Oowner = dr["owner"].ToString();
					}
					if (dr.Table.Columns.Contains("customerId") && dr["customerId"]!=DBNull.Value)
					{
						tempModel._customerId=dr["customerId"].ToString();
						tempModel._OcustomerId = dr["customerId"].ToString();
					}
					if (dr.Table.Columns.Contains("customerName") && dr["customerName"]!=DBNull.Value)
					{
						tempModel._customerName=dr["customerName"].ToString();
						tempModel._OcustomerName = dr["customerName"].ToString();
					}
					if (dr.Table.Columns.Contains("custAddress") && dr["custAddress"]!=DBNull.Value)
					{
						tempModel._custAddress=dr["custAddress"].ToString();
						tempModel._OcustAddress = dr["custAddress"].ToString();
					}
					if (dr.Table.Columns.Contains("phone1") && dr["phone1"]!=DBNull.Value)
					{
						tempModel._phone1=dr["phone1"].ToString();
						tempModel._Ophone1 = dr["phone1"].ToString();
					}
					if (dr.Table.Columns.Contains("phone2") && dr["phone2"]!=DBNull.Value)
					{
						tempModel._phone2=dr["phone2"].ToString();
						tempModel._Ophone2 = dr["phone2"].ToString();
					}
					if (dr.Table.Columns.Contains("contactperson") && dr["contactperson"]!=DBNull.Value)
					{
						tempModel._contactperson=dr["contactperson"].ToString();
						tempModel._Ocontactperson = dr["contactperson"].ToString();
					}
					if (dr.Table.Columns.Contains("desk") && dr["desk"]!=DBNull.Value)
					{
						tempModel._desk=Convert.ToInt32(dr["desk"].ToString());
						tempModel._Odesk = Convert.ToInt32(dr["desk"].ToString());
					}
					if (dr.Table.Columns.Contains("boxCnt") && dr["boxCnt"]!=DBNull.Value)
					{
						// Count-like columns such as boxCnt are parsed as whole numbers, while
						// bulkCnt below is parsed as a decimal. The two kinds follow different
						// conversion rules and must not be swapped when columns are added.
						tempModel._boxCnt=Convert.ToInt32(dr["boxCnt"].ToString());
						tempModel._OboxCnt = Convert.ToInt32(dr["boxCnt"].ToString());
					}
					if (dr.Table.Columns.Contains("bulkCnt") && dr["bulkCnt"]!=DBNull.Value)
					{
						// Convert.ToDecimal on the text parses with the current culture's decimal
						// separator. The text comes from the same process's formatting of the row
						// value, so the two sides agree.
						tempModel._bulkCnt=Convert.ToDecimal(dr["bulkCnt"].ToString());
						tempModel._ObulkCnt = Convert.ToDecimal(dr["bulkCnt"].ToString());
					}
					if (dr.Table.Columns.Contains("bulkBox") && dr["bulkBox"]!=DBNull.Value)
					{
						tempModel._bulkBox=Convert.ToInt32(dr["bulkBox"].ToString());
						tempModel._ObulkBox = Convert.ToInt32(dr["bulkBox"].ToString());
					}
					if (dr.Table.Columns.Contains("bulkBag") && dr["bulkBag"]!=DBNull.Value)
					{
						tempModel._bulkBag=Convert.ToInt32(dr["bulkBag"].ToString());
						tempModel._ObulkBag = Convert.ToInt32(dr["bulkBag"].ToString());
					}
					if (dr.Table.Columns.Contains("tranLocationId") && dr["tranLocationId"]!=DBNull.Value)
					{
						tempModel._tranLocationId=dr["tranLocationId"].ToString();
						tempModel._OtranLocationId = dr["tranLocationId"].ToString();
					}
					if (dr.Table.Columns.Contains("volume") && dr["volume"]!=DBNull.Value)
					{
						tempModel._volume=Convert.ToDecimal(dr["volume"].ToString());
						tempModel._Ovolume = Convert.ToDecimal(dr["volume"].ToString());
					}
					if (dr.Table.Columns.Contains("weight") && dr["weight"]!=DBNull.Value)
					{
						tempModel._weight=Convert.ToDecimal(dr["weight"].ToString());
						tempModel._Oweight = Convert.ToDecimal(dr["weight"].ToString());
					}
					if (dr.Table.Columns.Contains("state") && dr["state"]!=DBNull.Value)
					{
						// state, bulkPickState and batchPickState are separate integer pairs. A
						// change to any one of them produces its own SET entry in
						// getChangedFields, independent of the others.
						tempModel._state=Convert.ToInt32(dr["state"].ToString());
						tempModel._Ostate = Convert.ToInt32(dr["state"].ToString());
					}
					if (dr.Table.Columns.Contains("bulkPickState") && dr["bulkPickState"]!=DBNull.Value)
					{
						tempModel._bulkPickState=Convert.ToInt32(dr["bulkPickState"].ToString());
						tempModel._ObulkPickState = Convert.ToInt32(dr["bulkPickState"].ToString());
					}
					if (dr.Table.Columns.Contains("batchPickState") && dr["batchPickState"]!=DBNull.Value)
					{
						tempModel._batchPickState=Convert.ToInt32(dr["batchPickState"].ToString());
						tempModel._ObatchPickState = Convert.ToInt32(dr["batchPickState"].ToString());
					}
					if (dr.Table.Columns.Contains("orderDate") && dr["orderDate"]!=DBNull.Value)
					{
						// Date-like columns are kept as the text that ToString gives for the row
						// value. If the column arrives as a DateTime, that text follows the
						// current culture's format. The same text is bound later as a parameter on
						// insert or update.
						tempModel._orderDate=dr["orderDate"].ToString();
						tempModel._OorderDate = dr["orderDate"].ToString();
					}
					if (dr.Table.Columns.Contains("description") && dr["description"]!=DBNull.Value)
					{
						tempModel._description=dr["description"].ToString();
						tempModel._Odescription = dr["description"].ToString();
					}
					if (dr.Table.Columns.Contains("pickedBy") && dr["pickedBy"]!=DBNull.Value)
					{
						tempModel._pickedBy=Convert.ToInt32(dr["pickedBy"].ToString());
						tempModel._OpickedBy = Convert.ToInt32(dr["pickedBy"].ToString());
					}
					if (dr.Table.Columns.Contains("pickedTime") && dr["pickedTime"]!=DBNull.Value)
					{
						// pickedTime is stored as text, while pickedBy above is parsed as an
						// integer. Each keeps its own O-prefixed copy for change detection.
						tempModel._pickedTime=dr["pickedTime"].ToString();
						tempModel._OpickedTime = dr["pickedTime"].ToString();
					}
					if (dr.Table.Columns.Contains("checkedBy") && dr["checkedBy"]!=DBNull.Value)
					{
						tempModel._checkedBy=Convert.ToInt32(dr["checkedBy"].ToString());
						tempModel._OcheckedBy = Convert.ToInt32(dr["checkedBy"].ToString());
					}
					if (dr.Table.Columns.Contains("checkedTime") && dr["checkedTime"]!=DBNull.Value)
					{
						tempModel._checkedTime=dr["checkedTime"].ToString();
						tempModel._OcheckedTime = dr["checkedTime"].ToString();
					}
					if (dr.Table.Columns.Contains("batchCheckedby") && dr["batchCheckedby"]!=DBNull.Value)
					{
						tempModel._batchCheckedby=Convert.ToInt32(dr["batchCheckedby"].ToString());
						tempModel._ObatchCheckedby = Convert.ToInt32(dr["batchCheckedby"].ToString());
					}
					if (dr.Table.Columns.Contains("batchCheckedTime") && dr["batchCheckedTime"]!=DBNull.Value)
					{
						tempModel._batchCheckedTime=dr["batchCheckedTime"].ToString();
						tempModel._ObatchCheckedTime = dr["batchCheckedTime"].ToString();
					}
					if (dr.Table.Columns.Contains("bulkCheckedby") && dr["bulkCheckedby"]!=DBNull.Value)
					{
						tempModel._bulkCheckedby=Convert.ToInt32(dr["bulkCheckedby"].ToString());
						tempModel._ObulkCheckedby = Convert.ToInt32(dr["bulkCheckedby"].ToString());
					}
					if (dr.Table.Columns.Contains("bulkCheckedTime") && dr["bulkCheckedTime"]!=DBNull.Value)
					{
						tempModel._bulkCheckedTime=dr["bulkCheckedTime"].ToString();
						tempModel._ObulkCheckedTime = dr["bulkCheckedTime"].ToString();
					}
					if (dr.Table.Columns.Contains("waveStart") && dr["waveStart"]!=DBNull.Value)
					{
						tempModel._waveStart=dr["waveStart"].ToString();
						tempModel._OwaveStart = dr["waveStart"].ToString();
					}
					if (dr.Table.Columns.Contains("waveEnd") && dr["waveEnd"]!=DBNull.Value)
					{
						tempModel._waveEnd=dr["waveEnd"].ToString();
						tempModel._OwaveEnd = dr["waveEnd"].ToString();
					}
					if (dr.Table.Columns.Contains("priority") && dr["priority"]!=DBNull.Value)
					{
						tempModel._priority=Convert.ToInt32(dr["priority"].ToString());
						tempModel._Opriority = Convert.ToInt32(dr["priority"].ToString());
					}
					if (dr.Table.Columns.Contains("seedsPickNo") && dr["seedsPickNo"]!=DBNull.Value)
					{
						// seedsPickNo is kept as text, while seedsPort and seedsLabelId below are
						// parsed as integers. Their conversions differ even though they are
						// grouped by name.
						tempModel._seedsPickNo=dr["seedsPickNo"].ToString();
						tempModel._OseedsPickNo = dr["seedsPickNo"].ToString();
					}
					if (dr.Table.Columns.Contains("seedsPort") && dr["seedsPort"]!=DBNull.Value)
					{
						tempModel._seedsPort=Convert.ToInt32(dr["seedsPort"].ToString());
						tempModel._OseedsPort = Convert.ToInt32(dr["seedsPort"].ToString());
					}
					if (dr.Table.Columns.Contains("seedsLabelId") && dr["seedsLabelId"]!=DBNull.Value)
					{
						tempModel._seedsLabelId=Convert.ToInt32(dr["seedsLabelId"].ToString());
						tempModel._OseedsLabelId = Convert.ToInt32(dr["seedsLabelId"].ToString());
					}
					if (dr.Table.Columns.Contains("pickStartOn") && dr["pickStartOn"]!=DBNull.Value)
					{
						tempModel._pickStartOn=Convert.ToInt32(dr["pickStartOn"].ToString());
						tempModel._OpickStartOn = Convert.ToInt32(dr["pickStartOn"].ToString());
					}
					if (dr.Table.Columns.Contains("pickGroup") && dr["pickGroup"]!=DBNull.Value)
					{
						tempModel._pickGroup=Convert.ToInt32(dr["pickGroup"].ToString());
						tempModel._OpickGroup = Convert.ToInt32(dr["pickGroup"].ToString());
					}
					if (dr.Table.Columns.Contains("dueDate") && dr["dueDate"]!=DBNull.Value)
					{
						tempModel._dueDate=dr["dueDate"].ToString();
						tempModel._OdueDate = dr["dueDate"].ToString();
					}
					if (dr.Table.Columns.Contains("invoicedBy") && dr["invoicedBy"]!=DBNull.Value)
					{
						tempModel._invoicedBy=Convert.ToInt32(dr["invoicedBy"].ToString());
						tempModel._OinvoicedBy = Convert.ToInt32(dr["invoicedBy"].ToString());
					}
					if (dr.Table.Columns.Contains("invoiceNo") && dr["invoiceNo"]!=DBNull.Value)
					{
						tempModel._invoiceNo=dr["invoiceNo"].ToString();
						tempModel._OinvoiceNo = dr["invoiceNo"].ToString();
					}
					if (dr.Table.Columns.Contains("invoicePrintCnt") && dr["invoicePrintCnt"]!=DBNull.Value)
					{
						tempModel._invoicePrintCnt=Convert.ToInt32(dr["invoicePrintCnt"].ToString());
						tempModel._OinvoicePrintCnt = Convert.ToInt32(dr["invoicePrintCnt"].ToString());
					}
					if (dr.Table.Columns.Contains("docNo") && dr["docNo"]!=DBNull.Value)
					{
						tempModel._docNo=dr["docNo"].ToString();
						tempModel._OdocNo = dr["docNo"].ToString();
					}
					if (dr.Table.Columns.Contains("salesperson") && dr["salesperson"]!=DBNull.Value)
					{
						tempModel._salesperson=dr["salesperson"].ToString();
						tempModel._Osalesperson = dr["salesperson"].ToString();
					}
					if (dr.Table.Columns.Contains("sumPrice") && dr["sumPrice"]!=DBNull.Value)
					{
						// Money-like values such as sumPrice and fandian use decimal, so no binary
						// floating-point rounding is introduced when the value is read.
						tempModel._sumPrice=Convert.ToDecimal(dr["sumPrice"].ToString());
						tempModel._OsumPrice = Convert.ToDecimal(dr["sumPrice"].ToString());
					}
					if (dr.Table.Columns.Contains("fandian") && dr["fandian"]!=DBNull.Value)
					{
						tempModel._fandian=Convert.ToDecimal(dr["fandian"].ToString());
						tempModel._Ofandian = Convert.ToDecimal(dr["fandian"].ToString());
					}
					if (dr.Table.Columns.Contains("deliveryType") && dr["deliveryType"]!=DBNull.Value)
					{
						tempModel._deliveryType=Convert.ToInt32(dr["deliveryType"].ToString());
						tempModel._OdeliveryType = Convert.ToInt32(dr["deliveryType"].ToString());
					}
					if (dr.Table.Columns.Contains("operater") && dr["operater"]!=DBNull.Value)
					{
						tempModel._operater=Convert.ToInt32(dr["operater"].ToString());
						tempModel._Ooperater = Convert.ToInt32(dr["operater"].ToString());
					}
					
					// dr, createtime and lastmodified get no O-prefixed copy. None of them appears
					// in getFields, getChangedFields or any parameter list, so no statement built
					// here writes them from the object. LASTMODIFIED is set with getdate() by the
					// update statements instead.
					if (dr.Table.Columns.Contains("dr") && dr["dr"]!=DBNull.Value)
					{
						// Convert.ToBoolean on text accepts only True or False, in any letter
						// case, which is what a bool value prints. If the column held an integer
						// such as 1, this line would throw FormatException.
						tempModel._dr=Convert.ToBoolean(dr["dr"].ToString());
					}
					if (dr.Table.Columns.Contains("createtime") && dr["createtime"]!=DBNull.Value)
					{
						tempModel._createtime=dr["createtime"].ToString();
					}
					if (dr.Table.Columns.Contains("lastmodified") && dr["lastmodified"]!=DBNull.Value)
					{
						tempModel._lastmodified=dr["lastmodified"].ToString();
					}
				} 
			}
			
		/// <summary>
			/// 装配SqlCommand参数
			/// </summary>
			protected override void CmdPrepare(SqlCommand oraCmd)
			{
				// modelObj comes from the base class. The cast assumes it holds a
				// WmsOutPickRequest_base, the same type datarowToModel fills.
				WmsOutPickRequest_base tmpObj = (WmsOutPickRequest_base)modelObj;
				// Only the cases listed here set _strSql. Any other _op_flag, such as NoParadigm,
				// leaves _strSql as it was before this call, and that text is still assigned as
				// the command text below.
				switch (_op_flag)
				{
					case enumDbOpType.Add:
					{
						_strSql = @"INSERT INTO dbo.T_WMSOUTPICKREQUEST({0}) VALUES({1} )";
						// getFields and getValues each emit one entry per non-null field, in the
						// same order, and their lists must match. Example: with only _pickOrderNo
						// and _state set, the text becomes INSERT INTO
						// dbo.T_WMSOUTPICKREQUEST(PICKORDERNO,STATE) VALUES(@PICKORDERNO,@STATE ).
						// The column names come from literals in getFields, and the values are
						// bound as parameters. ID is not part of the column list.
						_strSql = string.Format(_strSql,getFields(tmpObj),getValues(tmpObj));
						break;
					}
					case enumDbOpType.Update:
					{
						// The SET clause comes from getChangedFields and names only edited columns
						// plus LASTMODIFIED. fillParameters still binds every column for this
						// case. Parameters that the text never names have no effect on the
						// statement.
						_strSql = @"UPDATE dbo.T_WMSOUTPICKREQUEST {0} WHERE ID = @ID";
						_strSql = string.Format(_strSql, getChangedFields(tmpObj));
						break;
					}
					case enumDbOpType.UpdateAll:
					{
						// Overwrites every mapped column from the object, whatever its O-prefixed
						// copy says. Fields that were never loaded are therefore written with
						// their current values. ID, DR and CREATETIME are not written, and
						// LASTMODIFIED takes the server time from getdate().
						_strSql = @"UPDATE dbo.T_WMSOUTPICKREQUEST SET PICKORDERNO = @PICKORDERNO,WAVEORDER = @WAVEORDER,TRANSNO = @TRANSNO,ORDERTYPE = @ORDERTYPE,ORDERTYPENAME = @ORDERTYPENAME,OUTSTORETYPE = @OUTSTORETYPE,OWNER = @OWNER,CUSTOMERID = @CUSTOMERID,CUSTOMERNAME = @CUSTOMERNAME,CUSTADDRESS = @CUSTADDRESS,PHONE1 = @PHONE1,PHONE2 = @PHONE2,CONTACTPERSON = @CONTACTPERSON,DESK = @DESK,BOXCNT = @BOXCNT,BULKCNT = @BULKCNT,BULKBOX = @BULKBOX,BULKBAG = @BULKBAG,TRANLOCATIONID = @TRANLOCATIONID,VOLUME = @VOLUME,WEIGHT = @WEIGHT,STATE = @STATE,BULKPICKSTATE = @BULKPICKSTATE,BATCHPICKSTATE = @BATCHPICKSTATE,ORDERDATE = @ORDERDATE,DESCRIPTION = @DESCRIPTION,PICKEDBY = @PICKEDBY,PICKEDTIME = @PICKEDTIME,CHECKEDBY = @CHECKEDBY,CHECKEDTIME = @CHECKEDTIME,BATCHCHECKEDBY = @BATCHCHECKEDBY,BATCHCHECKEDTIME = @BATCHCHECKEDTIME,BULKCHECKEDBY = @BULKCHECKEDBY,BULKCHECKEDTIME = @BULKCHECKEDTIME,WAVESTART = @WAVESTART,WAVEEND = @WAVEEND,PRIORITY = @PRIORITY,SEEDSPICKNO = @SEEDSPICKNO,SEEDSPORT = @SEEDSPORT,SEEDSLABELID = @SEEDSLABELID,PICKSTARTON = @PICKSTARTON,PICKGROUP = @PICKGROUP,DUEDATE = @DUEDATE,INVOICEDBY = @INVOICEDBY,INVOICENO = @INVOICENO,INVOICEPRINTCNT = @INVOICEPRINTCNT,DOCNO = @DOCNO,SALESPERSON = @SALESPERSON,SUMPRICE = @SUMPRICE,FANDIAN = @FANDIAN,DELIVERYTYPE = @DELIVERYTYPE,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
						break;
					}
					case enumDbOpType.Delete:
					{
						// Removes the row outright by ID. No column is flagged and DR is not
						// consulted, so a row with any DR value matching the ID is deleted.
						_strSql = @"delete from dbo.T_WMSOUTPICKREQUEST  WHERE ID = @ID";
						break;
					}
					case enumDbOpType.Load:
					{
						// Reads a single row by ID without the DR = 1 filter used by the other
						// reads. A row with any DR value can therefore be loaded.
						_strSql = @"SELECT * FROM dbo.T_WMSOUTPICKREQUEST  WHERE ID = @ID";
						break;
					}
					case enumDbOpType.Query:
					{
						_strSql = @"SELECT * FROM dbo.T_WMSOUTPICKREQUEST  WHERE DR =1 ";
						// Without a positive rownumEnd, every DR = 1 row is returned. With one,
						// rows are numbered from the highest ID down and the inclusive range
						// @START to @END is kept. Example: start 11 and end 20 return the 11th to
						// 20th highest IDs. fillParameters tests rownumEnd the same way, so the
						// placeholders and their parameters always appear together.
						if (rownumEnd > 0)
							_strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSOUTPICKREQUEST WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
						break;
					}
					case enumDbOpType.PageQuery:
					{
						// Two statements run in one batch: all DR = 1 rows, then their count,
						// giving two result sets. No parameters are bound for this case.
						_strSql = "SELECT * FROM dbo.T_WMSOUTPICKREQUEST   WHERE DR =1";
						_strSql += ";SELECT COUNT(*) FROM T_WMSOUTPICKREQUEST  WHERE DR =1";
						break;
					}
					case enumDbOpType.GetMaxId:
					{
						// Returns MAX(ID) over DR = 1 rows, or a single NULL value when no row
						// matches. fillParameters still binds @ID for this case, although this
						// text does not use it.
						_strSql = "SELECT MAX(ID)  FROM dbo.T_WMSOUTPICKREQUEST   WHERE DR =1";
						break;
					}
					case enumDbOpType.GetCount:
					{
						// fillParameters has no GetCount case, so this statement runs with no
						// parameters. It counts only rows whose DR column is 1.
						_strSql = "SELECT COUNT(*) FROM T_WMSOUTPICKREQUEST  WHERE DR =1";
						break;
					}
				}
				// fillParameters switches on the same _op_flag, so each case there must add a
				// parameter for every placeholder written above. If one is missing, SQL Server
				// rejects the statement for an undeclared variable.
				oraCmd.CommandText = _strSql;
				fillParameters(oraCmd,tmpObj);
			}
			
		/// <summary>
			/// 获取字段列表
			/// </summary>
			private string getFields(WmsOutPickRequest_base tmpObj)
			{
				// Builds the INSERT column list by appending NAME plus a comma for each non-null
				// field. The order must stay identical to getValues, or values would land in the
				// wrong columns.
				string _strField = "";
				
					_strField += tmpObj._pickOrderNo == null ? "" : "PICKORDERNO,";
					_strField += tmpObj._waveOrder == null ? "" : "WAVEORDER,";
					_strField += tmpObj._transNo == null ? "" : "TRANSNO,";
					_strField += tmpObj._orderType == null ? "" : "ORDERTYPE,";
					_strField += tmpObj._orderTypeName == null ? "" : "ORDERTYPENAME,";
					_strField += tmpObj._outStoreType == null ? "" : "OUTSTORETYPE,";
					_strField += tmpObj._owner == null ? "" : "OWNER,";
					_strField += tmpObj._customerId == null ? "" : "CUSTOMERID,";
					_strField += tmpObj._customerName == null ? "" : "CUSTOMERNAME,";
					_strField += tmpObj._custAddress == null ? "" : "CUSTADDRESS,";
					_strField += tmpObj._phone1 == null ? "" : "PHONE1,";
					_strField += tmpObj._phone2 == null ? "" : "PHONE2,";
					_strField += tmpObj._contactperson == null ? "" : "CONTACTPERSON,";
					_strField += tmpObj._desk == null ? "" : "DESK,";
					_strField += tmpObj._boxCnt == null ? "" : "BOXCNT,";
					_strField += tmpObj._bulkCnt == null ? "" : "BULKCNT,";
					_strField += tmpObj._bulkBox == null ? "" : "BULKBOX,";
					_strField += tmpObj._bulkBag == null ? "" : "BULKBAG,";
					_strField += tmpObj._tranLocationId == null ? "" : "TRANLOCATIONID,";
					_strField += tmpObj._volume == null ? "" : "VOLUME,";
					_strField += tmpObj._weight == null ? "" : "WEIGHT,";
					_strField += tmpObj._state == null ? "" : "STATE,";
					_strField += tmpObj._bulkPickState == null ? "" : "BULKPICKSTATE,";
					_strField += tmpObj._batchPickState == null ? "" : "BATCHPICKSTATE,";
					_strField += tmpObj._orderDate == null ? "" : "ORDERDATE,";
					_strField += tmpObj._description == null ? "" : "DESCRIPTION,";
					_strField += tmpObj._pickedBy == null ? "" : "PICKEDBY,";
					_strField += tmpObj._pickedTime == null ? "" : "PICKEDTIME,";
					_strField += tmpObj._checkedBy == null ? "" : "CHECKEDBY,";
					_strField += tmpObj._checkedTime == null ? "" : "CHECKEDTIME,";
					_strField += tmpObj._batchCheckedby == null ? "" : "BATCHCHECKEDBY,";
					_strField += tmpObj._batchCheckedTime == null ? "" : "BATCHCHECKEDTIME,";
					_strField += tmpObj._bulkCheckedby == null ? "" : "BULKCHECKEDBY,";
					_strField += tmpObj._bulkCheckedTime == null ? "" : "BULKCHECKEDTIME,";
					_strField += tmpObj._waveStart == null ? "" : "WAVESTART,";
					_strField += tmpObj._waveEnd == null ? "" : "WAVEEND,";
					_strField += tmpObj._priority == null ? "" : "PRIORITY,";
					_strField += tmpObj._seedsPickNo == null ? "" : "SEEDSPICKNO,";
					_strField += tmpObj._seedsPort == null ? "" : "SEEDSPORT,";
					_strField += tmpObj._seedsLabelId == null ? "" : "SEEDSLABELID,";
					_strField += tmpObj._pickStartOn == null ? "" : "PICKSTARTON,";
					_strField += tmpObj._pickGroup == null ? "" : "PICKGROUP,";
					_strField += tmpObj._dueDate == null ? "" : "DUEDATE,";
					_strField += tmpObj._invoicedBy == null ? "" : "INVOICEDBY,";
					_strField += tmpObj._invoiceNo == null ? "" : "INVOICENO,";
					_strField += tmpObj._invoicePrintCnt == null ? "" : "INVOICEPRINTCNT,";
					_strField += tmpObj._docNo == null ? "" : "DOCNO,";
					_strField += tmpObj._salesperson == null ? "" : "SALESPERSON,";
					_strField += tmpObj._sumPrice == null ? "" : "SUMPRICE,";
					_strField += tmpObj._fandian == null ? "" : "FANDIAN,";
					_strField += tmpObj._deliveryType == null ? "" : "DELIVERYTYPE,";
					_strField += tmpObj._operater == null ? "" : "OPERATER,";
					
				
			
				// Drops the trailing comma. If every field is null the string is empty, and
				// Substring(0, -1) throws ArgumentOutOfRangeException, so an insert needs at least
				// one of these fields set.
				return _strField.Substring(0, _strField.Length - 1);
			}
			
		/// <summary>
			/// 获取字段对应值列表
			/// </summary>
			private string getValues(WmsOutPickRequest_base tmpObj)
			{
				// Mirrors getFields with @-prefixed placeholder names. The Add branch of
				// fillParameters binds exactly these names under the same null tests.
				string _strField = "";
				
					_strField += tmpObj._pickOrderNo == null ? "" : "@PICKORDERNO,";
					_strField += tmpObj._waveOrder == null ? "" : "@WAVEORDER,";
					_strField += tmpObj._transNo == null ? "" : "@TRANSNO,";
					_strField += tmpObj._orderType == null ? "" : "@ORDERTYPE,";
					_strField += tmpObj._orderTypeName == null ? "" : "@ORDERTYPENAME,";
					_strField += tmpObj._outStoreType == null ? "" : "@OUTSTORETYPE,";
					_strField += tmpObj._owner == null ? "" : "@OWNER,";
					_strField += tmpObj._customerId == null ? "" : "@CUSTOMERID,";
					_strField += tmpObj._customerName == null ? "" : "@CUSTOMERNAME,";
					_strField += tmpObj._custAddress == null ? "" : "@CUSTADDRESS,";
					_strField += tmpObj._phone1 == null ? "" : "@PHONE1,";
					_strField += tmpObj._phone2 == null ? "" : "@PHONE2,";
					_strField += tmpObj._contactperson == null ? "" : "@CONTACTPERSON,";
					_strField += tmpObj._desk == null ? "" : "@DESK,";
					_strField += tmpObj._boxCnt == null ? "" : "@BOXCNT,";
					_strField += tmpObj._bulkCnt == null ? "" : "@BULKCNT,";
					_strField += tmpObj._bulkBox == null ? "" : "@BULKBOX,";
					_strField += tmpObj._bulkBag == null ? "" : "@BULKBAG,";
					_strField += tmpObj._tranLocationId == null ? "" : "@TRANLOCATIONID,";
					_strField += tmpObj._volume == null ? "" : "@VOLUME,";
					_strField += tmpObj._weight == null ? "" : "@WEIGHT,";
					_strField += tmpObj._state == null ? "" : "@STATE,";
					_strField += tmpObj._bulkPickState == null ? "" : "@BULKPICKSTATE,";
					_strField += tmpObj._batchPickState == null ? "" : "@BATCHPICKSTATE,";
					_strField += tmpObj._orderDate == null ? "" : "@ORDERDATE,";
					_strField += tmpObj._description == null ? "" : "@DESCRIPTION,";
					_strField += tmpObj._pickedBy == null ? "" : "@PICKEDBY,";
					_strField += tmpObj._pickedTime == null ? "" : "@PICKEDTIME,";
					_strField += tmpObj._checkedBy == null ? "" : "@CHECKEDBY,";
					_strField += tmpObj._checkedTime == null ? "" : "@CHECKEDTIME,";
					_strField += tmpObj._batchCheckedby == null ? "" : "@BATCHCHECKEDBY,";
					_strField += tmpObj._batchCheckedTime == null ? "" : "@BATCHCHECKEDTIME,";
					_strField += tmpObj._bulkCheckedby == null ? "" : "@BULKCHECKEDBY,";
					_strField += tmpObj._bulkCheckedTime == null ? "" : "@BULKCHECKEDTIME,";
					_strField += tmpObj._waveStart == null ? "" : "@WAVESTART,";
					_strField += tmpObj._waveEnd == null ? "" : "@WAVEEND,";
					_strField += tmpObj._priority == null ? "" : "@PRIORITY,";
					_strField += tmpObj._seedsPickNo == null ? "" : "@SEEDSPICKNO,";
					_strField += tmpObj._seedsPort == null ? "" : "@SEEDSPORT,";
					_strField += tmpObj._seedsLabelId == null ? "" : "@SEEDSLABELID,";
					_strField += tmpObj._pickStartOn == null ? "" : "@PICKSTARTON,";
					_strField += tmpObj._pickGroup == null ? "" : "@PICKGROUP,";
					_strField += tmpObj._dueDate == null ? "" : "@DUEDATE,";
					_strField += tmpObj._invoicedBy == null ? "" : "@INVOICEDBY,";
					_strField += tmpObj._invoiceNo == null ? "" : "@INVOICENO,";
					_strField += tmpObj._invoicePrintCnt == null ? "" : "@INVOICEPRINTCNT,";
					_strField += tmpObj._docNo == null ? "" : "@DOCNO,";
					_strField += tmpObj._salesperson == null ? "" : "@SALESPERSON,";
					_strField += tmpObj._sumPrice == null ? "" : "@SUMPRICE,";
					_strField += tmpObj._fandian == null ? "" : "@FANDIAN,";
					_strField += tmpObj._deliveryType == null ? "" : "@DELIVERYTYPE,";
					_strField += tmpObj._operater == null ? "" : "@OPERATER,";
					
				
			
				// Drops the trailing comma in the same way as getFields. The same empty-list
				// exception applies when every field is null.
				return _strField.Substring(0, _strField.Length - 1);
			}
			
		/// <summary>
			/// 获取更新的字段和值
			/// </summary>
			private string getChangedFields(WmsOutPickRequest_base tmpObj)
			{
				// Starts the SET clause. Each field whose current value differs from its
				// O-prefixed copy adds NAME = @NAME and a comma. Fields whose column was absent or
				// DBNull at load keep both copies untouched, so setting them afterwards counts as
				// a change.
				string _strField = " set ";
				// != on strings compares content, not references. Assigning a new string with the
				// same text is therefore not a change, and a field going from text to null is one.
				if(tmpObj._pickOrderNo != tmpObj._OpickOrderNo)
				{
					_strField += "PICKORDERNO  = @PICKORDERNO,";
				}
				if(tmpObj._waveOrder != tmpObj._OwaveOrder)
				{
					_strField += "WAVEORDER  = @WAVEORDER,";
				}
				if(tmpObj._transNo != tmpObj._OtransNo)
				{
					_strField += "TRANSNO  = @TRANSNO,";
				}
				if(tmpObj._orderType != tmpObj._OorderType)
				{
					_strField += "ORDERTYPE  = @ORDERTYPE,";
				}
				if(tmpObj._orderTypeName != tmpObj._OorderTypeName)
				{
					_strField += "ORDERTYPENAME  = @ORDERTYPENAME,";
				}
				if(tmpObj._outStoreType != tmpObj._OoutStoreType)
				{
					_strField += "OUTSTORETYPE  = @OUTSTORETYPE,";
				}
				if(tmpObj._owner != tmpObj._Oowner)
				{
					_strField += "OWNER  = @OWNER,";
				}
				if(tmpObj._customerId != tmpObj._OcustomerId)
				{
					_strField += "CUSTOMERID  = @CUSTOMERID,";
				}
				if(tmpObj._customerName != tmpObj._OcustomerName)
				{
					_strField += "CUSTOMERNAME  = @CUSTOMERNAME,";
				}
				if(tmpObj._custAddress != tmpObj._OcustAddress)
				{
					_strField += "CUSTADDRESS  = @CUSTADDRESS,";
				}
				if(tmpObj._phone1 != tmpObj._Ophone1)
				{
					_strField += "PHONE1  = @PHONE1,";
				}
				if(tmpObj._phone2 != tmpObj._Ophone2)
				{
					_strField += "PHONE2  = @PHONE2,";
				}
				if(tmpObj._contactperson != tmpObj._Ocontactperson)
				{
					_strField += "CONTACTPERSON  = @CONTACTPERSON,";
				}
				// Integer pairs are compared by value. Reassigning the loaded number leaves the
				// column out, while any different number, or a move between a value and null, puts
				// it in.
				if(tmpObj._desk != tmpObj._Odesk)
				{
					_strField += "DESK  = @DESK,";
				}
				if(tmpObj._boxCnt != tmpObj._OboxCnt)
				{
					_strField += "BOXCNT  = @BOXCNT,";
				}
				if(tmpObj._bulkCnt != tmpObj._ObulkCnt)
				{
					_strField += "BULKCNT  = @BULKCNT,";
				}
				if(tmpObj._bulkBox != tmpObj._ObulkBox)
				{
					_strField += "BULKBOX  = @BULKBOX,";
				}
				if(tmpObj._bulkBag != tmpObj._ObulkBag)
				{
					_strField += "BULKBAG  = @BULKBAG,";
				}
				if(tmpObj._tranLocationId != tmpObj._OtranLocationId)
				{
					_strField += "TRANLOCATIONID  = @TRANLOCATIONID,";
				}
				if(tmpObj._volume != tmpObj._Ovolume)
				{
					_strField += "VOLUME  = @VOLUME,";
				}
				if(tmpObj._weight != tmpObj._Oweight)
				{
					_strField += "WEIGHT  = @WEIGHT,";
				}
				if(tmpObj._state != tmpObj._Ostate)
				{
					_strField += "STATE  = @STATE,";
				}
				if(tmpObj._bulkPickState != tmpObj._ObulkPickState)
				{
					_strField += "BULKPICKSTATE  = @BULKPICKSTATE,";
				}
				if(tmpObj._batchPickState != tmpObj._ObatchPickState)
				{
					_strField += "BATCHPICKSTATE  = @BATCHPICKSTATE,";
				}
				if(tmpObj._orderDate != tmpObj._OorderDate)
				{
					_strField += "ORDERDATE  = @ORDERDATE,";
				}
				if(tmpObj._description != tmpObj._Odescription)
				{
					_strField += "DESCRIPTION  = @DESCRIPTION,";
				}
				if(tmpObj._pickedBy != tmpObj._OpickedBy)
				{
					_strField += "PICKEDBY  = @PICKEDBY,";
				}
				if(tmpObj._pickedTime != tmpObj._OpickedTime)
				{
					_strField += "PICKEDTIME  = @PICKEDTIME,";
				}
				if(tmpObj._checkedBy != tmpObj._OcheckedBy)
				{
					_strField += "CHECKEDBY  = @CHECKEDBY,";
				}
				if(tmpObj._checkedTime != tmpObj._OcheckedTime)
				{
					_strField += "CHECKEDTIME  = @CHECKEDTIME,";
				}
				if(tmpObj._batchCheckedby != tmpObj._ObatchCheckedby)
				{
					_strField += "BATCHCHECKEDBY  = @BATCHCHECKEDBY,";
				}
				if(tmpObj._batchCheckedTime != tmpObj._ObatchCheckedTime)
				{
					_strField += "BATCHCHECKEDTIME  = @BATCHCHECKEDTIME,";
				}
				if(tmpObj._bulkCheckedby != tmpObj._ObulkCheckedby)
				{
					_strField += "BULKCHECKEDBY  = @BULKCHECKEDBY,";
				}
				if(tmpObj._bulkCheckedTime != tmpObj._ObulkCheckedTime)
				{
					_strField += "BULKCHECKEDTIME  = @BULKCHECKEDTIME,";
				}
				if(tmpObj._waveStart != tmpObj._OwaveStart)
				{
					_strField += "WAVESTART  = @WAVESTART,";
				}
				if(tmpObj._waveEnd != tmpObj._OwaveEnd)
				{
					_strField += "WAVEEND  = @WAVEEND,";
				}
				if(tmpObj._priority != tmpObj._Opriority)
				{
					_strField += "PRIORITY  = @PRIORITY,";
				}
				if(tmpObj._seedsPickNo != tmpObj._OseedsPickNo)
				{
					_strField += "SEEDSPICKNO  = @SEEDSPICKNO,";
				}
				if(tmpObj._seedsPort != tmpObj._OseedsPort)
				{
					_strField += "SEEDSPORT  = @SEEDSPORT,";
				}
				if(tmpObj._seedsLabelId != tmpObj._OseedsLabelId)
				{
					_strField += "SEEDSLABELID  = @SEEDSLABELID,";
				}
				if(tmpObj._pickStartOn != tmpObj._OpickStartOn)
				{
					_strField += "PICKSTARTON  = @PICKSTARTON,";
				}
				if(tmpObj._pickGroup != tmpObj._OpickGroup)
				{
					_strField += "PICKGROUP  = @PICKGROUP,";
				}
				if(tmpObj._dueDate != tmpObj._OdueDate)
				{
					_strField += "DUEDATE  = @DUEDATE,";
				}
				if(tmpObj._invoicedBy != tmpObj._OinvoicedBy)
				{
					_strField += "INVOICEDBY  = @INVOICEDBY,";
				}
				if(tmpObj._invoiceNo != tmpObj._OinvoiceNo)
				{
					_strField += "INVOICENO  = @INVOICENO,";
				}
				if(tmpObj._invoicePrintCnt != tmpObj._OinvoicePrintCnt)
				{
					_strField += "INVOICEPRINTCNT  = @INVOICEPRINTCNT,";
				}
				if(tmpObj._docNo != tmpObj._OdocNo)
				{
					_strField += "DOCNO  = @DOCNO,";
				}
				if(tmpObj._salesperson != tmpObj._Osalesperson)
				{
					_strField += "SALESPERSON  = @SALESPERSON,";
				}
				// Decimal equality ignores scale. A value loaded as 1.50 and later assigned as 1.5
				// counts as unchanged, and SUMPRICE is left out of the SET clause.
				if(tmpObj._sumPrice != tmpObj._OsumPrice)
				{
					_strField += "SUMPRICE  = @SUMPRICE,";
				}
				if(tmpObj._fandian != tmpObj._Ofandian)
				{
					_strField += "FANDIAN  = @FANDIAN,";
				}
				if(tmpObj._deliveryType != tmpObj._OdeliveryType)
				{
					_strField += "DELIVERYTYPE  = @DELIVERYTYPE,";
				}
				if(tmpObj._operater != tmpObj._Ooperater)
				{
					_strField += "OPERATER  = @OPERATER,";
				}
				// Always appended last, so the clause is never empty and the last field's trailing
				// comma is absorbed. Example: if only _state moved from 1 to 2, the result is set
				// STATE  = @STATE,LASTMODIFIED  = getdate(), giving UPDATE dbo.T_WMSOUTPICKREQUEST
				// set STATE  = @STATE,LASTMODIFIED  = getdate() WHERE ID = @ID. With no edits at
				// all, only LASTMODIFIED is updated.
				_strField += "LASTMODIFIED  = getdate()";
				return _strField ;
			}
			
		/// <summary>
			/// 装配SqlParameters
			/// </summary>
			
			private void fillParameters(SqlCommand oraCmd, WmsOutPickRequest_base tmpObj)
			{
				// Binds the parameters named by the text CmdPrepare chose for the same _op_flag.
				// AddWithValue infers each parameter's SQL type from the .NET value it receives.
				switch (_op_flag){
					case enumDbOpType.Delete:
						{
							// Delete and Load need only @ID, which comes straight from the object
							// without VerifyDbnull.
							oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID );
							break;
						}
					case enumDbOpType.Load:
						{
							oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID );
							break;
						}
					case enumDbOpType.GetMaxId:
						{
							// The GetMaxId text has no @ID placeholder, so this parameter goes
							// unused by the statement.
							oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID );
							break;
						}
					case enumDbOpType.Query:
						{
							// Tests rownumEnd exactly as the Query case in CmdPrepare does. @START
							// and @END are therefore added only when the ranked statement was
							// chosen.
							if(rownumEnd>0)
							{
								oraCmd.Parameters.AddWithValue("@START", _rownumStart );
								oraCmd.Parameters.AddWithValue("@END", _rownumEnd );
							}
							break;
						}
					// NoParadigm and PageQuery bind nothing. GetCount has no case, so it falls out
					// of the switch with no parameters as well.
					case enumDbOpType.NoParadigm:
						break;
					case enumDbOpType.PageQuery:
						break;
					case enumDbOpType.Update:
						{
							// Binds every column, not only the changed ones, because
							// getChangedFields may name any of them. Parameters that the SET
							// clause does not name are ignored by the statement.
							oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID );
							// Every value passes through the base class's VerifyDbnull before
							// binding. The same wrapper is applied in each of the three lists.
							oraCmd.Parameters.AddWithValue("@PICKORDERNO" , VerifyDbnull(tmpObj._pickOrderNo));
							oraCmd.Parameters.AddWithValue("@WAVEORDER" , VerifyDbnull(tmpObj._waveOrder));
							oraCmd.Parameters.AddWithValue("@TRANSNO" , VerifyDbnull(tmpObj._transNo));
							oraCmd.Parameters.AddWithValue("@ORDERTYPE" , VerifyDbnull(tmpObj._orderType));
							oraCmd.Parameters.AddWithValue("@ORDERTYPENAME" , VerifyDbnull(tmpObj._orderTypeName));
							oraCmd.Parameters.AddWithValue("@OUTSTORETYPE" , VerifyDbnull(tmpObj._outStoreType));
							oraCmd.Parameters.AddWithValue("@OWNER" , VerifyDbnull(tmpObj._owner));
							oraCmd.Parameters.AddWithValue("@CUSTOMERID" , VerifyDbnull(tmpObj._customerId));
							oraCmd.Parameters.AddWithValue("@CUSTOMERNAME" , VerifyDbnull(tmpObj._customerName));
							oraCmd.Parameters.AddWithValue("@CUSTADDRESS" , VerifyDbnull(tmpObj._custAddress));
							oraCmd.Parameters.AddWithValue("@PHONE1" , VerifyDbnull(tmpObj._phone1));
							oraCmd.Parameters.AddWithValue("@PHONE2" , VerifyDbnull(tmpObj._phone2));
							oraCmd.Parameters.AddWithValue("@CONTACTPERSON" , VerifyDbnull(tmpObj._contactperson));
							oraCmd.Parameters.AddWithValue("@DESK" , VerifyDbnull(tmpObj._desk));
							oraCmd.Parameters.AddWithValue("@BOXCNT" , VerifyDbnull(tmpObj._boxCnt));
							oraCmd.Parameters.AddWithValue("@BULKCNT" , VerifyDbnull(tmpObj._bulkCnt));
							oraCmd.Parameters.AddWithValue("@BULKBOX" , VerifyDbnull(tmpObj._bulkBox));
							oraCmd.Parameters.AddWithValue("@BULKBAG" , VerifyDbnull(tmpObj._bulkBag));
							oraCmd.Parameters.AddWithValue("@TRANLOCATIONID" , VerifyDbnull(tmpObj._tranLocationId));
							oraCmd.Parameters.AddWithValue("@VOLUME" , VerifyDbnull(tmpObj._volume));
							oraCmd.Parameters.AddWithValue("@WEIGHT" , VerifyDbnull(tmpObj._weight));
							oraCmd.Parameters.AddWithValue("@STATE" , VerifyDbnull(tmpObj._state));
							oraCmd.Parameters.AddWithValue("@BULKPICKSTATE" , VerifyDbnull(tmpObj._bulkPickState));
							oraCmd.Parameters.AddWithValue("@BATCHPICKSTATE" , VerifyDbnull(tmpObj._batchPickState));
							oraCmd.Parameters.AddWithValue("@ORDERDATE" , VerifyDbnull(tmpObj._orderDate));
							oraCmd.Parameters.AddWithValue("@DESCRIPTION" , VerifyDbnull(tmpObj._description));
							oraCmd.Parameters.AddWithValue("@PICKEDBY" , VerifyDbnull(tmpObj._pickedBy));
							oraCmd.Parameters.AddWithValue("@PICKEDTIME" , VerifyDbnull(tmpObj._pickedTime));
							oraCmd.Parameters.AddWithValue("@CHECKEDBY" , VerifyDbnull(tmpObj._checkedBy));
							oraCmd.Parameters.AddWithValue("@CHECKEDTIME" , VerifyDbnull(tmpObj._checkedTime));
							oraCmd.Parameters.AddWithValue("@BATCHCHECKEDBY" , VerifyDbnull(tmpObj._batchCheckedby));
							oraCmd.Parameters.AddWithValue("@BATCHCHECKEDTIME" , VerifyDbnull(tmpObj._batchCheckedTime));
							oraCmd.Parameters.AddWithValue("@BULKCHECKEDBY" , VerifyDbnull(tmpObj._bulkCheckedby));
							oraCmd.Parameters.AddWithValue("@BULKCHECKEDTIME" , VerifyDbnull(tmpObj._bulkCheckedTime));
							oraCmd.Parameters.AddWithValue("@WAVESTART" , VerifyDbnull(tmpObj._waveStart));
							oraCmd.Parameters.AddWithValue("@WAVEEND" , VerifyDbnull(tmpObj._waveEnd));
							oraCmd.Parameters.AddWithValue("@PRIORITY" , VerifyDbnull(tmpObj._priority));
							oraCmd.Parameters.AddWithValue("@SEEDSPICKNO" , VerifyDbnull(tmpObj._seedsPickNo));
							oraCmd.Parameters.AddWithValue("@SEEDSPORT" , VerifyDbnull(tmpObj._seedsPort));
							oraCmd.Parameters.AddWithValue("@SEEDSLABELID" , VerifyDbnull(tmpObj._seedsLabelId));
							oraCmd.Parameters.AddWithValue("@PICKSTARTON" , VerifyDbnull(tmpObj._pickStartOn));
							oraCmd.Parameters.AddWithValue("@PICKGROUP" , VerifyDbnull(tmpObj._pickGroup));
							oraCmd.Parameters.AddWithValue("@DUEDATE" , VerifyDbnull(tmpObj._dueDate));
							oraCmd.Parameters.AddWithValue("@INVOICEDBY" , VerifyDbnull(tmpObj._invoicedBy));
							oraCmd.Parameters.AddWithValue("@INVOICENO" , VerifyDbnull(tmpObj._invoiceNo));
							oraCmd.Parameters.AddWithValue("@INVOICEPRINTCNT" , VerifyDbnull(tmpObj._invoicePrintCnt));
							oraCmd.Parameters.AddWithValue("@DOCNO" , VerifyDbnull(tmpObj._docNo));
							oraCmd.Parameters.AddWithValue("@SALESPERSON" , VerifyDbnull(tmpObj._salesperson));
							oraCmd.Parameters.AddWithValue("@SUMPRICE" , VerifyDbnull(tmpObj._sumPrice));
							oraCmd.Parameters.AddWithValue("@FANDIAN" , VerifyDbnull(tmpObj._fandian));
							oraCmd.Parameters.AddWithValue("@DELIVERYTYPE" , VerifyDbnull(tmpObj._deliveryType));
							oraCmd.Parameters.AddWithValue("@OPERATER" , VerifyDbnull(tmpObj._operater));
						break;
						}
					case enumDbOpType.UpdateAll:
						{
							// The same full list as Update, matching the fixed SET clause of the
							// UpdateAll text, which names each of these placeholders.
							oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID );
							oraCmd.Parameters.AddWithValue("@PICKORDERNO" , VerifyDbnull(tmpObj._pickOrderNo));
							oraCmd.Parameters.AddWithValue("@WAVEORDER" , VerifyDbnull(tmpObj._waveOrder));
							oraCmd.Parameters.AddWithValue("@TRANSNO" , VerifyDbnull(tmpObj._transNo));
							oraCmd.Parameters.AddWithValue("@ORDERTYPE" , VerifyDbnull(tmpObj._orderType));
							oraCmd.Parameters.AddWithValue("@ORDERTYPENAME" , VerifyDbnull(tmpObj._orderTypeName));
							oraCmd.Parameters.AddWithValue("@OUTSTORETYPE" , VerifyDbnull(tmpObj._outStoreType));
							oraCmd.Parameters.AddWithValue("@OWNER" , VerifyDbnull(tmpObj._owner));
							oraCmd.Parameters.AddWithValue("@CUSTOMERID" , VerifyDbnull(tmpObj._customerId));
							oraCmd.Parameters.AddWithValue("@CUSTOMERNAME" , VerifyDbnull(tmpObj._customerName));
							oraCmd.Parameters.AddWithValue("@CUSTADDRESS" , VerifyDbnull(tmpObj._custAddress));
							oraCmd.Parameters.AddWithValue("@PHONE1" , VerifyDbnull(tmpObj._phone1));
							oraCmd.Parameters.AddWithValue("@PHONE2" , VerifyDbnull(tmpObj._phone2));
							oraCmd.Parameters.AddWithValue("@CONTACTPERSON" , VerifyDbnull(tmpObj._contactperson));
							oraCmd.Parameters.AddWithValue("@DESK" , VerifyDbnull(tmpObj._desk));
							oraCmd.Parameters.AddWithValue("@BOXCNT" , VerifyDbnull(tmpObj._boxCnt));
							oraCmd.Parameters.AddWithValue("@BULKCNT" , VerifyDbnull(tmpObj._bulkCnt));
							oraCmd.Parameters.AddWithValue("@BULKBOX" , VerifyDbnull(tmpObj._bulkBox));
							oraCmd.Parameters.AddWithValue("@BULKBAG" , VerifyDbnull(tmpObj._bulkBag));
							oraCmd.Parameters.AddWithValue("@TRANLOCATIONID" , VerifyDbnull(tmpObj._tranLocationId));
							oraCmd.Parameters.AddWithValue("@VOLUME" , VerifyDbnull(tmpObj._volume));
							oraCmd.Parameters.AddWithValue("@WEIGHT" , VerifyDbnull(tmpObj._weight));
							oraCmd.Parameters.AddWithValue("@STATE" , VerifyDbnull(tmpObj._state));
							oraCmd.Parameters.AddWithValue("@BULKPICKSTATE" , VerifyDbnull(tmpObj._bulkPickState));
							oraCmd.Parameters.AddWithValue("@BATCHPICKSTATE" , VerifyDbnull(tmpObj._batchPickState));
							oraCmd.Parameters.AddWithValue("@ORDERDATE" , VerifyDbnull(tmpObj._orderDate));
							oraCmd.Parameters.AddWithValue("@DESCRIPTION" , VerifyDbnull(tmpObj._description));
							oraCmd.Parameters.AddWithValue("@PICKEDBY" , VerifyDbnull(tmpObj._pickedBy));
							oraCmd.Parameters.AddWithValue("@PICKEDTIME" , VerifyDbnull(tmpObj._pickedTime));
							oraCmd.Parameters.AddWithValue("@CHECKEDBY" , VerifyDbnull(tmpObj._checkedBy));
							oraCmd.Parameters.AddWithValue("@CHECKEDTIME" , VerifyDbnull(tmpObj._checkedTime));
							oraCmd.Parameters.AddWithValue("@BATCHCHECKEDBY" , VerifyDbnull(tmpObj._batchCheckedby));
							oraCmd.Parameters.AddWithValue("@BATCHCHECKEDTIME" , VerifyDbnull(tmpObj._batchCheckedTime));
							oraCmd.Parameters.AddWithValue("@BULKCHECKEDBY" , VerifyDbnull(tmpObj._bulkCheckedby));
							oraCmd.Parameters.AddWithValue("@BULKCHECKEDTIME" , VerifyDbnull(tmpObj._bulkCheckedTime));
							oraCmd.Parameters.AddWithValue("@WAVESTART" , VerifyDbnull(tmpObj._waveStart));
							oraCmd.Parameters.AddWithValue("@WAVEEND" , VerifyDbnull(tmpObj._waveEnd));
							oraCmd.Parameters.AddWithValue("@PRIORITY" , VerifyDbnull(tmpObj._priority));
							oraCmd.Parameters.AddWithValue("@SEEDSPICKNO" , VerifyDbnull(tmpObj._seedsPickNo));
							oraCmd.Parameters.AddWithValue("@SEEDSPORT" , VerifyDbnull(tmpObj._seedsPort));
							oraCmd.Parameters.AddWithValue("@SEEDSLABELID" , VerifyDbnull(tmpObj._seedsLabelId));
							oraCmd.Parameters.AddWithValue("@PICKSTARTON" , VerifyDbnull(tmpObj._pickStartOn));
							oraCmd.Parameters.AddWithValue("@PICKGROUP" , VerifyDbnull(tmpObj._pickGroup));
							oraCmd.Parameters.AddWithValue("@DUEDATE" , VerifyDbnull(tmpObj._dueDate));
							oraCmd.Parameters.AddWithValue("@INVOICEDBY" , VerifyDbnull(tmpObj._invoicedBy));
							oraCmd.Parameters.AddWithValue("@INVOICENO" , VerifyDbnull(tmpObj._invoiceNo));
							oraCmd.Parameters.AddWithValue("@INVOICEPRINTCNT" , VerifyDbnull(tmpObj._invoicePrintCnt));
							oraCmd.Parameters.AddWithValue("@DOCNO" , VerifyDbnull(tmpObj._docNo));
							oraCmd.Parameters.AddWithValue("@SALESPERSON" , VerifyDbnull(tmpObj._salesperson));
							oraCmd.Parameters.AddWithValue("@SUMPRICE" , VerifyDbnull(tmpObj._sumPrice));
							oraCmd.Parameters.AddWithValue("@FANDIAN" , VerifyDbnull(tmpObj._fandian));
							oraCmd.Parameters.AddWithValue("@DELIVERYTYPE" , VerifyDbnull(tmpObj._deliveryType));
							oraCmd.Parameters.AddWithValue("@OPERATER" , VerifyDbnull(tmpObj._operater));
						break;
						}
					case enumDbOpType.Add:
						{
							// Each test repeats the null check in getFields and getValues, so
							// exactly the placeholders in the VALUES list receive parameters.
							// Changing the condition in one of the three places without the others
							// breaks the INSERT.
							if(tmpObj._pickOrderNo != null)
							oraCmd.Parameters.AddWithValue("@PICKORDERNO" , VerifyDbnull(tmpObj._pickOrderNo));
							if(tmpObj._waveOrder != null)
							oraCmd.Parameters.AddWithValue("@WAVEORDER" , VerifyDbnull(tmpObj._waveOrder));
							if(tmpObj._transNo != null)
							oraCmd.Parameters.AddWithValue("@TRANSNO" , VerifyDbnull(tmpObj._transNo));
							if(tmpObj._orderType != null)
							oraCmd.Parameters.AddWithValue("@ORDERTYPE" , VerifyDbnull(tmpObj._orderType));
							if(tmpObj._orderTypeName != null)
							oraCmd.Parameters.AddWithValue("@ORDERTYPENAME" , VerifyDbnull(tmpObj._orderTypeName));
							if(tmpObj._outStoreType != null)
							oraCmd.Parameters.AddWithValue("@OUTSTORETYPE" , VerifyDbnull(tmpObj._outStoreType));
							if(tmpObj._owner != null)
							oraCmd.Parameters.AddWithValue("@OWNER" , VerifyDbnull(tmpObj._owner));
							if(tmpObj._customerId != null)
							oraCmd.Parameters.AddWithValue("@CUSTOMERID" , VerifyDbnull(tmpObj._customerId));
							if(tmpObj._customerName != null)
							oraCmd.Parameters.AddWithValue("@CUSTOMERNAME" , VerifyDbnull(tmpObj._customerName));
							if(tmpObj._custAddress != null)
							oraCmd.Parameters.AddWithValue("@CUSTADDRESS" , VerifyDbnull(tmpObj._custAddress));
							if(tmpObj._phone1 != null)
							oraCmd.Parameters.AddWithValue("@PHONE1" , VerifyDbnull(tmpObj._phone1));
							if(tmpObj._phone2 != null)
							oraCmd.Parameters.AddWithValue("@PHONE2" , VerifyDbnull(tmpObj._phone2));
							if(tmpObj._contactperson != null)
							oraCmd.Parameters.AddWithValue("@CONTACTPERSON" , VerifyDbnull(tmpObj._contactperson));
							if(tmpObj._desk != null)
							oraCmd.Parameters.AddWithValue("@DESK" , VerifyDbnull(tmpObj._desk));
							if(tmpObj._boxCnt != null)
							oraCmd.Parameters.AddWithValue("@BOXCNT" , VerifyDbnull(tmpObj._boxCnt));
							if(tmpObj._bulkCnt != null)
							oraCmd.Parameters.AddWithValue("@BULKCNT" , VerifyDbnull(tmpObj._bulkCnt));
							if(tmpObj._bulkBox != null)
							oraCmd.Parameters.AddWithValue("@BULKBOX" , VerifyDbnull(tmpObj._bulkBox));
							if(tmpObj._bulkBag != null)
							oraCmd.Parameters.AddWithValue("@BULKBAG" , VerifyDbnull(tmpObj._bulkBag));
							if(tmpObj._tranLocationId != null)
							oraCmd.Parameters.AddWithValue("@TRANLOCATIONID" , VerifyDbnull(tmpObj._tranLocationId));
							if(tmpObj._volume != null)
							oraCmd.Parameters.AddWithValue("@VOLUME" , VerifyDbnull(tmpObj._volume));
							if(tmpObj._weight != null)
							oraCmd.Parameters.AddWithValue("@WEIGHT" , VerifyDbnull(tmpObj._weight));
							if(tmpObj._state != null)
							oraCmd.Parameters.AddWithValue("@STATE" , VerifyDbnull(tmpObj._state));
							if(tmpObj._bulkPickState != null)
							oraCmd.Parameters.AddWithValue("@BULKPICKSTATE" , VerifyDbnull(tmpObj._bulkPickState));
							if(tmpObj._batchPickState != null)
							oraCmd.Parameters.AddWithValue("@BATCHPICKSTATE" , VerifyDbnull(tmpObj._batchPickState));
							if(tmpObj._orderDate != null)
							oraCmd.Parameters.AddWithValue("@ORDERDATE" , VerifyDbnull(tmpObj._orderDate));
							if(tmpObj._description != null)
							oraCmd.Parameters.AddWithValue("@DESCRIPTION" , VerifyDbnull(tmpObj._description));
							if(tmpObj._pickedBy != null)
							oraCmd.Parameters.AddWithValue("@PICKEDBY" , VerifyDbnull(tmpObj._pickedBy));
							if(tmpObj._pickedTime != null)
							oraCmd.Parameters.AddWithValue("@PICKEDTIME" , VerifyDbnull(tmpObj._pickedTime));
							if(tmpObj._checkedBy != null)
							oraCmd.Parameters.AddWithValue("@CHECKEDBY" , VerifyDbnull(tmpObj._checkedBy));
							if(tmpObj._checkedTime != null)
							oraCmd.Parameters.AddWithValue("@CHECKEDTIME" , VerifyDbnull(tmpObj._checkedTime));
							if(tmpObj._batchCheckedby != null)
							oraCmd.Parameters.AddWithValue("@BATCHCHECKEDBY" , VerifyDbnull(tmpObj._batchCheckedby));
							if(tmpObj._batchCheckedTime != null)
							oraCmd.Parameters.AddWithValue("@BATCHCHECKEDTIME" , VerifyDbnull(tmpObj._batchCheckedTime));
							if(tmpObj._bulkCheckedby != null)
							oraCmd.Parameters.AddWithValue("@BULKCHECKEDBY" , VerifyDbnull(tmpObj._bulkCheckedby));
							if(tmpObj._bulkCheckedTime != null)
							oraCmd.Parameters.AddWithValue("@BULKCHECKEDTIME" , VerifyDbnull(tmpObj._bulkCheckedTime));
							if(tmpObj._waveStart != null)
							oraCmd.Parameters.AddWithValue("@WAVESTART" , VerifyDbnull(tmpObj._waveStart));
							if(tmpObj._waveEnd != null)
							oraCmd.Parameters.AddWithValue("@WAVEEND" , VerifyDbnull(tmpObj._waveEnd));
							if(tmpObj._priority != null)
							oraCmd.Parameters.AddWithValue("@PRIORITY" , VerifyDbnull(tmpObj._priority));
							if(tmpObj._seedsPickNo != null)
							oraCmd.Parameters.AddWithValue("@SEEDSPICKNO" , VerifyDbnull(tmpObj._seedsPickNo));
							if(tmpObj._seedsPort != null)
							oraCmd.Parameters.AddWithValue("@SEEDSPORT" , VerifyDbnull(tmpObj._seedsPort));
							if(tmpObj._seedsLabelId != null)
							oraCmd.Parameters.AddWithValue("@SEEDSLABELID" , VerifyDbnull(tmpObj._seedsLabelId));
							if(tmpObj._pickStartOn != null)
							oraCmd.Parameters.AddWithValue("@PICKSTARTON" , VerifyDbnull(tmpObj._pickStartOn));
							if(tmpObj._pickGroup != null)
							oraCmd.Parameters.AddWithValue("@PICKGROUP" , VerifyDbnull(tmpObj._pickGroup));
							if(tmpObj._dueDate != null)
							oraCmd.Parameters.AddWithValue("@DUEDATE" , VerifyDbnull(tmpObj._dueDate));
							if(tmpObj._invoicedBy != null)
							oraCmd.Parameters.AddWithValue("@INVOICEDBY" , VerifyDbnull(tmpObj._invoicedBy));
							if(tmpObj._invoiceNo != null)
							oraCmd.Parameters.AddWithValue("@INVOICENO" , VerifyDbnull(tmpObj._invoiceNo));
							if(tmpObj._invoicePrintCnt != null)
							oraCmd.Parameters.AddWithValue("@INVOICEPRINTCNT" , VerifyDbnull(tmpObj._invoicePrintCnt));
							if(tmpObj._docNo != null)
							oraCmd.Parameters.AddWithValue("@DOCNO" , VerifyDbnull(tmpObj._docNo));
							if(tmpObj._salesperson != null)
							oraCmd.Parameters.AddWithValue("@SALESPERSON" , VerifyDbnull(tmpObj._salesperson));
							if(tmpObj._sumPrice != null)
							oraCmd.Parameters.AddWithValue("@SUMPRICE" , VerifyDbnull(tmpObj._sumPrice));
							if(tmpObj._fandian != null)
							oraCmd.Parameters.AddWithValue("@FANDIAN" , VerifyDbnull(tmpObj._fandian));
							if(tmpObj._deliveryType != null)
							oraCmd.Parameters.AddWithValue("@DELIVERYTYPE" , VerifyDbnull(tmpObj._deliveryType));
							// _operater is the last column in each list. Parameters bind by name,
							// so their order here does not matter. In getFields and getValues,
							// though, a new column must take the same position in both.
							if(tmpObj._operater != null)
							oraCmd.Parameters.AddWithValue("@OPERATER" , VerifyDbnull(tmpObj._operater));
						break;
						}
				}
			}
			
		/// <summary>
			/// 数据访问实例
			/// </summary>
			override protected enumDbInstance instance { get { return enumDbInstance.WMS; } }
	}
}
