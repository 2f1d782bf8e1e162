/*
 * Maps SKU rows between dbo.T_SKU and Sku_base: datarowToModel copies columns into the model's
 * internal fields, and CmdPrepare picks an SQL statement for _op_flag, after which fillParameters
 * binds exactly the parameters that statement names. Both methods read the operation code and
 * paging bounds held by the BaseModel_Imp base, so those must be set before CmdPrepare runs. Reads
 * and counts keep only rows with DR = 1, while delete removes the row outright.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;

using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    internal class Sku_base_Imp : BaseModel_Imp
    {
        /// <summary>
        /// Null rows are ignored; otherwise each column is copied only when the row's table has it
        /// and the value is not DBNull, so a row from a narrower select leaves the other fields
        /// untouched.
        /// </summary>
        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            if (dr != null)
            {
                Sku_base tmp = (Sku_base)obj;
                if (dr.Table.Columns.Contains("ID") && !(dr["ID"] is DBNull))
                {
                    // Numeric columns go through ToString() and Convert.ToInt32, so a value whose
                    // text is not an integer throws a FormatException.
                    tmp.ID = Convert.ToInt32(dr["ID"].ToString());
                }

				
				if (dr.Table.Columns.Contains("skuCode") && !(dr["skuCode"] is DBNull))
				{
					tmp._skuCode = dr["skuCode"].ToString();
				}
				

				
				if (dr.Table.Columns.Contains("skuName") && !(dr["skuName"] is DBNull))
				{
					tmp._skuName = dr["skuName"].ToString();
				}
				

				
				if (dr.Table.Columns.Contains("ownerCode") && !(dr["ownerCode"] is DBNull))
				{
					tmp._ownerCode = dr["ownerCode"].ToString();
				}
				

				
				if (dr.Table.Columns.Contains("goodsId") && !(dr["goodsId"] is DBNull))
				{
					tmp._goodsId = dr["goodsId"].ToString();
				}
				

				
				if (dr.Table.Columns.Contains("lotId") && !(dr["lotId"] is DBNull))
				{
					tmp._lotId = Convert.ToInt32(dr["lotId"].ToString());
				}
				

				
				if (dr.Table.Columns.Contains("barcode") && !(dr["barcode"] is DBNull))
				{
					tmp._barcode = dr["barcode"].ToString();
				}
				

				
				if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull))
				{
					tmp._operater = Convert.ToInt32(dr["operater"].ToString());
				}
				

                
                if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull))
                {
                    tmp._lastmodified = dr["lastmodified"].ToString();
                }
                if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is DBNull))
                {
                    tmp._createtime = dr["createtime"].ToString();
                }

                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull))
                {
                    // Convert.ToBoolean on the text needs True or False, which is what a bit
                    // column value prints.
                    tmp._dr = Convert.ToBoolean(dr["dr"].ToString());
                }
            }
        }

        protected override void CmdPrepare(SqlCommand oraCmd)
        {
            Sku_base tmpObj = (Sku_base)base.modelObj;

            switch (_op_flag)
            {
                // Code 1 inserts the seven mapped columns only, leaving out ID, DR and the time
                // columns.
                case 1:
                    _strSql = "INSERT INTO dbo. T_SKU(SKUCODE,SKUNAME,OWNERCODE,GOODSID,LOTID,BARCODE,OPERATER) VALUES(@SKUCODE,@SKUNAME,@OWNERCODE,@GOODSID,@LOTID,@BARCODE,@OPERATER)";
                    break;
                case 2:
                    _strSql = "UPDATE dbo.T_SKU SET SKUCODE = @SKUCODE,SKUNAME = @SKUNAME,OWNERCODE = @OWNERCODE,GOODSID = @GOODSID,LOTID = @LOTID,BARCODE = @BARCODE,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;
                case 3:
                    // Physical delete: the row is removed rather than marked through DR.
                    _strSql = "delete from dbo.T_SKU  WHERE ID = @ID";
                    break;
                case 4:
                    _strSql = "SELECT * FROM dbo.T_SKU  WHERE ID = @ID";
                    break;
                case 5:
                    _strSql = "SELECT * FROM dbo.T_SKU  WHERE DR =1 ";
                    // With rownumEnd at 0 or below, the whole active list is returned; above 0 it
                    // is cut to rows @START to @END numbered by ID descending, so 1 and 20 give
                    // the newest twenty.
                    if (rownumEnd > 0)
                    {
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_SKU WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    }
                    // The count is appended in both forms, so the result always carries a second
                    // result set with the total of active rows.
                    _strSql = _strSql + ";SELECT COUNT(*) FROM T_SKU  WHERE DR =1";
                    break;
                case 7:
                    _strSql = "SELECT * FROM dbo.T_SKU   WHERE DR =1";
                    _strSql = _strSql + ";SELECT COUNT(*) FROM T_SKU  WHERE DR =1";
                    break;
                case 8:
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_SKU   WHERE DR =1";
                    break;
                case 9:
                    _strSql = "SELECT COUNT(*) FROM T_SKU  WHERE DR =1";
                    break;
                // Other codes keep the earlier _strSql text, and that text is still assigned
                // below.
                default:
                    break;
            }

            # region preparecmd
            oraCmd.CommandText = _strSql;
            fillParameters(oraCmd, tmpObj);
            #endregion

        }

        /// <summary>
        /// Adds only the parameters the chosen statement names; most cases return early, and only
        /// codes 1 and 2 add column values.
        /// </summary>
        private void fillParameters(SqlCommand oraCmd, Sku_base tmpObj)
        {
            switch (_op_flag)
            {
                case 3:
                case 4:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    return;

                case 8:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    return;

                case 5:
                    // Same condition as in CmdPrepare, so @START and @END exist exactly when the
                    // paged text uses them.
                    if (rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    }
                    return;
                case 0:
                case 7:
                    //不带参数查询和分页查询
                    return;

                // Update needs @ID as well as every column value, so it breaks instead of
                // returning; SqlClient binds by name, so adding @ID first is fine.
                case 2:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
            }
            if (_op_flag == 2 || _op_flag == 1)
            {
                //插入或更新
                oraCmd.Parameters.AddWithValue("@SKUCODE", VerifyDbnull(tmpObj._skuCode));
                oraCmd.Parameters.AddWithValue("@SKUNAME", VerifyDbnull(tmpObj._skuName));
                oraCmd.Parameters.AddWithValue("@OWNERCODE", VerifyDbnull(tmpObj._ownerCode));
                oraCmd.Parameters.AddWithValue("@GOODSID", VerifyDbnull(tmpObj._goodsId));
                oraCmd.Parameters.AddWithValue("@LOTID", VerifyDbnull(tmpObj._lotId));
                oraCmd.Parameters.AddWithValue("@BARCODE", VerifyDbnull(tmpObj._barcode));
                oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
            }
        }

        protected override enumDbInstance instance
        {
            get
            {
                return enumDbInstance.instance;
            }
        }
    }
}
