/*
 * Maps stock rows between the database and WmsStock_base objects for the shared model framework.
 * datarowToModel copies each present, non-null column of a DataRow into the object's fields.
 * CmdPrepare picks SQL text from _op_flag and then calls fillParameters, which binds the
 * parameters that text needs. Both switches must agree on which flags use which placeholders, and
 * the rownumEnd test appears in both so that paged SQL always gets @START and @END. Every query
 * except the by-id lookup keeps only rows with DR = 1.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    [Serializable()]
    internal class WmsStock_base_Imp : BaseModel_Imp
    {
        /// <summary>
        /// Casts obj to WmsStock_base, so any other model type throws InvalidCastException; a null
        /// row leaves the object untouched.
        /// </summary>
        protected override void datarowToModel(DataRow dr, BaseModel obj)//从DATAROW到BASEOBJECT的转化过程
        {
            if (dr != null)
            {
                WmsStock_base cobj = (WmsStock_base)obj;
                // Each column is copied only if the row's table has it and the value is not
                // DBNull, so a row from a narrower SELECT fills just those fields and leaves the
                // rest at their current values.
                if (dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull))
                {
                    cobj.ID = Convert.ToInt32(dr["id"].ToString());
                }
                if (dr.Table.Columns.Contains("skuId") && !(dr["skuId"] is DBNull))
                {
                    // Numbers go through their string form: text "12" gives 12, but an int column
                    // holding text such as "12.5" would make Convert.ToInt32 throw
                    // FormatException.
                    cobj._skuId = Convert.ToInt32(dr["skuId"].ToString());
                }
                if (dr.Table.Columns.Contains("skuCode") && !(dr["skuCode"] is DBNull))
                {
                    cobj._skuCode = dr["skuCode"].ToString();
                }
                if (dr.Table.Columns.Contains("goodsId") && !(dr["goodsId"] is DBNull))
                {
                    cobj._goodsId = dr["goodsId"].ToString();
                }
                if (dr.Table.Columns.Contains("batch") && !(dr["batch"] is DBNull))
                {
                    cobj._batch = dr["batch"].ToString();
                }
                if (dr.Table.Columns.Contains("locationId") && !(dr["locationId"] is DBNull))
                {
                    cobj._locationId = dr["locationId"].ToString();
                }
                if (dr.Table.Columns.Contains("plateId") && !(dr["plateId"] is DBNull))
                {
                    cobj._plateId = dr["plateId"].ToString();
                }
                if (dr.Table.Columns.Contains("productDate") && !(dr["productDate"] is DBNull))
                {
                    cobj._productDate = dr["productDate"].ToString();
                }
                if (dr.Table.Columns.Contains("validDate") && !(dr["validDate"] is DBNull))
                {
                    cobj._validDate = dr["validDate"].ToString();
                }
                if (dr.Table.Columns.Contains("validationTerm") && !(dr["validationTerm"] is DBNull))
                {
                    cobj._validationTerm = Convert.ToInt32(dr["validationTerm"].ToString());
                }
                if (dr.Table.Columns.Contains("count") && !(dr["count"] is DBNull))
                {
                    // The decimal's text comes from ToString and is parsed back by
                    // Convert.ToDecimal, both using the current culture.
                    cobj._count = Convert.ToDecimal(dr["count"].ToString());
                }
                if (dr.Table.Columns.Contains("countLock") && !(dr["countLock"] is DBNull))
                {
                    cobj._countLock = Convert.ToDecimal(dr["countLock"].ToString());
                }
                if (dr.Table.Columns.Contains("countOut") && !(dr["countOut"] is DBNull))
                {
                    cobj._countOut = Convert.ToDecimal(dr["countOut"].ToString());
                }
                if (dr.Table.Columns.Contains("countIn") && !(dr["countIn"] is DBNull))
                {
                    cobj._countIn = Convert.ToDecimal(dr["countIn"].ToString());
                }
                if (dr.Table.Columns.Contains("countOuting") && !(dr["countOuting"] is DBNull))
                {
                    cobj._countOuting = Convert.ToDecimal(dr["countOuting"].ToString());
                }
                if (dr.Table.Columns.Contains("preLockOut") && !(dr["preLockOut"] is DBNull))
                {
                    cobj._preLockOut = Convert.ToDecimal(dr["preLockOut"].ToString());
                }
                if (dr.Table.Columns.Contains("state") && !(dr["state"] is DBNull))
                {
                    cobj._state = Convert.ToInt32(dr["state"].ToString());
                }
                if (dr.Table.Columns.Contains("maintainDate") && !(dr["maintainDate"] is DBNull))
                {
                    cobj._maintainDate = dr["maintainDate"].ToString();
                }
                if (dr.Table.Columns.Contains("description") && !(dr["description"] is DBNull))
                {
                    cobj._description = dr["description"].ToString();
                }
                if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull))
                {
                    cobj._operater = Convert.ToInt32(dr["operater"].ToString());
                }
                if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull))
                {
                    cobj._lastmodified = dr["lastmodified"].ToString();
                }
                if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is DBNull))
                {
                    cobj._createtime = dr["createtime"].ToString();
                }
                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull))
                {
                    // A SQL bit arrives as bool, whose text "True" or "False" Convert.ToBoolean
                    // accepts; an integer column with text "1" would throw FormatException.
                    cobj._dr = Convert.ToBoolean(dr["dr"].ToString());
                }
            }
        }

        protected override void CmdPrepare(SqlCommand oraCmd)//设置业务处理命令
        {
            // Cast once so that the SQL choice and the parameter binding read the same object.
            WmsStock_base tmpObj = (WmsStock_base)modelObj;

            switch (_op_flag)
            {
                case (int)DbOpFlag.insertflag:
                    // ID, LASTMODIFIED, CREATETIME and DR are not in the column list, so this
                    // statement writes none of them.
                    _strSql = "INSERT INTO dbo. T_WMSSTOCK(SKUID,SKUCODE,GOODSID,BATCH,LOCATIONID,PLATEID,PRODUCTDATE,VALIDDATE,VALIDATIONTERM,COUNT,COUNTLOCK,COUNTOUT,COUNTIN,COUNTOUTING,PRELOCKOUT,STATE,MAINTAINDATE,DESCRIPTION,OPERATER) VALUES(@SKUID,@SKUCODE,@GOODSID,@BATCH,@LOCATIONID,@PLATEID,@PRODUCTDATE,@VALIDDATE,@VALIDATIONTERM,@COUNT,@COUNTLOCK,@COUNTOUT,@COUNTIN,@COUNTOUTING,@PRELOCKOUT,@STATE,@MAINTAINDATE,@DESCRIPTION,@OPERATER)";
                    break;
                case (int)DbOpFlag.updateflag:
                    // On every update the server clock sets LASTMODIFIED through getdate();
                    // CREATETIME and DR keep their stored values.
                    _strSql = "UPDATE dbo.T_WMSSTOCK SET SKUID = @SKUID,SKUCODE = @SKUCODE,GOODSID = @GOODSID,BATCH = @BATCH,LOCATIONID = @LOCATIONID,PLATEID = @PLATEID,PRODUCTDATE = @PRODUCTDATE,VALIDDATE = @VALIDDATE,VALIDATIONTERM = @VALIDATIONTERM,COUNT = @COUNT,COUNTLOCK = @COUNTLOCK,COUNTOUT = @COUNTOUT,COUNTIN = @COUNTIN,COUNTOUTING = @COUNTOUTING,PRELOCKOUT = @PRELOCKOUT,STATE = @STATE,MAINTAINDATE = @MAINTAINDATE,DESCRIPTION = @DESCRIPTION,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;
                case (int)DbOpFlag.deleteflag:
                    // Removes the row itself rather than clearing DR.
                    _strSql = "delete from dbo.T_WMSSTOCK  WHERE ID = @ID";
                    break;
                case (int)DbOpFlag.queryByIdflag:
                    // No DR filter here, so a row with DR = 0 is still found by its id.
                    _strSql = "SELECT * FROM dbo.T_WMSSTOCK  WHERE ID = @ID";
                    break;
                case (int)DbOpFlag.queryflag:
                    // Without paging, every DR = 1 row is returned.
                    _strSql = "SELECT * FROM dbo.T_WMSSTOCK  WHERE DR =1 ";
                    if (rownumEnd > 0)
                    {
                        // ROW_NUMBER counts rows from the highest ID down, and BETWEEN is
                        // inclusive: with @START 11 and @END 20 the page holds the 11th to 20th
                        // newest rows, ten in all.
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSSTOCK WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    }
                    // Appended to either form, so the result has two tables: the rows, then the
                    // count of all DR = 1 rows rather than only the page.
                    _strSql += ";SELECT COUNT(*) FROM T_WMSSTOCK  WHERE DR =1";
                    break;
                case (int)DbOpFlag.queryflag + 2:
                    // Same SQL as unpaged queryflag; fillParameters binds nothing for this flag.
                    _strSql = "SELECT * FROM dbo.T_WMSSTOCK   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_WMSSTOCK  WHERE DR =1";
                    break;
                case (int)DbOpFlag.queryflag + 3://获取最大主键值
                    // MAX returns NULL when no row has DR = 1.
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_WMSSTOCK   WHERE DR =1";
                    break;
                case (int)DbOpFlag.queryflag + 4://获取总数量
                    // Matches no case in fillParameters and is neither insert nor update, so it
                    // runs with no parameters.
                    _strSql = "SELECT COUNT(*) FROM T_WMSSTOCK  WHERE DR =1";
                    break;

            }
            oraCmd.CommandText = _strSql;

            fillParameters(oraCmd, tmpObj);
        }

        private void fillParameters(SqlCommand oraCmd, WmsStock_base tmpObj)
        {
            //----------设置参数部分分割线-------------------------------------
            switch (_op_flag)
            {
                case (int)DbOpFlag.deleteflag:
                case (int)DbOpFlag.queryByIdflag:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    return;
                case (int)DbOpFlag.queryflag + 3://获取最大主键值
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    return;
                case (int)DbOpFlag.queryflag:

                    // Same test as in CmdPrepare, so @START and @END are bound exactly when the
                    // paged SQL was chosen.
                    if (rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    }
                    return;
                case (int)DbOpFlag.findIfexist:
                case (int)DbOpFlag.queryflag + 2:
                    return;
                case (int)DbOpFlag.updateflag:
                    // break rather than return, so update continues into the shared column block
                    // after adding @ID; insert has no case here and reaches that block directly.
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
            }

            // Every placeholder in the INSERT and UPDATE text gets a parameter of the same name
            // here; a name dropped or misspelled on either side makes the statement fail.
            if (_op_flag == (int)DbOpFlag.updateflag || _op_flag == (int)DbOpFlag.insertflag)//这句的含义是如果是修改或者插入，添加修改和插入共通部分的字段处理
            {
            // Each value goes through VerifyDbnull before binding, and AddWithValue takes the SQL
            // type from the CLR type of what it returns.
            oraCmd.Parameters.AddWithValue("@SKUID", VerifyDbnull(tmpObj._skuId));
            oraCmd.Parameters.AddWithValue("@SKUCODE", VerifyDbnull(tmpObj._skuCode));
            oraCmd.Parameters.AddWithValue("@GOODSID", VerifyDbnull(tmpObj._goodsId));
            oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch));
            oraCmd.Parameters.AddWithValue("@LOCATIONID", VerifyDbnull(tmpObj._locationId));
            oraCmd.Parameters.AddWithValue("@PLATEID", VerifyDbnull(tmpObj._plateId));
            // Date fields are held as strings, so AddWithValue binds them as nvarchar and any
            // conversion to the column's type happens on the server.
            oraCmd.Parameters.AddWithValue("@PRODUCTDATE", VerifyDbnull(tmpObj._productDate));
            oraCmd.Parameters.AddWithValue("@VALIDDATE", VerifyDbnull(tmpObj._validDate));
            oraCmd.Parameters.AddWithValue("@VALIDATIONTERM", VerifyDbnull(tmpObj._validationTerm));
            oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count));
            oraCmd.Parameters.AddWithValue("@COUNTLOCK", VerifyDbnull(tmpObj._countLock));
            oraCmd.Parameters.AddWithValue("@COUNTOUT", VerifyDbnull(tmpObj._countOut));
            oraCmd.Parameters.AddWithValue("@COUNTIN", VerifyDbnull(tmpObj._countIn));
            oraCmd.Parameters.AddWithValue("@COUNTOUTING", VerifyDbnull(tmpObj._countOuting));
            oraCmd.Parameters.AddWithValue("@PRELOCKOUT", VerifyDbnull(tmpObj._preLockOut));
            oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
            oraCmd.Parameters.AddWithValue("@MAINTAINDATE", VerifyDbnull(tmpObj._maintainDate));
            oraCmd.Parameters.AddWithValue("@DESCRIPTION", VerifyDbnull(tmpObj._description));
            oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
                                    }
        }
        /// <summary>
        /// Returns enumDbInstance.TMP for every operation; the value does not depend on _op_flag.
        /// </summary>
        protected override enumDbInstance instance
        {
            get { return enumDbInstance.TMP; }
        }
    }


}
