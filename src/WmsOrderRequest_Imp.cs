/*
 * Maps order-request rows to and from T_WMSORDERREQUEST. WmsOrderRequest_base_Imp chooses SQL by
 * _op_flag in CmdPrepare, and fillParameters then binds the values that SQL names. For inserts,
 * getFields, getValues and the AddNew parameter branch apply the same null tests, so the column
 * list, placeholder list and bound parameters line up. datarowToModel copies a result row into the
 * object column by column. WmsOrderRequest_Imp runs that base step and may then, by _cust_op_flag,
 * replace the command with a paged search, a lookup by order number, or a delete of an order with
 * its detail rows.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ZalviRo.Data.BaseObject;
using ZalviRo.wms.Data.Model;

namespace ZalviRo.wms.Data.Model
{
[Serializable]
    internal class WmsOrderRequest_base_Imp : BaseModel_Imp
    {
        #region override

        /// <summary>
		/// datarowToModel 的摘要说明。
		/// </summary>
		/// <param name="dr"></param>
		protected override void datarowToModel(DataRow dr, BaseModel obj)
		{
            // Nothing happens for a null row. Each column is copied only when present and not
            // DBNull, so fields missing from a narrower SELECT keep their current values.
            // DataTable column lookups ignore case.
            if (dr!=null)
			{  
				WmsOrderRequest_base   Obj=(WmsOrderRequest_base )obj;
                
                if(dr.Table.Columns.Contains("id") &&  !(dr["id"] is System.DBNull)) 
				{ 
				    // Numeric and bit columns go through ToString and then Convert, so a value
				    // that does not parse throws here.
				    Obj.ID = System.Convert.ToInt32(dr["id"].ToString()); 
			    }
                
                if(dr.Table.Columns.Contains("orderNo") &&  !(dr["orderNo"] is System.DBNull)) 
				{ 
				    Obj._orderNo = dr["orderNo"].ToString(); 
			    }
                
                if(dr.Table.Columns.Contains("orderType") &&  !(dr["orderType"] is System.DBNull)) 
				{ 
				    Obj._orderType = System.Convert.ToInt32(dr["orderType"].ToString()); 
			    }
                
                if(dr.Table.Columns.Contains("orderTypeName") &&  !(dr["orderTypeName"] is System.DBNull)) 
				{ 
				    Obj._orderTypeName = dr["orderTypeName"].ToString(); 
			    }
                
                if(dr.Table.Columns.Contains("ownerCode") &&  !(dr["ownerCode"] is System.DBNull)) 
				{ 
				    Obj._ownerCode = dr["ownerCode"].ToString(); 
			    }
                
                if(dr.Table.Columns.Contains("owner") &&  !(dr["owner"] is System.DBNull)) 
				{ 
				    Obj._owner = dr["owner"].ToString(); 
			    }
                
                if(dr.Table.Columns.Contains("state") &&  !(dr["state"] is System.DBNull)) 
				{ 
				    Obj._state = System.Convert.ToInt32(dr["state"].ToString()); 
			    }
                
                if(dr.Table.Columns.Contains("orderDate") &&  !(dr["orderDate"] is System.DBNull)) 
				{ 
				    // Date columns are stored as the text ToString yields, not as DateTime values.
				    Obj._orderDate = dr["orderDate"].ToString(); 
			    }

                if(dr.Table.Columns.Contains("description") &&  !(dr["description"] is System.DBNull)) 
				{ 
				    Obj._description = dr["description"].ToString(); 
			    }
                
                if(dr.Table.Columns.Contains("operater") &&  !(dr["operater"] is System.DBNull)) 
				{ 
				    Obj._operater = System.Convert.ToInt32(dr["operater"].ToString()); 
			    }
                
                if(dr.Table.Columns.Contains("requestBy") &&  !(dr["requestBy"] is System.DBNull)) 
				{ 
				    Obj._requestBy = System.Convert.ToInt32(dr["requestBy"].ToString()); 
			    }
                
                if(dr.Table.Columns.Contains("requestDate") &&  !(dr["requestDate"] is System.DBNull)) 
				{ 
				    Obj._requestDate = dr["requestDate"].ToString(); 
			    }
                
                if(dr.Table.Columns.Contains("approvedBy") &&  !(dr["approvedBy"] is System.DBNull)) 
				{ 
				    Obj._approvedBy = System.Convert.ToInt32(dr["approvedBy"].ToString()); 
			    }
                
                if(dr.Table.Columns.Contains("approveDate") &&  !(dr["approveDate"] is System.DBNull)) 
				{ 
				    Obj._approveDate = dr["approveDate"].ToString(); 
			    }
                
                if(dr.Table.Columns.Contains("toWareHouse") &&  !(dr["toWareHouse"] is System.DBNull)) 
				{ 
				    Obj._toWareHouse = System.Convert.ToInt32(dr["toWareHouse"].ToString()); 
			    }
                
                if(dr.Table.Columns.Contains("WhType") &&  !(dr["WhType"] is System.DBNull)) 
				{ 
				    Obj._WhType = System.Convert.ToInt32(dr["WhType"].ToString()); 
			    }
                
                if(dr.Table.Columns.Contains("toWhType") &&  !(dr["toWhType"] is System.DBNull)) 
				{ 
				    Obj._toWhType = System.Convert.ToInt32(dr["toWhType"].ToString()); 
			    }
                
                if(dr.Table.Columns.Contains("venderNo") &&  !(dr["venderNo"] is System.DBNull)) 
				{ 
				    Obj._venderNo = dr["venderNo"].ToString(); 
			    }
                
                if(dr.Table.Columns.Contains("customerId") &&  !(dr["customerId"] is System.DBNull)) 
				{ 
				    Obj._customerId = System.Convert.ToInt32(dr["customerId"].ToString()); 
			    }
                
                if(dr.Table.Columns.Contains("referOrderNo") &&  !(dr["referOrderNo"] is System.DBNull)) 
				{ 
				    Obj._referOrderNo = dr["referOrderNo"].ToString(); 
			    }

                if(dr.Table.Columns.Contains("lastmodified") &&  !(dr["lastmodified"] is System.DBNull)) 
				{ 
				    Obj._lastmodified = dr["lastmodified"].ToString(); 
			    }

                if(dr.Table.Columns.Contains("createtime") &&  !(dr["createtime"] is System.DBNull)) 
				{ 
				    Obj._createtime = dr["createtime"].ToString(); 
			    }

                if(dr.Table.Columns.Contains("dr") &&  !(dr["dr"] is System.DBNull)) 
				{ 
				    // The insert and update below do not write DR, so this value only ever comes
				    // from the database.
				    Obj._dr = System.Convert.ToBoolean(dr["dr"].ToString()); 
			    }

			}
		}
		protected override void CmdPrepare(System.Data.SqlClient.SqlCommand oraCmd)
		{
			WmsOrderRequest_base tmpObj=(WmsOrderRequest_base)modelObj;
			// An unmatched _op_flag leaves _strSql with its previous value, which is still written
			// to CommandText.
			switch (_op_flag)
			{
				
				case (int)DBOP.AddNew:
				// The column and placeholder lists are built from the object. A null string field
				// is left out of the insert entirely and gets no value from this statement.
				_strSql = "INSERT INTO dbo.T_WMSORDERREQUEST({0}) VALUES({1} )";
				_strSql=string.Format(_strSql , getFields (tmpObj),getValues (tmpObj));
				break;
				
				case (int)DBOP.Modify:
				_strSql = "UPDATE dbo.T_WMSORDERREQUEST " +
				"SET ORDERNO = @ORDERNO,ORDERTYPE = @ORDERTYPE,ORDERTYPENAME = @ORDERTYPENAME,OWNERCODE = @OWNERCODE,OWNER = @OWNER,STATE = @STATE,ORDERDATE = @ORDERDATE,DESCRIPTION = @DESCRIPTION,OPERATER = @OPERATER,REQUESTBY = @REQUESTBY,REQUESTDATE = @REQUESTDATE,APPROVEDBY = @APPROVEDBY,APPROVEDATE = @APPROVEDATE,TOWAREHOUSE = @TOWAREHOUSE,WHTYPE = @WHTYPE,TOWHTYPE = @TOWHTYPE,VENDERNO = @VENDERNO,CUSTOMERID = @CUSTOMERID,REFERORDERNO = @REFERORDERNO,LASTMODIFIED = getdate() ";
				_strSql+=" WHERE ID = @ID";
				break;
				
				case (int)DBOP.DeleteFalse:
				_strSql = "delete from dbo.T_WMSORDERREQUEST";
				_strSql+=" WHERE ID = @ID";
				break;

				case (int)DBOP.GetModel:
				_strSql = "SELECT * FROM dbo.T_WMSORDERREQUEST";
				_strSql+=" WHERE ID = @ID";
				break;

				case (int)DBOP.ShowList:
				_strSql = "SELECT * FROM dbo.T_WMSORDERREQUEST ";
				_strSql += " WHERE DR =1 ";
                // A positive rownumEnd switches to the paged form. With _rownumStart 21 and
                // _rownumEnd 40, the result holds the 21st to 40th newest live orders by ID.
                if (rownumEnd > 0 )
                {
                    _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSORDERREQUEST WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                }
                // Appended after either form, so callers read the rows first and the live count
                // second.
                _strSql += ";SELECT COUNT(*) FROM T_WMSORDERREQUEST  WHERE DR =1";
				break;
               

				case (int)DBOP.SelectAll :
				_strSql = "SELECT * FROM dbo.T_WMSORDERREQUEST  ";
				_strSql += " WHERE DR =1";
                _strSql += ";SELECT COUNT(*) FROM T_WMSORDERREQUEST  WHERE DR =1";
				break;

                // Returns the largest ID among live rows only; rows with DR = 0 are ignored.
                case (int)DBOP.MaxValue:
                _strSql = "SELECT MAX(ID)  FROM dbo.T_WMSORDERREQUEST  ";
                _strSql += " WHERE DR =1";
                break;
                case (int)DBOP.Count:
                _strSql = "SELECT COUNT(*) FROM T_WMSORDERREQUEST  WHERE DR =1";
                break;
			}
            oraCmd.CommandText = _strSql;
            fillParameters(oraCmd, tmpObj);

		}
		
		
		/// <summary>
		/// Builds the comma-separated INSERT column list. String fields appear only when not null,
		/// while the numeric columns, guarded by 1==0, which is always false, are always present.
		/// Since ORDERTYPE is always added, the list is never empty, and Substring only drops the
		/// trailing comma. With only _orderNo set among the strings, the result is
		/// ORDERNO,ORDERTYPE,STATE,OPERATER,REQUESTBY,APPROVEDBY,TOWAREHOUSE,WHTYPE,TOWHTYPE,CUSTOMERID.
		/// </summary>
		private string getFields(WmsOrderRequest_base tmpObj)
		{
            string strfields = "";

            strfields += (tmpObj._orderNo == null ? "" : "ORDERNO,");
            strfields += (1==0 ? "" : "ORDERTYPE,");
            strfields += (tmpObj._orderTypeName == null ? "" : "ORDERTYPENAME,");
            strfields += (tmpObj._ownerCode == null ? "" : "OWNERCODE,");
            strfields += (tmpObj._owner == null ? "" : "OWNER,");
            strfields += (1==0 ? "" : "STATE,");
            strfields += (tmpObj._orderDate == null ? "" : "ORDERDATE,");
            strfields += (tmpObj._description == null ? "" : "DESCRIPTION,");
            strfields += (1==0 ? "" : "OPERATER,");
            strfields += (1==0 ? "" : "REQUESTBY,");
            strfields += (tmpObj._requestDate == null ? "" : "REQUESTDATE,");
            strfields += (1==0 ? "" : "APPROVEDBY,");
            strfields += (tmpObj._approveDate == null ? "" : "APPROVEDATE,");
            strfields += (1==0 ? "" : "TOWAREHOUSE,");
            strfields += (1==0 ? "" : "WHTYPE,");
            strfields += (1==0 ? "" : "TOWHTYPE,");
            strfields += (tmpObj._venderNo == null ? "" : "VENDERNO,");
            strfields += (1==0 ? "" : "CUSTOMERID,");
            strfields += (tmpObj._referOrderNo == null ? "" : "REFERORDERNO,");
			 return strfields.Substring(0, strfields.Length - 1); 
		}
		/// <summary>
		/// Mirrors getFields entry for entry with @-prefixed names. The two must keep the same
		/// order and the same tests, because VALUES pairs each placeholder with a column by
		/// position.
		/// </summary>
		private string getValues(WmsOrderRequest_base tmpObj)
		{
            string strValues = "";

            strValues += (tmpObj._orderNo == null ? "" : "@ORDERNO,");
            strValues += (1==0 ? "" : "@ORDERTYPE,");
            strValues += (tmpObj._orderTypeName == null ? "" : "@ORDERTYPENAME,");
            strValues += (tmpObj._ownerCode == null ? "" : "@OWNERCODE,");
            strValues += (tmpObj._owner == null ? "" : "@OWNER,");
            strValues += (1==0 ? "" : "@STATE,");
            strValues += (tmpObj._orderDate == null ? "" : "@ORDERDATE,");
            strValues += (tmpObj._description == null ? "" : "@DESCRIPTION,");
            strValues += (1==0 ? "" : "@OPERATER,");
            strValues += (1==0 ? "" : "@REQUESTBY,");
            strValues += (tmpObj._requestDate == null ? "" : "@REQUESTDATE,");
            strValues += (1==0 ? "" : "@APPROVEDBY,");
            strValues += (tmpObj._approveDate == null ? "" : "@APPROVEDATE,");
            strValues += (1==0 ? "" : "@TOWAREHOUSE,");
            strValues += (1==0 ? "" : "@WHTYPE,");
            strValues += (1==0 ? "" : "@TOWHTYPE,");
            strValues += (tmpObj._venderNo == null ? "" : "@VENDERNO,");
            strValues += (1==0 ? "" : "@CUSTOMERID,");
            strValues += (tmpObj._referOrderNo == null ? "" : "@REFERORDERNO,");
			return strValues.Substring(0, strValues.Length - 1); 
		}
		/// <summary>
		/// Binds the parameters for the SQL chosen in CmdPrepare. Every placeholder in that text
		/// needs a parameter with the same name here, or execution fails.
		/// </summary>
		private void fillParameters(System.Data.SqlClient.SqlCommand oraCmd, WmsOrderRequest_base tmpObj)
		{
            switch (_op_flag)
            {
                case (int)DBOP.GetModel:
                case (int)DBOP.DeleteFalse:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case (int)DBOP.MaxValue:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case (int)DBOP.ShowList:
                    // Uses the same rownumEnd test as CmdPrepare, so the paging parameters exist
                    // exactly when the paged text names them.
                    if (rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    }
                    break;

                case (int)DBOP.Count:
                case (int)DBOP.SelectAll:
                    break;
                case (int)DBOP.Modify:
                    // Modify binds every column unconditionally, matching the fixed SET list in
                    // CmdPrepare.
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    oraCmd.Parameters.AddWithValue("@ORDERNO", VerifyDbnull(tmpObj._orderNo));
                    oraCmd.Parameters.AddWithValue("@ORDERTYPE", VerifyDbnull(tmpObj._orderType));
                    oraCmd.Parameters.AddWithValue("@ORDERTYPENAME", VerifyDbnull(tmpObj._orderTypeName));
                    oraCmd.Parameters.AddWithValue("@OWNERCODE", VerifyDbnull(tmpObj._ownerCode));
                    oraCmd.Parameters.AddWithValue("@OWNER", VerifyDbnull(tmpObj._owner));
                    oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
                    oraCmd.Parameters.AddWithValue("@ORDERDATE", VerifyDbnull(tmpObj._orderDate));
                    oraCmd.Parameters.AddWithValue("@DESCRIPTION", VerifyDbnull(tmpObj._description));
                    oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
                    oraCmd.Parameters.AddWithValue("@REQUESTBY", VerifyDbnull(tmpObj._requestBy));
                    oraCmd.Parameters.AddWithValue("@REQUESTDATE", VerifyDbnull(tmpObj._requestDate));
                    oraCmd.Parameters.AddWithValue("@APPROVEDBY", VerifyDbnull(tmpObj._approvedBy));
                    oraCmd.Parameters.AddWithValue("@APPROVEDATE", VerifyDbnull(tmpObj._approveDate));
                    oraCmd.Parameters.AddWithValue("@TOWAREHOUSE", VerifyDbnull(tmpObj._toWareHouse));
                    oraCmd.Parameters.AddWithValue("@WHTYPE", VerifyDbnull(tmpObj._WhType));
                    oraCmd.Parameters.AddWithValue("@TOWHTYPE", VerifyDbnull(tmpObj._toWhType));
                    oraCmd.Parameters.AddWithValue("@VENDERNO", VerifyDbnull(tmpObj._venderNo));
                    oraCmd.Parameters.AddWithValue("@CUSTOMERID", VerifyDbnull(tmpObj._customerId));
                    oraCmd.Parameters.AddWithValue("@REFERORDERNO", VerifyDbnull(tmpObj._referOrderNo));
                    break;
                case (int)DBOP.AddNew:
                    // Each null test here repeats the one in getFields and getValues, so a
                    // parameter is bound exactly when its placeholder was written into VALUES.
                    // Changing one of the three without the others breaks the insert.
                    if (tmpObj._orderNo != null) oraCmd.Parameters.AddWithValue("@ORDERNO", VerifyDbnull(tmpObj._orderNo));
                    oraCmd.Parameters.AddWithValue("@ORDERTYPE", VerifyDbnull(tmpObj._orderType));
                    if (tmpObj._orderTypeName != null) oraCmd.Parameters.AddWithValue("@ORDERTYPENAME", VerifyDbnull(tmpObj._orderTypeName));
                    if (tmpObj._ownerCode != null) oraCmd.Parameters.AddWithValue("@OWNERCODE", VerifyDbnull(tmpObj._ownerCode));
                    if (tmpObj._owner != null) oraCmd.Parameters.AddWithValue("@OWNER", VerifyDbnull(tmpObj._owner));
                    oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
                    if (tmpObj._orderDate != null) oraCmd.Parameters.AddWithValue("@ORDERDATE", VerifyDbnull(tmpObj._orderDate));
                    if (tmpObj._description != null) oraCmd.Parameters.AddWithValue("@DESCRIPTION", VerifyDbnull(tmpObj._description));
                    oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
                    oraCmd.Parameters.AddWithValue("@REQUESTBY", VerifyDbnull(tmpObj._requestBy));
                    if (tmpObj._requestDate != null) oraCmd.Parameters.AddWithValue("@REQUESTDATE", VerifyDbnull(tmpObj._requestDate));
                    oraCmd.Parameters.AddWithValue("@APPROVEDBY", VerifyDbnull(tmpObj._approvedBy));
                    if (tmpObj._approveDate != null) oraCmd.Parameters.AddWithValue("@APPROVEDATE", VerifyDbnull(tmpObj._approveDate));
                    oraCmd.Parameters.AddWithValue("@TOWAREHOUSE", VerifyDbnull(tmpObj._toWareHouse));
                    oraCmd.Parameters.AddWithValue("@WHTYPE", VerifyDbnull(tmpObj._WhType));
                    oraCmd.Parameters.AddWithValue("@TOWHTYPE", VerifyDbnull(tmpObj._toWhType));
                    if (tmpObj._venderNo != null) oraCmd.Parameters.AddWithValue("@VENDERNO", VerifyDbnull(tmpObj._venderNo));
                    oraCmd.Parameters.AddWithValue("@CUSTOMERID", VerifyDbnull(tmpObj._customerId));
                    if (tmpObj._referOrderNo != null) oraCmd.Parameters.AddWithValue("@REFERORDERNO", VerifyDbnull(tmpObj._referOrderNo));
                    break;
            }

		}
        protected override ZalviRo.Utils.enumDbInstance instance
        {
            get
            {
                // Order requests report enumDbInstance.wms, while role data reports oes.
                return ZalviRo.Utils.enumDbInstance.wms;
            }
        }
        #endregion
    }
    /// <summary>
    /// WMS生成订单数据操作
    /// </summary>
    [Serializable]
    class WmsOrderRequest_Imp : WmsOrderRequest_base_Imp
    {
        protected override void CmdPrepare(System.Data.SqlClient.SqlCommand sqlCmd)
        {
            // Base SQL and parameters are set first. A matching custom case then replaces
            // CommandText, while parameters already bound stay on sqlCmd.
            base.CmdPrepare(sqlCmd);

            WmsOrderRequest tmpObj = (WmsOrderRequest)modelObj;
            switch (_cust_op_flag)
            {
                case (int)DBOP.Search:
                    // CmdParameters[0] is spliced in as SQL text after DR = 1 in both the page and
                    // count queries. With _rownumStart 1 and _rownumEnd 15, the first result set
                    // holds the 15 newest matching orders and the second holds the total match
                    // count.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsOrderRequest  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString(); //查条件...
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql = _strSql + ";SELECT COUNT(*) FROM t_wmsOrderRequest  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START",_rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END",_rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;
                case (int)DBOP.Custom1:
                    // Has no DR filter, so a row with DR = 0 is returned as well.
                    _strSql = "SELECT * FROM t_wmsOrderRequest WHERE orderNo = @orderNo";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@orderNo", tmpObj.CmdParameters[0]);
                    break;
                case (int)DBOP.Custom2:
                    // Reads the detail rows for one order through the v_wmsOrderDetail view.
                    _strSql = "SELECT * FROM v_wmsOrderDetail WHERE orderNo = @orderNo";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@orderNo", tmpObj.CmdParameters[0]);
                    break;
                case (int)DBOP.Custom3:
                    // Both statements run in one batch and share @orderNo. They remove the order
                    // header and its detail rows outright instead of setting DR.
                    _strSql = "DELETE FROM t_wmsOrderRequest WHERE orderNo = @orderNo";
                    _strSql += ";DELETE FROM t_wmsOrderDetail WHERE orderNo = @orderNo";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@orderNo", tmpObj.CmdParameters[0]);
                    break;
            }
        }

    }

}
