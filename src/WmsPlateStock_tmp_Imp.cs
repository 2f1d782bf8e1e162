/*
 * Maps rows of table t_wmsPlateStock_tmp onto a model object and builds the SQL command for each
 * operation code. The base class reads _op_flag to choose one statement (insert, update, delete,
 * fetch by key, paged list with total, full list, max ID or count), then fillParameters binds the
 * values that statement needs. datarowToModel copies returned columns back into the model. The
 * derived class runs the base preparation first and then, when _cust_op_flag matches one of its
 * cases, sets new command text built from the model's CmdParameters. modelObj, _op_flag,
 * _cust_op_flag and the row window must be set before CmdPrepare runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;
namespace ZalviRo.wms.Data.Model
{
    #region 表基接口肄化实现WmsPlateStock_tmp_base_Imp类

    //表 t_wmsPlateStock_tmp 对应的实体WmsPlateStock_tmp_base_Imp类
    [Serializable]  
    class WmsPlateStock_tmp_base_Imp : BaseModel_Imp
    {
		/// <summary>
		/// Copies each column that is present in the row and not DBNull into its field, so a
		/// partial SELECT is accepted and absent or null columns leave the field unchanged. Numeric
		/// columns go through ToString and then Convert, so a count of 12.50 becomes decimal 12.50,
		/// while text that is not a number throws FormatException. Date columns are kept as
		/// strings.
		/// </summary>
		protected override void datarowToModel(DataRow dr,BaseModel obj)
		{

		  if(dr!=null)
			 {
				// Throws InvalidCastException if obj is not a WmsPlateStock_tmp_base.
				WmsPlateStock_tmp_base tmpObj = (WmsPlateStock_tmp_base)obj;
				if(dr.Table.Columns.Contains("id") && dr["id"]!=System.DBNull.Value)
				{
					tmpObj.ID =  Convert.ToInt32(dr["id"].ToString());
				}
				if(dr.Table.Columns.Contains("plateId") && dr["plateId"]!=System.DBNull.Value)
				{
					tmpObj._plateId= dr["plateId"].ToString();
				}
				if(dr.Table.Columns.Contains("skuId") && dr["skuId"]!=System.DBNull.Value)
				{
					tmpObj._skuId=Convert.ToInt32(dr["skuId"].ToString());
				}
				if(dr.Table.Columns.Contains("skuCode") && dr["skuCode"]!=System.DBNull.Value)
				{
					tmpObj._skuCode= dr["skuCode"].ToString();
				}
				if(dr.Table.Columns.Contains("goodsId") && dr["goodsId"]!=System.DBNull.Value)
				{
					tmpObj._goodsId= dr["goodsId"].ToString();
				}
				if(dr.Table.Columns.Contains("barcode") && dr["barcode"]!=System.DBNull.Value)
				{
					tmpObj._barcode= dr["barcode"].ToString();
				}
				if(dr.Table.Columns.Contains("batch") && dr["batch"]!=System.DBNull.Value)
				{
					tmpObj._batch= dr["batch"].ToString();
				}
				if(dr.Table.Columns.Contains("productDate") && dr["productDate"]!=System.DBNull.Value)
				{
					tmpObj._productDate=dr["productDate"].ToString();
				}
				if(dr.Table.Columns.Contains("validDate") && dr["validDate"]!=System.DBNull.Value)
				{
					tmpObj._validDate=dr["validDate"].ToString();
				}
				if(dr.Table.Columns.Contains("count") && dr["count"]!=System.DBNull.Value)
				{
					tmpObj._count=Convert.ToDecimal(dr["count"].ToString());
				}
				if(dr.Table.Columns.Contains("state") && dr["state"]!=System.DBNull.Value)
				{
					tmpObj._state=Convert.ToInt32(dr["state"].ToString());
				}
				if(dr.Table.Columns.Contains("description") && dr["description"]!=System.DBNull.Value)
				{
					tmpObj._description= dr["description"].ToString();
				}
				if(dr.Table.Columns.Contains("operater") && dr["operater"]!=System.DBNull.Value)
				{
					tmpObj._operater=Convert.ToInt32(dr["operater"].ToString());
				}
				if(dr.Table.Columns.Contains("lastmodified") && dr["lastmodified"]!=System.DBNull.Value)
				{
					tmpObj._lastmodified=dr["lastmodified"].ToString();
				}
				if(dr.Table.Columns.Contains("createtime") && dr["createtime"]!=System.DBNull.Value)
				{
					tmpObj._createtime=dr["createtime"].ToString();
				}
				if(dr.Table.Columns.Contains("dr") && dr["dr"]!=System.DBNull.Value)
				{
					// A bit column reads back as "True" or "False", which Convert.ToBoolean
					// parses.
					tmpObj._dr=Convert.ToBoolean(dr["dr"].ToString());
				}
			}
        }
        /// <summary>
        /// 默认sql语句和参数准备
        /// </summary>
        /// <param name="oraCmd">待准备的命令</param>
        protected override void CmdPrepare( SqlCommand oraCmd)
        {
			WmsPlateStock_tmp_base tmpObj = (WmsPlateStock_tmp_base)modelObj;
        	// A flag with no case leaves _strSql as it was, and that text is still sent.
        	switch(_op_flag)
            {
            case 1://添加
				// ID, LASTMODIFIED, CREATETIME and DR are not in the column list, so an insert
				// does not set them.
				_strSql ="INSERT INTO dbo. T_WMSPLATESTOCK_TMP(PLATEID,SKUID,SKUCODE,GOODSID,BARCODE,BATCH,PRODUCTDATE,VALIDDATE,COUNT,STATE,DESCRIPTION,OPERATER)"
				+" VALUES(@PLATEID,@SKUID,@SKUCODE,@GOODSID,@BARCODE,@BATCH,@PRODUCTDATE,@VALIDDATE,@COUNT,@STATE,@DESCRIPTION,@OPERATER)";
                break;
            case 2://更新
				// LASTMODIFIED is stamped with the server clock. CREATETIME and DR are not changed
				// by an update.
				_strSql ="UPDATE dbo.T_WMSPLATESTOCK_TMP SET PLATEID = @PLATEID"
					+",SKUID = @SKUID"
					+",SKUCODE = @SKUCODE"
					+",GOODSID = @GOODSID"
					+",BARCODE = @BARCODE"
					+",BATCH = @BATCH"
					+",PRODUCTDATE = @PRODUCTDATE"
					+",VALIDDATE = @VALIDDATE"
					+",COUNT = @COUNT"
					+",STATE = @STATE"
					+",DESCRIPTION = @DESCRIPTION"
					+",OPERATER = @OPERATER"
					+",LASTMODIFIED = getdate() " 
					+" WHERE ID = @ID";
                break;
            case 3://删除
				_strSql ="delete from dbo.T_WMSPLATESTOCK_TMP  WHERE ID = @ID";
				break;
            case 4://根据Key，取得一条实体数据
	    _strSql ="SELECT * FROM dbo.T_WMSPLATESTOCK_TMP  WHERE ID = @ID";
                break;
            case 5://返回对象数据集与记录总数
	    _strSql ="SELECT * FROM dbo.T_WMSPLATESTOCK_TMP  WHERE DR =1 ";
	    // Paging applies only when the end row is positive. Otherwise every row with DR = 1 is
	    // returned.
	    if(rownumEnd>0)
	    {
		// BETWEEN is inclusive. Start 11 and end 20 return the 11th to 20th rows by ID descending,
		// which is ten rows.
		_strSql = "SELECT * FROM "
			+"(SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo "
			+"FROM dbo.T_WMSPLATESTOCK_TMP WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
	    }
	    // A second result set gives the total of all DR = 1 rows regardless of the window, so the
	    // caller gets two tables.
	    _strSql +=";SELECT COUNT(*) FROM T_WMSPLATESTOCK_TMP  WHERE DR =1";
                break;
            case 7://返回对象初始实例，获得对象所有字段信息
	    _strSql ="SELECT * FROM dbo.T_WMSPLATESTOCK_TMP   WHERE DR =1";
	    _strSql +=";SELECT COUNT(*) FROM T_WMSPLATESTOCK_TMP  WHERE DR =1";
                break;
            case 8://返回最大ID值
	    _strSql ="SELECT MAX(ID)  FROM dbo.T_WMSPLATESTOCK_TMP   WHERE DR =1";
                break;
            case 9://返回记录总数
	    _strSql ="SELECT COUNT(*) FROM T_WMSPLATESTOCK_TMP  WHERE DR =1";
                break;
            }
        
            // The text is set before the parameters are bound. The derived CmdPrepare later
            // replaces it for its custom cases.
            oraCmd.CommandText = _strSql;
            fillParameters(oraCmd,tmpObj);
        }
		/// <summary>
		/// 按op_flag索异填充参数
		/// </summary>
		/// <param name="oraCmd"></param>
		/// <param name="tmpObj"></param>
        private void fillParameters(SqlCommand oraCmd,WmsPlateStock_tmp_base tmpObj)
        {
        	// This switch adds only key and paging parameters. The field values for insert and
        	// update are bound after it.
        	switch(_op_flag)
            {
            case 3://删除参数
                oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
			    break;
            case 4://取得实体类参数
                oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                break;
            case 8:
                oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                break;
            case 5:

				if(rownumEnd>0)
				{
                oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
				}
                break;
            case 0: case 7:
                //无参取得对象初始化实体
                break;
            // Flags 1 and 2 both reach this branch, but only an update needs @ID for its WHERE
            // clause.
            default://添加和更新
				
                    if(_op_flag==2)//更新时
                    {
                oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                	
                    }
                     break;
            }
		// Insert and update bind the same twelve field parameters, each passed through
		// VerifyDbnull.
		if(_op_flag==2 || _op_flag==1)
			{ 	
		                oraCmd.Parameters.AddWithValue("@PLATEID", VerifyDbnull(tmpObj._plateId));
				oraCmd.Parameters.AddWithValue("@SKUID", VerifyDbnull(tmpObj._skuId));
				oraCmd.Parameters.AddWithValue("@SKUCODE", VerifyDbnull(tmpObj._skuCode));
				oraCmd.Parameters.AddWithValue("@GOODSID", VerifyDbnull(tmpObj._goodsId));
				oraCmd.Parameters.AddWithValue("@BARCODE", VerifyDbnull(tmpObj._barcode));
				oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch));
				oraCmd.Parameters.AddWithValue("@PRODUCTDATE", VerifyDbnull(tmpObj._productDate));
				oraCmd.Parameters.AddWithValue("@VALIDDATE", VerifyDbnull(tmpObj._validDate));
				oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count));
				oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
				oraCmd.Parameters.AddWithValue("@DESCRIPTION", VerifyDbnull(tmpObj._description));
				oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
			}
        	
        }

        /// <summary>
        /// Reports enumDbInstance.COPS as the database instance for this table.
        /// </summary>
        protected override enumDbInstance instance
        {
            get{ return enumDbInstance.COPS; }
        }
    }

    #endregion
    #region 类WmsPlateStock_tmp_Imp


    [Serializable]
    class WmsPlateStock_tmp_Imp : WmsPlateStock_tmp_base_Imp
    {
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
        	// The base call runs first, so _strSql and the parameters for _op_flag are already
        	// built. If _cust_op_flag matches no case below, that command is the one that runs.
        	base.CmdPrepare(sqlCmd);
        	WmsPlateStock_tmp tmpObj =(WmsPlateStock_tmp) modelObj;
        	switch(_cust_op_flag)
            {
			case 99:
				// CmdParameters[0] is appended as raw text after "DR = 1", so it must be a
				// complete clause fragment such as "AND plateId = 'P1'", or empty.
				_strSql ="SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo "
						+" FROM t_wmsPlateStock_tmp  WHERE DR = 1 "+tmpObj.CmdParameters[0].ToString();
				_strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
				// The count query uses the same fragment, so its total matches the filtered rows
				// and not just the page.
				_strSql += ";SELECT COUNT(*) FROM t_wmsPlateStock_tmp  WHERE DR = 1 " +tmpObj.CmdParameters[0].ToString();
                sqlCmd.CommandText = _strSql;
                sqlCmd.Parameters.AddWithValue("@START",  _rownumStart);
                sqlCmd.Parameters.AddWithValue("@END",  _rownumEnd);
        		sqlCmd.CommandText=_strSql;
				break;
            case 10:
				// An exact match on plate and SKU, taken from CmdParameters[0] and [1]. There is
				// no DR filter here, unlike the base queries.
				_strSql = "SELECT * FROM t_wmsPlateStock_tmp WHERE plateId = @plateId and skuId=@skuId"; 
                sqlCmd.CommandText=_strSql;
                sqlCmd.Parameters.AddWithValue("@plateId",tmpObj.CmdParameters[0]);
                sqlCmd.Parameters.AddWithValue("@skuId",tmpObj.CmdParameters[1]);

                break;  
			case 100:
				// The wildcards are joined around the bound value on the server, so the search
				// text stays a parameter and matches anywhere in plateId.
				_strSql = "SELECT * FROM t_wmsPlateStock_tmp WHERE plateId like '%'+@NAME+'%'"; 
                sqlCmd.CommandText=_strSql;
                sqlCmd.Parameters.AddWithValue("@NAME",tmpObj.CmdParameters[0]);
                break; 
            case 200:
				// Reads from the view v_wmsPlateStockTmp instead of the table, with an exact plate
				// match.
				_strSql = "SELECT * FROM v_wmsPlateStockTmp WHERE plateId = @plateId"; 
                sqlCmd.CommandText=_strSql;
                sqlCmd.Parameters.AddWithValue("@plateId",tmpObj.CmdParameters[0]);
                break; 
            }
        }
    }
    #endregion
}
