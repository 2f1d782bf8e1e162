/*
 * Maps rows of dbo.T_WMSFLOW to WmsFlow_base objects and builds the parameterised SQL for each
 * operation on that table. CmdPrepare reads the inherited _op_flag and modelObj, picks a statement
 * text for the operation, and then hands the same object to fillParameters so that each
 * placeholder in the text gets a value. datarowToModel stores most loaded columns twice, in a
 * current field and an O-prefixed copy. getChangedFields later compares the two so that an UPDATE
 * sets only the edited columns. Inserts list only the fields that are not null; getFields,
 * getValues and the insert branch of fillParameters apply the same tests in the same order.
 */
using System; 
using System.Data;
using ZalviRo.Data.BaseObject;
using System.Data.SqlClient; 
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
   /// <summary>
   /// Supplies the table-specific steps for dbo.T_WMSFLOW on top of BaseModel_Imp: row mapping,
   /// statement text, parameter binding and the database instance.
   /// </summary>
   [Serializable]
    class WmsFlow_base_Imp : BaseModel_Imp
    {  
		/// <summary>
		/// Fills obj, which must be a WmsFlow_base or the cast throws, from dr; a null row leaves
		/// obj unchanged. A column is copied only if the row's table has it and its value is not
		/// DBNull, so a partial SELECT leaves the other fields as they were. Integer columns go
		/// through ToString and Convert.ToInt32, so 3 becomes 3, but a value whose text is 2.5
		/// throws FormatException.
		/// </summary>
		protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            if (dr != null)
            {
            	WmsFlow_base tmpObj = (WmsFlow_base)obj; 
		         // ID gets no O-copy because it is only the key in WHERE ID = @ID and never
		         // appears in a SET clause.
		         if (dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull))
                        {
                            tmpObj.ID = Convert.ToInt32(dr["id"].ToString());
                        }
                        if (dr.Table.Columns.Contains("task") && !(dr["task"] is DBNull))
                        {
                            // Writing the same value to both the current and the O-prefixed field
                            // marks the column as unchanged; getChangedFields emits a column only
                            // once these two differ.
                            tmpObj._task= dr["task"].ToString();
                            tmpObj._Otask= dr["task"].ToString();
                        }
                        if (dr.Table.Columns.Contains("flowNo") && !(dr["flowNo"] is DBNull))
                        {
                            tmpObj._flowNo= dr["flowNo"].ToString();
                            tmpObj._OflowNo= dr["flowNo"].ToString();
                        }
                        if (dr.Table.Columns.Contains("orderNo") && !(dr["orderNo"] is DBNull))
                        {
                            tmpObj._orderNo= dr["orderNo"].ToString();
                            tmpObj._OorderNo= dr["orderNo"].ToString();
                        }
                        if (dr.Table.Columns.Contains("type") && !(dr["type"] is DBNull))
                        {
                            tmpObj._type = Convert.ToInt32(dr["type"].ToString());
                            tmpObj._Otype = Convert.ToInt32(dr["type"].ToString());
                        }
                        if (dr.Table.Columns.Contains("typeName") && !(dr["typeName"] is DBNull))
                        {
                            tmpObj._typeName= dr["typeName"].ToString();
                            tmpObj._OtypeName= dr["typeName"].ToString();
                        }
                        if (dr.Table.Columns.Contains("state") && !(dr["state"] is DBNull))
                        {
                            tmpObj._state = Convert.ToInt32(dr["state"].ToString());
                            tmpObj._Ostate = Convert.ToInt32(dr["state"].ToString());
                        }
                        if (dr.Table.Columns.Contains("fromPartion") && !(dr["fromPartion"] is DBNull))
                        {
                            tmpObj._fromPartion = Convert.ToInt32(dr["fromPartion"].ToString());
                            tmpObj._OfromPartion = Convert.ToInt32(dr["fromPartion"].ToString());
                        }
                        if (dr.Table.Columns.Contains("toPartion") && !(dr["toPartion"] is DBNull))
                        {
                            tmpObj._toPartion = Convert.ToInt32(dr["toPartion"].ToString());
                            tmpObj._OtoPartion = Convert.ToInt32(dr["toPartion"].ToString());
                        }
                        if (dr.Table.Columns.Contains("fromLocationId") && !(dr["fromLocationId"] is DBNull))
                        {
                            tmpObj._fromLocationId= dr["fromLocationId"].ToString();
                            tmpObj._OfromLocationId= dr["fromLocationId"].ToString();
                        }
                        if (dr.Table.Columns.Contains("toLocationId") && !(dr["toLocationId"] is DBNull))
                        {
                            tmpObj._toLocationId= dr["toLocationId"].ToString();
                            tmpObj._OtoLocationId= dr["toLocationId"].ToString();
                        }
                        if (dr.Table.Columns.Contains("taskPartion") && !(dr["taskPartion"] is DBNull))
                        {
                            tmpObj._taskPartion = Convert.ToInt32(dr["taskPartion"].ToString());
                            tmpObj._OtaskPartion = Convert.ToInt32(dr["taskPartion"].ToString());
                        }
                        if (dr.Table.Columns.Contains("owner") && !(dr["owner"] is DBNull))
                        {
                            tmpObj._owner = Convert.ToInt32(dr["owner"].ToString());
                            tmpObj._Oowner = Convert.ToInt32(dr["owner"].ToString());
                        }
                        if (dr.Table.Columns.Contains("taskCnt") && !(dr["taskCnt"] is DBNull))
                        {
                            tmpObj._taskCnt = Convert.ToInt32(dr["taskCnt"].ToString());
                            tmpObj._OtaskCnt = Convert.ToInt32(dr["taskCnt"].ToString());
                        }
                        if (dr.Table.Columns.Contains("finishedCnt") && !(dr["finishedCnt"] is DBNull))
                        {
                            tmpObj._finishedCnt = Convert.ToInt32(dr["finishedCnt"].ToString());
                            tmpObj._OfinishedCnt = Convert.ToInt32(dr["finishedCnt"].ToString());
                        }
                        if (dr.Table.Columns.Contains("progress") && !(dr["progress"] is DBNull))
                        {
                            tmpObj._progress = Convert.ToInt32(dr["progress"].ToString());
                            tmpObj._Oprogress = Convert.ToInt32(dr["progress"].ToString());
                        }
                        if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull))
                        {
                            tmpObj._operater = Convert.ToInt32(dr["operater"].ToString());
                            tmpObj._Ooperater = Convert.ToInt32(dr["operater"].ToString());
                        }
                        // dr, createtime and lastmodified get no O-copy and appear neither in
                        // getChangedFields nor in the insert lists, so in-memory edits to them are
                        // never written; LASTMODIFIED is set on the server with getdate() instead.
                        if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull))
                        {
                            // Convert.ToBoolean on the text accepts only True or False
                            // (case-insensitive), which is what a bit value's ToString gives; a
                            // column whose text is 1 or 0 throws FormatException here.
                            tmpObj._dr = Convert.ToBoolean(dr["dr"].ToString());
                        }
                        if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is DBNull))
                        {
                            tmpObj._createtime= dr["createtime"].ToString();
                        }
                        if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull))
                        {
                            tmpObj._lastmodified= dr["lastmodified"].ToString();
                        }
			}
        }

	/// <summary>
	/// Puts the statement for the current _op_flag into _strSql and then into oraCmd.CommandText,
	/// then binds its parameters. This switch and the one in fillParameters are keyed on the same
	/// flag, so a case added here needs its matching parameters added there.
	/// </summary>
	protected override void CmdPrepare(SqlCommand oraCmd)
        {
            // modelObj must be a WmsFlow_base; otherwise the cast throws InvalidCastException
            // before any SQL is built.
            WmsFlow_base tmpObj = (WmsFlow_base)modelObj;
            switch (_op_flag)
            {
                case (int)enumDBOption.OPInsert:
                     _strSql = "INSERT INTO dbo.T_WMSFLOW({0}) VALUES({1} )";
                    // Column and placeholder lists come from two methods that test the same fields
                    // in the same order, so entry n of one matches entry n of the other. For
                    // example, with only task and state set, this gives INSERT INTO
                    // dbo.T_WMSFLOW(TASK,STATE) VALUES(@TASK,@STATE ).
                    _strSql = String.Format(_strSql,getFields(tmpObj),getValues(tmpObj));
                    break;
                case (int)enumDBOption.OPUpdate:
                    _strSql = "UPDATE dbo.T_WMSFLOW {0} WHERE ID = @ID";
                    // The SET clause holds only the fields whose value differs from the one
                    // datarowToModel loaded, plus LASTMODIFIED. For example, changing only state
                    // gives UPDATE dbo.T_WMSFLOW  set STATE  = @STATE,LASTMODIFIED  = getdate()
                    // WHERE ID = @ID.
                    _strSql = String.Format(_strSql,getChangedFields(tmpObj));
                    break;
                case (int)enumDBOption.OPDelete:
                    // Removes the row outright by ID, with no test on DR.
                    _strSql = "delete from dbo.T_WMSFLOW  WHERE ID = @ID";
                    break;
                case (int)enumDBOption.OPGetObject:
                    _strSql = "SELECT * FROM dbo.T_WMSFLOW  WHERE ID = @ID";
                    break;
                case (int)enumDBOption.OPGetObjectArray:
                    // Lists only rows with DR = 1. The count and MAX(ID) queries below use the
                    // same filter, while OPGetObject and OPDelete match on ID alone.
                    _strSql = "SELECT * FROM dbo.T_WMSFLOW  WHERE DR =1 ";
                    // Paging applies only when rownumEnd is positive. Rows are numbered from 1 by
                    // descending ID, and BETWEEN includes both ends, so @START 11 and @END 20
                    // return the 11th to 20th newest rows, ten in all.
                    if (rownumEnd > 0)
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSFLOW WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    break;
                case (int)enumDBOption.OPGetRowCount:
                    _strSql = "SELECT * FROM dbo.T_WMSFLOW   WHERE DR =1";
                    // Two result sets come back: every DR = 1 row, then their count as a single
                    // value.
                    _strSql += ";SELECT COUNT(*) FROM T_WMSFLOW  WHERE DR =1";
                    break;
                case (int)enumDBOption.OPGetMaxID:
                    // If no row has DR = 1, MAX returns one row holding NULL rather than no row.
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_WMSFLOW   WHERE DR =1";
                    break;
                case (int)enumDBOption.OPGetRowCountWithoutDefault:
                    // Returns the count alone; fillParameters has no case for this flag, so no
                    // parameters are added.
                    _strSql = "SELECT COUNT(*) FROM T_WMSFLOW  WHERE DR =1";
                    break; 
           }
            //给sql命令填充参数
            oraCmd.CommandText = _strSql;
            // Which parameters get bound depends only on _op_flag and tmpObj, so it must agree
            // with the text chosen above for the same flag.
            fillParameters(oraCmd, tmpObj);
        }
        /// <summary>
        /// Joins the column names of the fields that are not null, each followed by a comma, then
        /// drops the last comma. ID, dr, createtime and lastmodified are never listed, so an insert
        /// never writes them. If every field is null, ret is empty and Substring(0, -1) throws
        /// ArgumentOutOfRangeException, so an insert needs at least one field set.
        /// </summary>
        string getFields(WmsFlow_base tmpObj)
        {
            string ret = "";
    
            ret+=( tmpObj._task==null ? "": "TASK," );
            ret+=( tmpObj._flowNo==null ? "": "FLOWNO," );
            ret+=( tmpObj._orderNo==null ? "": "ORDERNO," );
            ret+=( tmpObj._type==null ? "": "TYPE," );
            ret+=( tmpObj._typeName==null ? "": "TYPENAME," );
            ret+=( tmpObj._state==null ? "": "STATE," );
            ret+=( tmpObj._fromPartion==null ? "": "FROMPARTION," );
            ret+=( tmpObj._toPartion==null ? "": "TOPARTION," );
            ret+=( tmpObj._fromLocationId==null ? "": "FROMLOCATIONID," );
            ret+=( tmpObj._toLocationId==null ? "": "TOLOCATIONID," );
            ret+=( tmpObj._taskPartion==null ? "": "TASKPARTION," );
            ret+=( tmpObj._owner==null ? "": "OWNER," );
            ret+=( tmpObj._taskCnt==null ? "": "TASKCNT," );
            ret+=( tmpObj._finishedCnt==null ? "": "FINISHEDCNT," );
            ret+=( tmpObj._progress==null ? "": "PROGRESS," );
            ret+=( tmpObj._operater==null ? "": "OPERATER," );
            return ret.Substring(0, ret.Length - 1);
        }
        /// <summary>
        /// Uses the same tests and order as getFields but yields @-prefixed placeholders. The two
        /// must stay in step, or values land in the wrong columns, or the counts differ and the
        /// INSERT fails.
        /// </summary>
        string getValues(WmsFlow_base tmpObj)
        {
            string ret = "";
    
            ret+=( tmpObj._task==null ? "": "@TASK," );
            ret+=( tmpObj._flowNo==null ? "": "@FLOWNO," );
            ret+=( tmpObj._orderNo==null ? "": "@ORDERNO," );
            ret+=( tmpObj._type==null ? "": "@TYPE," );
            ret+=( tmpObj._typeName==null ? "": "@TYPENAME," );
            ret+=( tmpObj._state==null ? "": "@STATE," );
            ret+=( tmpObj._fromPartion==null ? "": "@FROMPARTION," );
            ret+=( tmpObj._toPartion==null ? "": "@TOPARTION," );
            ret+=( tmpObj._fromLocationId==null ? "": "@FROMLOCATIONID," );
            ret+=( tmpObj._toLocationId==null ? "": "@TOLOCATIONID," );
            ret+=( tmpObj._taskPartion==null ? "": "@TASKPARTION," );
            ret+=( tmpObj._owner==null ? "": "@OWNER," );
            ret+=( tmpObj._taskCnt==null ? "": "@TASKCNT," );
            ret+=( tmpObj._finishedCnt==null ? "": "@FINISHEDCNT," );
            ret+=( tmpObj._progress==null ? "": "@PROGRESS," );
            ret+=( tmpObj._operater==null ? "": "@OPERATER," );
            return ret.Substring(0, ret.Length - 1);
        }
        string getChangedFields(WmsFlow_base tmpObj)
        {
            string ret = " set ";
    
             if (tmpObj._task!=tmpObj._Otask)
            {
                ret+= "TASK  = @TASK,";
            }
             if (tmpObj._flowNo!=tmpObj._OflowNo)
            {
                ret+= "FLOWNO  = @FLOWNO,";
            }
             if (tmpObj._orderNo!=tmpObj._OorderNo)
            {
                ret+= "ORDERNO  = @ORDERNO,";
            }
             if (tmpObj._type!=tmpObj._Otype)
            {
                ret+= "TYPE  = @TYPE,";
            }
             if (tmpObj._typeName!=tmpObj._OtypeName)
            {
                ret+= "TYPENAME  = @TYPENAME,";
            }
             if (tmpObj._state!=tmpObj._Ostate)
            {
                ret+= "STATE  = @STATE,";
            }
             if (tmpObj._fromPartion!=tmpObj._OfromPartion)
            {
                ret+= "FROMPARTION  = @FROMPARTION,";
            }
             if (tmpObj._toPartion!=tmpObj._OtoPartion)
            {
                ret+= "TOPARTION  = @TOPARTION,";
            }
             if (tmpObj._fromLocationId!=tmpObj._OfromLocationId)
            {
                ret+= "FROMLOCATIONID  = @FROMLOCATIONID,";
            }
             if (tmpObj._toLocationId!=tmpObj._OtoLocationId)
            {
                ret+= "TOLOCATIONID  = @TOLOCATIONID,";
            }
             if (tmpObj._taskPartion!=tmpObj._OtaskPartion)
            {
                ret+= "TASKPARTION  = @TASKPARTION,";
            }
             if (tmpObj._owner!=tmpObj._Oowner)
            {
                ret+= "OWNER  = @OWNER,";
            }
             if (tmpObj._taskCnt!=tmpObj._OtaskCnt)
            {
                ret+= "TASKCNT  = @TASKCNT,";
            }
             if (tmpObj._finishedCnt!=tmpObj._OfinishedCnt)
            {
                ret+= "FINISHEDCNT  = @FINISHEDCNT,";
            }
             if (tmpObj._progress!=tmpObj._Oprogress)
            {
                ret+= "PROGRESS  = @PROGRESS,";
            }
             if (tmpObj._operater!=tmpObj._Ooperater)
            {
                ret+= "OPERATER  = @OPERATER,";
            }
            // Always appended last, so it follows the trailing comma of the previous entry and
            // keeps the SET clause valid even when nothing else changed; in that case the UPDATE
            // only refreshes LASTMODIFIED.
            ret+= "LASTMODIFIED  = getdate()";
            return ret;

        }

        /// <summary>
        /// 8.给sql命令填充参数
        /// </summary>
        void fillParameters(SqlCommand oraCmd, WmsFlow_base tmpObj)
        {
            // Binds values for the placeholders that the statement chosen in CmdPrepare uses for
            // the same _op_flag.
            switch (_op_flag)
            {
                case (int)enumDBOption.OPDelete:
                case (int)enumDBOption.OPGetObject:
                    oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
                     break;
                case (int)enumDBOption.OPGetMaxID:
                    oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
                    break;
                case (int)enumDBOption.OPGetObjectArray :
                    // Must use the same rownumEnd test as CmdPrepare, so that @START and @END
                    // exist exactly when the paged query names them.
                    if (rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START",_rownumStart);
                        oraCmd.Parameters.AddWithValue("@END",_rownumEnd);
                    }
                    break;
                case (int)enumDBOption.OPGetAllObject :
                case (int)enumDBOption.OPGetRowCount:
                    //无参数
                    break;
                case (int)enumDBOption.OPUpdate :
                	// Every field is bound for an update, including fields left out of the SET
                	// clause; the statement uses only the names it contains.
                	oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
                	oraCmd.Parameters.AddWithValue("@TASK",VerifyDbnull(tmpObj._task));
                	oraCmd.Parameters.AddWithValue("@FLOWNO",VerifyDbnull(tmpObj._flowNo));
                	oraCmd.Parameters.AddWithValue("@ORDERNO",VerifyDbnull(tmpObj._orderNo));
                	oraCmd.Parameters.AddWithValue("@TYPE",VerifyDbnull(tmpObj._type));
                	oraCmd.Parameters.AddWithValue("@TYPENAME",VerifyDbnull(tmpObj._typeName));
                	oraCmd.Parameters.AddWithValue("@STATE",VerifyDbnull(tmpObj._state));
                	oraCmd.Parameters.AddWithValue("@FROMPARTION",VerifyDbnull(tmpObj._fromPartion));
                	oraCmd.Parameters.AddWithValue("@TOPARTION",VerifyDbnull(tmpObj._toPartion));
                	oraCmd.Parameters.AddWithValue("@FROMLOCATIONID",VerifyDbnull(tmpObj._fromLocationId));
                	oraCmd.Parameters.AddWithValue("@TOLOCATIONID",VerifyDbnull(tmpObj._toLocationId));
                	oraCmd.Parameters.AddWithValue("@TASKPARTION",VerifyDbnull(tmpObj._taskPartion));
                	oraCmd.Parameters.AddWithValue("@OWNER",VerifyDbnull(tmpObj._owner));
                	oraCmd.Parameters.AddWithValue("@TASKCNT",VerifyDbnull(tmpObj._taskCnt));
                	oraCmd.Parameters.AddWithValue("@FINISHEDCNT",VerifyDbnull(tmpObj._finishedCnt));
                	oraCmd.Parameters.AddWithValue("@PROGRESS",VerifyDbnull(tmpObj._progress));
                	oraCmd.Parameters.AddWithValue("@OPERATER",VerifyDbnull(tmpObj._operater));
                     break;
                case (int)enumDBOption.OPInsert :
                	
                	 // Each guard matches the tests in getFields and getValues, so the bound
                	 // parameters equal the placeholder list; dropping one that was listed makes
                	 // the INSERT fail on an undeclared variable.
                	 if (tmpObj._task!=null) 
					   oraCmd.Parameters.AddWithValue("@TASK",VerifyDbnull(tmpObj._task));
                	 if (tmpObj._flowNo!=null) 
					   oraCmd.Parameters.AddWithValue("@FLOWNO",VerifyDbnull(tmpObj._flowNo));
                	 if (tmpObj._orderNo!=null) 
					   oraCmd.Parameters.AddWithValue("@ORDERNO",VerifyDbnull(tmpObj._orderNo));
                	 if (tmpObj._type!= null) 
					   oraCmd.Parameters.AddWithValue("@TYPE",VerifyDbnull(tmpObj._type));
                	 if (tmpObj._typeName!=null) 
					   oraCmd.Parameters.AddWithValue("@TYPENAME",VerifyDbnull(tmpObj._typeName));
                	 if (tmpObj._state!= null) 
					   oraCmd.Parameters.AddWithValue("@STATE",VerifyDbnull(tmpObj._state));
                	 if (tmpObj._fromPartion!= null) 
					   oraCmd.Parameters.AddWithValue("@FROMPARTION",VerifyDbnull(tmpObj._fromPartion));
                	 if (tmpObj._toPartion!= null) 
					   oraCmd.Parameters.AddWithValue("@TOPARTION",VerifyDbnull(tmpObj._toPartion));
                	 if (tmpObj._fromLocationId!=null) 
					   oraCmd.Parameters.AddWithValue("@FROMLOCATIONID",VerifyDbnull(tmpObj._fromLocationId));
                	 if (tmpObj._toLocationId!=null) 
					   oraCmd.Parameters.AddWithValue("@TOLOCATIONID",VerifyDbnull(tmpObj._toLocationId));
                	 if (tmpObj._taskPartion!= null) 
					   oraCmd.Parameters.AddWithValue("@TASKPARTION",VerifyDbnull(tmpObj._taskPartion));
                	 if (tmpObj._owner!= null) 
					   oraCmd.Parameters.AddWithValue("@OWNER",VerifyDbnull(tmpObj._owner));
                	 if (tmpObj._taskCnt!= null) 
					   oraCmd.Parameters.AddWithValue("@TASKCNT",VerifyDbnull(tmpObj._taskCnt));
                	 if (tmpObj._finishedCnt!= null) 
					   oraCmd.Parameters.AddWithValue("@FINISHEDCNT",VerifyDbnull(tmpObj._finishedCnt));
                	 if (tmpObj._progress!= null) 
					   oraCmd.Parameters.AddWithValue("@PROGRESS",VerifyDbnull(tmpObj._progress));
                	 if (tmpObj._operater!= null) 
					   oraCmd.Parameters.AddWithValue("@OPERATER",VerifyDbnull(tmpObj._operater));
                     break;
            }
        }/// <summary>
        /// 对应数据库Instance
        /// </summary>
        protected override enumDbInstance instance
        {
            get { return enumDbInstance.wms; }
        }
    }
}
