/*
 * Maps rows of dbo.T_WMSSTOCKMAINTAIN to WmsStockMaintain_base objects and builds the SQL and
 * parameters for each operation on that table. It keeps no O-prefixed copies: OPInsert and
 * OPUpdate use fixed statements that write all fourteen data columns every time, and every field
 * is bound whether set or not. CmdPrepare picks the text from _op_flag and sets it on the command.
 * It then calls fillParameters, which binds the key or paging values for the flag and then the
 * shared column values for inserts and updates.
 */
using System; 
using System.Data;
using ZalviRo.Data.BaseObject;
using System.Data.SqlClient; 
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
   [Serializable]
    class WmsStockMaintain_base_Imp : BaseModel_Imp
    {  
		/// <summary>
		/// Copies column by column: a null row does nothing, absent or DBNull columns leave the
		/// field as it was, and obj must be a WmsStockMaintain_base or the cast throws.
		/// </summary>
		protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            if (dr != null)
            {
            	WmsStockMaintain_base tmpObj = (WmsStockMaintain_base)obj; 
		         if (dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull))
                        {
                            tmpObj.ID = Convert.ToInt32(dr["id"].ToString());
                        }
                        if (dr.Table.Columns.Contains("goodsId") && !(dr["goodsId"] is DBNull))
                        {
                            tmpObj._goodsId= dr["goodsId"].ToString();
                        }
                        if (dr.Table.Columns.Contains("skuId") && !(dr["skuId"] is DBNull))
                        {
                            tmpObj._skuId = Convert.ToInt32(dr["skuId"].ToString());
                        }
                        if (dr.Table.Columns.Contains("skuCode") && !(dr["skuCode"] is DBNull))
                        {
                            tmpObj._skuCode= dr["skuCode"].ToString();
                        }
                        if (dr.Table.Columns.Contains("batch") && !(dr["batch"] is DBNull))
                        {
                            tmpObj._batch= dr["batch"].ToString();
                        }
                        if (dr.Table.Columns.Contains("locationId") && !(dr["locationId"] is DBNull))
                        {
                            tmpObj._locationId= dr["locationId"].ToString();
                        }
                        if (dr.Table.Columns.Contains("productDate") && !(dr["productDate"] is DBNull))
                        {
                            tmpObj._productDate= dr["productDate"].ToString();
                        }
                        if (dr.Table.Columns.Contains("validDate") && !(dr["validDate"] is DBNull))
                        {
                            tmpObj._validDate= dr["validDate"].ToString();
                        }
                        if (dr.Table.Columns.Contains("count") && !(dr["count"] is DBNull))
                        {
                            // count, mcount and issueCount are parsed from text with
                            // Convert.ToDecimal, so a quantity such as 2.5 is kept, whereas the
                            // Convert.ToInt32 columns throw on such text.
                            tmpObj._count = Convert.ToDecimal(dr["count"].ToString());
                        }
                        if (dr.Table.Columns.Contains("mcount") && !(dr["mcount"] is DBNull))
                        {
                            tmpObj._mcount = Convert.ToDecimal(dr["mcount"].ToString());
                        }
                        if (dr.Table.Columns.Contains("issueCount") && !(dr["issueCount"] is DBNull))
                        {
                            tmpObj._issueCount = Convert.ToDecimal(dr["issueCount"].ToString());
                        }
                        if (dr.Table.Columns.Contains("issueType") && !(dr["issueType"] is DBNull))
                        {
                            tmpObj._issueType = Convert.ToInt32(dr["issueType"].ToString());
                        }
                        if (dr.Table.Columns.Contains("details") && !(dr["details"] is DBNull))
                        {
                            tmpObj._details= dr["details"].ToString();
                        }
                        if (dr.Table.Columns.Contains("description") && !(dr["description"] is DBNull))
                        {
                            tmpObj._description= dr["description"].ToString();
                        }
                        if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull))
                        {
                            tmpObj._operater = Convert.ToInt32(dr["operater"].ToString());
                        }
                        if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull))
                        {
                            tmpObj._lastmodified= dr["lastmodified"].ToString();
                        }
                        if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is DBNull))
                        {
                            tmpObj._createtime= dr["createtime"].ToString();
                        }
                        if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull))
                        {
                            tmpObj._dr = Convert.ToBoolean(dr["dr"].ToString());
                        }
			}
        }

	protected override void CmdPrepare(SqlCommand oraCmd)
        {
            WmsStockMaintain_base tmpObj = (WmsStockMaintain_base)modelObj;
            switch (_op_flag)
            {
                case (int)enumDBOption.OPInsert:
                     // The column list is fixed, so all fourteen placeholders need a parameter on
                     // every insert; ID, dr, createtime and lastmodified are never written here.
                     _strSql = "INSERT INTO dbo. T_WMSSTOCKMAINTAIN(GOODSID,SKUID,SKUCODE,BATCH,LOCATIONID,PRODUCTDATE,VALIDDATE,COUNT,MCOUNT,ISSUECOUNT,ISSUETYPE,DETAILS,DESCRIPTION,OPERATER) VALUES(@GOODSID,@SKUID,@SKUCODE,@BATCH,@LOCATIONID,@PRODUCTDATE,@VALIDDATE,@COUNT,@MCOUNT,@ISSUECOUNT,@ISSUETYPE,@DETAILS,@DESCRIPTION,@OPERATER)";

                    break;
                case (int)enumDBOption.OPUpdate:
                    // Overwrites all fourteen data columns, not just edited ones, and sets
                    // LASTMODIFIED on the server; the row is picked by ID with no DR test.
                    _strSql = "UPDATE dbo.T_WMSSTOCKMAINTAIN SET GOODSID = @GOODSID,SKUID = @SKUID,SKUCODE = @SKUCODE,BATCH = @BATCH,LOCATIONID = @LOCATIONID,PRODUCTDATE = @PRODUCTDATE,VALIDDATE = @VALIDDATE,COUNT = @COUNT,MCOUNT = @MCOUNT,ISSUECOUNT = @ISSUECOUNT,ISSUETYPE = @ISSUETYPE,DETAILS = @DETAILS,DESCRIPTION = @DESCRIPTION,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;
                case (int)enumDBOption.OPDelete:
                    _strSql = "delete from dbo.T_WMSSTOCKMAINTAIN  WHERE ID = @ID";
                    break;
                case (int)enumDBOption.OPGetObject:
                    _strSql = "SELECT * FROM dbo.T_WMSSTOCKMAINTAIN  WHERE ID = @ID";
                    break;
                case (int)enumDBOption.OPGetObjectArray:
                    _strSql = "SELECT * FROM dbo.T_WMSSTOCKMAINTAIN  WHERE DR =1 ";

                     //分页语句
                    if (rownumEnd > 0)
                    {
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSSTOCKMAINTAIN WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    }
                    // The count is appended after either query, paged or not, so this flag always
                    // returns two result sets. The second holds the total of DR = 1 rows, not the
                    // page size: a page of 10 from 95 rows yields those 10 rows and then 95.
                    _strSql += ";SELECT COUNT(*) FROM T_WMSSTOCKMAINTAIN  WHERE DR =1";
                    break;
                case (int)enumDBOption.OPGetRowCount:
                    _strSql = "SELECT * FROM dbo.T_WMSSTOCKMAINTAIN   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_WMSSTOCKMAINTAIN  WHERE DR =1";
                    break;
                case (int)enumDBOption.OPGetMaxID:
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_WMSSTOCKMAINTAIN   WHERE DR =1";
                    break;
                case (int)enumDBOption.OPGetRowCountWithoutDefault:
                    _strSql = "SELECT COUNT(*) FROM T_WMSSTOCKMAINTAIN  WHERE DR =1";
                    break; 
           }
            //给sql命令填充参数
            oraCmd.CommandText = _strSql;
            fillParameters(oraCmd, tmpObj);
        }

        /// <summary>
        /// 8.给sql命令填充参数
        /// </summary>
        void fillParameters(SqlCommand oraCmd, WmsStockMaintain_base tmpObj)
        {
            // Binds key and paging values per flag first; the column values for inserts and
            // updates follow after the switch, so both statements share one list.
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
                    // Mirrors the rownumEnd test in CmdPrepare, so the paging parameters exist
                    // only when the paged text names them.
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
                    // An update needs @ID for its WHERE clause in addition to the shared column
                    // values; an insert takes no ID.
                    oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
                    break;
            }
            //共用参数
            if (_op_flag == (int)enumDBOption.OPUpdate || _op_flag == (int)enumDBOption.OPInsert)
            {
            	
              // These fourteen names must match the placeholders in both fixed statements; a
              // missing one makes the statement fail on an undeclared variable.
              oraCmd.Parameters.AddWithValue("@GOODSID",VerifyDbnull(tmpObj._goodsId));
              oraCmd.Parameters.AddWithValue("@SKUID",VerifyDbnull(tmpObj._skuId));
              oraCmd.Parameters.AddWithValue("@SKUCODE",VerifyDbnull(tmpObj._skuCode));
              oraCmd.Parameters.AddWithValue("@BATCH",VerifyDbnull(tmpObj._batch));
              oraCmd.Parameters.AddWithValue("@LOCATIONID",VerifyDbnull(tmpObj._locationId));
              oraCmd.Parameters.AddWithValue("@PRODUCTDATE",VerifyDbnull(tmpObj._productDate));
              oraCmd.Parameters.AddWithValue("@VALIDDATE",VerifyDbnull(tmpObj._validDate));
              oraCmd.Parameters.AddWithValue("@COUNT",VerifyDbnull(tmpObj._count));
              oraCmd.Parameters.AddWithValue("@MCOUNT",VerifyDbnull(tmpObj._mcount));
              oraCmd.Parameters.AddWithValue("@ISSUECOUNT",VerifyDbnull(tmpObj._issueCount));
              oraCmd.Parameters.AddWithValue("@ISSUETYPE",VerifyDbnull(tmpObj._issueType));
              oraCmd.Parameters.AddWithValue("@DETAILS",VerifyDbnull(tmpObj._details));
              oraCmd.Parameters.AddWithValue("@DESCRIPTION",VerifyDbnull(tmpObj._description));
              oraCmd.Parameters.AddWithValue("@OPERATER",VerifyDbnull(tmpObj._operater));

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
