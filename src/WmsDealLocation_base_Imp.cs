/*
 * Maps T_WMSDEALLOCATION rows onto WmsDealLocation_base objects and builds the SqlCommand for each
 * standard operation chosen by _op_flag, against the WMS database instance. Each row carries
 * source and target locations, goods, batch, dates, quantities, state and operator fields.
 * CmdPrepare sets the SQL for the flag and then calls fillParameters, which adds the parameters
 * that SQL uses: ID for delete, select and update, paging bounds for paged lists, and all fifteen
 * editable fields for insert and update. The list and count statements keep only rows with DR = 1.
 */
using System;

using System.Data.SqlClient;
using System.Data;

using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;
namespace ZalviRo.wms.Data.Model
{
#region WmsDealLocation_base_Imp

[Serializable]
internal class WmsDealLocation_base_Imp : BaseModel_Imp
{
    /// <summary>
    /// This override is empty, so filling from a SqlDataReader leaves the object unchanged and only
    /// the DataRow path below populates fields.
    /// </summary>
    protected override void Assem_Model(SqlDataReader reader, BaseModel obj)
    {
        
    }

    /// <summary>
    /// 填充单个对象
    /// </summary>
    /// <param name="dr"></param>
    /// <param name="obj"></param>
    protected override void datarowToModel(System.Data.DataRow dr, BaseModel obj)
    {
        if (dr != null)
        {
            WmsDealLocation_base tmpObj = (WmsDealLocation_base)obj;

            // Every column is copied only if present and non-null, so partial SELECTs or views
            // fill just the fields they return.
            if (dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull))
            {
                // ID goes through ToString and Convert.ToInt32, so a value such as 42 parses while
                // non-numeric text throws FormatException.
                tmpObj.ID = Convert.ToInt32(dr["id"].ToString());
            }

            if (dr.Table.Columns.Contains("locationFrom") && !(dr["locationFrom"] is DBNull))
            {
                tmpObj._locationFrom = dr["locationFrom"].ToString();
            }

            if (dr.Table.Columns.Contains("locationTo") && !(dr["locationTo"] is DBNull))
            {
                tmpObj._locationTo = dr["locationTo"].ToString();
            }

            if (dr.Table.Columns.Contains("goodsId") && !(dr["goodsId"] is DBNull))
            {
                tmpObj._goodsId = dr["goodsId"].ToString();
            }

            if (dr.Table.Columns.Contains("batch") && !(dr["batch"] is DBNull))
            {
                tmpObj._batch = dr["batch"].ToString();
            }

            if (dr.Table.Columns.Contains("productDate") && !(dr["productDate"] is DBNull))
            {
                // Production, validity and finish dates are held as strings in whatever form the
                // value prints, not parsed as DateTime.
                tmpObj._productDate = dr["productDate"].ToString();
            }

            if (dr.Table.Columns.Contains("validDate") && !(dr["validDate"] is DBNull))
            {
                tmpObj._validDate = dr["validDate"].ToString();
            }

            if (dr.Table.Columns.Contains("count") && !(dr["count"] is DBNull))
            {
                // Quantities use decimal, unlike the stock model's int count, so fractional
                // amounts such as 2.5 survive the mapping.
                tmpObj._count = Convert.ToDecimal(dr["count"].ToString());
            }

            if (dr.Table.Columns.Contains("outCount") && !(dr["outCount"] is DBNull))
            {
                tmpObj._outCount = Convert.ToDecimal(dr["outCount"].ToString());
            }

            if (dr.Table.Columns.Contains("manufacturer") && !(dr["manufacturer"] is DBNull))
            {
                tmpObj._manufacturer = dr["manufacturer"].ToString();
            }

            if (dr.Table.Columns.Contains("state") && !(dr["state"] is DBNull))
            {
                // State, checker, print count and operator parse as int; a non-numeric string
                // throws FormatException.
                tmpObj._state = Convert.ToInt32(dr["state"].ToString());
            }

            if (dr.Table.Columns.Contains("checkBy") && !(dr["checkBy"] is DBNull))
            {
                tmpObj._checkBy = Convert.ToInt32(dr["checkBy"].ToString());
            }

            if (dr.Table.Columns.Contains("description") && !(dr["description"] is DBNull))
            {
                tmpObj._description = dr["description"].ToString();
            }

            if (dr.Table.Columns.Contains("printCnt") && !(dr["printCnt"] is DBNull))
            {
                tmpObj._printCnt = Convert.ToInt32(dr["printCnt"].ToString());
            }

            if (dr.Table.Columns.Contains("finishedTime") && !(dr["finishedTime"] is DBNull))
            {
                tmpObj._finishedTime = dr["finishedTime"].ToString();
            }

            if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull))
            {
                tmpObj._operater = Convert.ToInt32(dr["operater"].ToString());
            }

