/*
 * Maps T_TMSSTOCK rows onto TmsStock_base objects and builds the SqlCommand for each standard
 * operation selected by _op_flag. CmdPrepare picks the SQL text first, then fillParameters adds
 * the parameters for that flag; both read the same _op_flag and the object held in modelObj. The
 * codes are 1 insert, 2 update by ID, 3 delete by ID, 4 select by ID, 5 list with optional paging,
 * 7 full list, 8 highest ID and 9 row count. The instance property reports TMS as the database for
 * all of them.
 */
using System;

using System.Data.SqlClient;
using System.Data;

using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;
namespace ZalviRo.wms.Data.Model
{
#region TmsStock_base_Imp

[Serializable]
internal class TmsStock_base_Imp : BaseModel_Imp
{
    /// <summary>
    /// 填充单个对象
    /// </summary>
    /// <param name="dr"></param>
    /// <param name="obj"></param>
    protected override void datarowToModel(System.Data.DataRow dr, BaseModel obj)
    {
        if (dr != null)
        {
            TmsStock_base tmpObj = (TmsStock_base)obj;

            // A column is copied only when the row has it and it is not null, so a SELECT
            // returning fewer columns fills just those fields and leaves the rest at their current
            // values.
            if (dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull))
            {
                // Because the value goes through ToString, a non-numeric value throws
                // FormatException here rather than a cast error.
                tmpObj.ID = Convert.ToInt32(dr["id"].ToString());
            }

            if (dr.Table.Columns.Contains("locationId") && !(dr["locationId"] is DBNull))
            {
                tmpObj._locationId = dr["locationId"].ToString();
            }

            if (dr.Table.Columns.Contains("pickOrderNo") && !(dr["pickOrderNo"] is DBNull))
            {
                tmpObj._pickOrderNo = dr["pickOrderNo"].ToString();
            }

            if (dr.Table.Columns.Contains("count") && !(dr["count"] is DBNull))
            {
                tmpObj._count = Convert.ToInt32(dr["count"].ToString());
            }

            if (dr.Table.Columns.Contains("state") && !(dr["state"] is DBNull))
            {
                tmpObj._state = Convert.ToInt32(dr["state"].ToString());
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
                // The string form of a bit column's bool is "True" or "False", which
                // Convert.ToBoolean accepts.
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
        // modelObj must be a TmsStock_base; any other type throws InvalidCastException before any
        // SQL is set.
        TmsStock_base tmpObj = (TmsStock_base)modelObj;
        switch (_op_flag)
        {
            case 1:
                {
                    // Only the five editable columns are inserted; ID, LASTMODIFIED, CREATETIME
                    // and DR are not supplied by this command.
                    _strSql = "INSERT INTO dbo. T_TMSSTOCK(LOCATIONID,PICKORDERNO,COUNT,STATE,OPERATER) VALUES(@LOCATIONID,@PICKORDERNO,@COUNT,@STATE,@OPERATER)";
                    break;
                }
            case 2:
                {
                    // Update also stamps LASTMODIFIED on the server with getdate(), so the
                    // object's own value for that field is never written back.
                    _strSql = "UPDATE dbo.T_TMSSTOCK SET LOCATIONID = @LOCATIONID,PICKORDERNO = @PICKORDERNO,COUNT = @COUNT,STATE = @STATE,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;
                }
            case 3:
                {
                    _strSql = "delete from dbo.T_TMSSTOCK  WHERE ID = @ID";
                    break;
                }
            case 4:
                {
                    _strSql = "SELECT * FROM dbo.T_TMSSTOCK  WHERE ID = @ID";
                    break;
                }
            case 5:
                {
                    _strSql = "SELECT * FROM dbo.T_TMSSTOCK  WHERE DR =1 ";
                    //如果指定返回结果的行数,就采取分页模式
                    if (this.rownumEnd > 0)
                    {
                        // ROW_NUMBER over ID descending numbers the newest row 1, so @START=11 and
                        // @END=20 return the second page of ten.
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo "
                        + "                            FROM dbo.T_TMSSTOCK WHERE DR =1 )AS SORTEDTB WHERE DR =1 "
                        + "AND sortNo BETWEEN @START AND @END";
                    }
                    // This second statement is appended in both branches, so the result always
                    // holds two tables: the rows, then the count of all DR = 1 rows regardless of
                    // the page.
                    _strSql += ";SELECT COUNT(*) FROM T_TMSSTOCK  WHERE DR =1";
                    break;
                }
            //不需分页版本
            case 7:
                {
                    _strSql = "SELECT * FROM dbo.T_TMSSTOCK   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_TMSSTOCK  WHERE DR =1";
                    break;
                }
            case 8:
                {
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_TMSSTOCK   WHERE DR =1";
                    break;
                }
            case 9:
                {
                    _strSql = "SELECT COUNT(*) FROM T_TMSSTOCK  WHERE DR =1";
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
    private void fillParameters(SqlCommand oraCmd, TmsStock_base tmpObj)
    {
        // Checks run in order and each return ends the method, so only flags 1 and 2 ever reach
        // the field parameters at the bottom.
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
            // Without a positive rownumEnd, CmdPrepare chose the unpaged text, which has no @START
            // or @END, so none are added.
            if (this.rownumEnd > 0)
            {
                oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
            }
            return;
        }
        if (_op_flag == 0 || _op_flag == 7)
        {
            return;
        }
        if (_op_flag == 2)
        {
            // Update needs @ID for its WHERE clause and then falls through to the shared field
            // parameters; insert skips this step.
            oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
        }
        if (_op_flag != 2 && _op_flag != 1)
        {
            return;
        }
        // Each value passes through VerifyDbnull before binding, and these names must match the
        // placeholders in both the insert and the update text.
        oraCmd.Parameters.AddWithValue("@LOCATIONID", VerifyDbnull(tmpObj._locationId));
        oraCmd.Parameters.AddWithValue("@PICKORDERNO", VerifyDbnull(tmpObj._pickOrderNo));
        oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count));
        oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
        oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
    }

    protected override ZalviRo.Utils.enumDbInstance instance
    {
        get
        {
            return ZalviRo.Utils.enumDbInstance.TMS;
        }
    }

}
#endregion
}