            if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull))
            {
                tmpObj._lastmodified = dr["lastmodified"].ToString();
            }

            if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is DBNull))
            {
                tmpObj._createtime = dr["createtime"].ToString();
            }

            if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull))
            {
                // The bit column prints as "True" or "False", which Convert.ToBoolean accepts.
                tmpObj._dr = Convert.ToBoolean(dr["dr"].ToString());
            }

        }
    }

    /// <summary>
    /// 准备Command的SQL语句和Parameters
    /// </summary>
    /// <param name="oraCmd"></param>
    protected override void CmdPrepare(SqlCommand oraCmd)
    {
        // modelObj must be a WmsDealLocation_base; any other type throws InvalidCastException
        // here.
        WmsDealLocation_base tmpObj = (WmsDealLocation_base)modelObj;
        switch (_op_flag)
        {
            case 1:
                {
                    // Fifteen columns are inserted; ID, LASTMODIFIED, CREATETIME and DR are not
                    // supplied by this command.
                    _strSql = "INSERT INTO dbo. T_WMSDEALLOCATION(LOCATIONFROM,LOCATIONTO,GOODSID,BATCH,PRODUCTDATE,VALIDDATE,COUNT,OUTCOUNT,MANUFACTURER,STATE,CHECKBY,DESCRIPTION,PRINTCNT,FINISHEDTIME,OPERATER) VALUES(@LOCATIONFROM,@LOCATIONTO,@GOODSID,@BATCH,@PRODUCTDATE,@VALIDDATE,@COUNT,@OUTCOUNT,@MANUFACTURER,@STATE,@CHECKBY,@DESCRIPTION,@PRINTCNT,@FINISHEDTIME,@OPERATER)";
                    break;
                }
            case 2:
                {
                    // Sets the same fifteen columns plus a server-side LASTMODIFIED stamp, matched
                    // by @ID.
                    _strSql = "UPDATE dbo.T_WMSDEALLOCATION SET LOCATIONFROM = @LOCATIONFROM,LOCATIONTO = @LOCATIONTO,GOODSID = @GOODSID,BATCH = @BATCH,PRODUCTDATE = @PRODUCTDATE,VALIDDATE = @VALIDDATE,COUNT = @COUNT,OUTCOUNT = @OUTCOUNT,MANUFACTURER = @MANUFACTURER,STATE = @STATE,CHECKBY = @CHECKBY,DESCRIPTION = @DESCRIPTION,PRINTCNT = @PRINTCNT,FINISHEDTIME = @FINISHEDTIME,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;
                }
            case 3:
                {
                    // Delete removes the row outright by @ID instead of changing DR.
                    _strSql = "delete from dbo.T_WMSDEALLOCATION  WHERE ID = @ID";
                    break;
                }
            case 4:
                {
                    _strSql = "SELECT * FROM dbo.T_WMSDEALLOCATION  WHERE ID = @ID";
                    break;
                }
            case 5:
                {
                    // This unpaged text stays in place when rownumEnd is 0 or less.
                    _strSql = "SELECT * FROM dbo.T_WMSDEALLOCATION  WHERE DR =1 ";
                    //如果指定返回结果的行数,就采取分页模式
                    if (this.rownumEnd > 0)
                    {
                        // Rows are numbered newest ID first; with @START=1 and @END=10 the first
                        // ten such rows come back.
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo "
                        + "                            FROM dbo.T_WMSDEALLOCATION WHERE DR =1 )AS SORTEDTB WHERE DR =1 "
                        + "AND sortNo BETWEEN @START AND @END";
                    }
                    // The count statement is appended in both branches, so callers always get a
                    // second table with the full DR = 1 total.
                    _strSql += ";SELECT COUNT(*) FROM T_WMSDEALLOCATION  WHERE DR =1";
                    break;
                }
            //不需分页版本
            case 7:
                {
                    // Code 7 always returns every DR = 1 row plus the count and ignores any paging
                    // values.
                    _strSql = "SELECT * FROM dbo.T_WMSDEALLOCATION   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_WMSDEALLOCATION  WHERE DR =1";
                    break;
                }
            case 8:
                {
                    // Returns the highest ID among DR = 1 rows only.
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_WMSDEALLOCATION   WHERE DR =1";
                    break;
                }
            case 9:
                {
                    _strSql = "SELECT COUNT(*) FROM T_WMSDEALLOCATION  WHERE DR =1";
                    break;
                }
        }
        //给Command设置SQL语句
        oraCmd.CommandText = _strSql;
        //给Command设置参数集
        fillParameters(oraCmd, tmpObj);
    }
    /// <summary>
    /// 向Command中设置参数
    /// </summary>
    /// <param name="oraCmd"></param>
    private void fillParameters(SqlCommand oraCmd, WmsDealLocation_base tmpObj)
    {
        // Flags are tested in order and every early return ends the method, so only 1 and 2 reach
        // the fifteen field parameters.
        if (_op_flag == 3 || _op_flag == 4)
        {
            oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
            return;
        }
        if (_op_flag == 8)
        {
            oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
            return;
        }
        //是否分页例遍
        if (_op_flag == 5)
        {
            // A rownumEnd of 0 or less means CmdPrepare chose the unpaged text, which has no
            // @START or @END.
            if (this.rownumEnd > 0)
            {
                oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
            }
            return;
        }
        // Flag 0 and the unpaged list 7 bind no parameters.
        if (_op_flag == 0 || _op_flag == 7)
        {
            return;
        }
        if (_op_flag == 2)
        {
            // Only update gets @ID here, then it falls through to the shared field list.
            oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
        }
        if (_op_flag != 2 && _op_flag != 1)
        {
            return;
        }
        // These fifteen names must match the placeholders in both the insert and the update text,
        // and each value goes through VerifyDbnull first.
        oraCmd.Parameters.AddWithValue("@LOCATIONFROM", VerifyDbnull(tmpObj._locationFrom));
        oraCmd.Parameters.AddWithValue("@LOCATIONTO", VerifyDbnull(tmpObj._locationTo));
        oraCmd.Parameters.AddWithValue("@GOODSID", VerifyDbnull(tmpObj._goodsId));
        oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch));
        oraCmd.Parameters.AddWithValue("@PRODUCTDATE", VerifyDbnull(tmpObj._productDate));
        oraCmd.Parameters.AddWithValue("@VALIDDATE", VerifyDbnull(tmpObj._validDate));
        oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count));
        oraCmd.Parameters.AddWithValue("@OUTCOUNT", VerifyDbnull(tmpObj._outCount));
        oraCmd.Parameters.AddWithValue("@MANUFACTURER", VerifyDbnull(tmpObj._manufacturer));
        oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
        oraCmd.Parameters.AddWithValue("@CHECKBY", VerifyDbnull(tmpObj._checkBy));
        oraCmd.Parameters.AddWithValue("@DESCRIPTION", VerifyDbnull(tmpObj._description));
        oraCmd.Parameters.AddWithValue("@PRINTCNT", VerifyDbnull(tmpObj._printCnt));
        oraCmd.Parameters.AddWithValue("@FINISHEDTIME", VerifyDbnull(tmpObj._finishedTime));
        oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
    }

    protected override ZalviRo.Utils.enumDbInstance instance
    {
        get
        {
            // Reports WMS as this model's database instance, where the stock model reports TMS.
            return ZalviRo.Utils.enumDbInstance.WMS;
        }
    }

}
#endregion
}
