/*
 * Maps T_WMSWAVE rows to WmsWave_base objects and builds the SqlCommand for each standard data
 * operation against the SLIS_WMS instance. CmdPrepare chooses the SQL by _op_flag and passes the
 * command to fillParameters, which adds the parameters that text names, so the two switches must
 * change together. datarowToModel copies a loaded row into the fields. WmsWave_Imp runs that
 * preparation first. For a custom flag it replaces CommandText with a paged filtered list, a
 * lookup by NAME, or a paged list of waves in one state.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// 实现类WmsWave_Imp。
    /// </summary>
    [Serializable]
    internal class WmsWave_base_Imp : BaseModel_Imp
    {

        /// <summary>
        /// Copies each column that is present and not DBNull into its field; any other column keeps
        /// the field's current value. Lookup ignores case, so "waveNo" matches a WAVENO column.
        /// type, state and operater go through their text, e.g. 3 becomes "3", then 3.
        /// </summary>
        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            if (dr != null)
            {
                WmsWave_base tmpObj = (WmsWave_base)obj;

                if (dr.Table.Columns.Contains("id") && dr["id"] != DBNull.Value)
                {
                    tmpObj.ID = System.Convert.ToInt32(dr["id"].ToString());
                }
                if (dr.Table.Columns.Contains("waveNo") && dr["waveNo"] != DBNull.Value)
                {
                    tmpObj._waveNo = dr["waveNo"].ToString();
                }

                if (dr.Table.Columns.Contains("type") && dr["type"] != DBNull.Value)
                {
                    tmpObj._type = System.Convert.ToInt32(dr["type"].ToString());
                }

                if (dr.Table.Columns.Contains("typeName") && dr["typeName"] != DBNull.Value)
                {
                    tmpObj._typeName = dr["typeName"].ToString();
                }

                if (dr.Table.Columns.Contains("state") && dr["state"] != DBNull.Value)
                {
                    tmpObj._state = System.Convert.ToInt32(dr["state"].ToString());
                }

                if (dr.Table.Columns.Contains("operater") && dr["operater"] != DBNull.Value)
                {
                    tmpObj._operater = System.Convert.ToInt32(dr["operater"].ToString());
                }

                // Relies on the bool text "True" or "False" that a bit column produces.
                if (dr.Table.Columns.Contains("dr") && dr["dr"] != DBNull.Value)
                {
                    tmpObj._dr = System.Convert.ToBoolean(dr["dr"].ToString());
                }

                // createtime and lastmodified are kept as culture-formatted text.
                if (dr.Table.Columns.Contains("createtime") && dr["createtime"] != DBNull.Value)
                {
                    tmpObj._createtime = dr["createtime"].ToString();
                }

                if (dr.Table.Columns.Contains("lastmodified") && dr["lastmodified"] != DBNull.Value)
                {
                    tmpObj._lastmodified = dr["lastmodified"].ToString();
                }

            }
        }

        /// <summary>
        /// 生成Command对象
        /// </summary>
        /// <param name="oraCmd"></param>
        protected override void CmdPrepare(SqlCommand oraCmd)
        {
            WmsWave_base tmpObj = (WmsWave_base)modelObj; ;

            // An unmatched flag leaves _strSql as it was, and that text is still assigned below.
            switch (_op_flag)
            {
                case enumOP_FLAG.INSERT:
                    // Writes only the five business columns; ID, DR and the timestamps are not set
                    // by this text.
                    _strSql = "INSERT INTO dbo. T_WMSWAVE(WAVENO,TYPE,TYPENAME,STATE,OPERATER) VALUES(@WAVENO,@TYPE,@TYPENAME,@STATE,@OPERATER)";
                    break;

                case enumOP_FLAG.UPDATE:
                    // getdate() stamps LASTMODIFIED with the server's time.
                    _strSql = "UPDATE dbo.T_WMSWAVE SET WAVENO = @WAVENO,TYPE = @TYPE,TYPENAME = @TYPENAME,STATE = @STATE,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;

                case enumOP_FLAG.DELETE:
                    // Deletes the row itself, whereas the list queries only hide rows through DR.
                    _strSql = "delete from dbo.T_WMSWAVE  WHERE ID = @ID";
                    break;

                case enumOP_FLAG.GETBYKEY:
                    // Key lookup ignores DR.
                    _strSql = "SELECT * FROM dbo.T_WMSWAVE  WHERE ID = @ID";
                    break;

                case enumOP_FLAG.FIND:
                    _strSql = "SELECT * FROM dbo.T_WMSWAVE  WHERE DR =1 ";
                    // With start 11 and end 20, the inner query numbers active waves by ID
                    // descending and the outer query keeps numbers 11 to 20.
                    if (rownumEnd > 0)
                    {
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSWAVE WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    }
                    // Appends the total active count as a second result set, the same for every
                    // page.
                    _strSql += ";SELECT COUNT(*) FROM T_WMSWAVE  WHERE DR =1";
                    break;

                case enumOP_FLAG.FIND_ALL:
                    _strSql = "SELECT * FROM dbo.T_WMSWAVE   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_WMSWAVE  WHERE DR =1";
                    break;

                case enumOP_FLAG.GET_MAX:
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_WMSWAVE   WHERE DR =1";
                    break;

                case enumOP_FLAG.GETROWCOUNT:
                    _strSql = "SELECT COUNT(*) FROM T_WMSWAVE  WHERE DR =1";
                    break;
            }


            oraCmd.CommandText = _strSql;
            // CommandText is set first; fillParameters then adds values for the placeholders in
            // it.
            fillParameters(oraCmd, tmpObj);
        }


        private void fillParameters(SqlCommand oraCmd, WmsWave_base tmpObj)
        {

            switch (_op_flag)
            {
                case enumOP_FLAG.DELETE:
                case enumOP_FLAG.GETBYKEY:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    return;
                case enumOP_FLAG.GET_MAX:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    return;
                case enumOP_FLAG.FIND:
                    // Mirrors the paging check in CmdPrepare, so the parameters line up with the
                    // text.
                    if (rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    }
                    return;
                case enumOP_FLAG.FIND_ALL:
                case enumOP_FLAG.GETROWCOUNT:
                    return;
            }

            // business data

            if (_op_flag == enumOP_FLAG.UPDATE)
            {
                oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
            }

            if (_op_flag != enumOP_FLAG.UPDATE && _op_flag != enumOP_FLAG.INSERT)
                return;

            oraCmd.Parameters.AddWithValue("@WAVENO", VerifyDbnull(tmpObj._waveNo));
            oraCmd.Parameters.AddWithValue("@TYPE", VerifyDbnull(tmpObj._type));
            oraCmd.Parameters.AddWithValue("@TYPENAME", VerifyDbnull(tmpObj._typeName));
            oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
            oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
        }

        /// <summary>
        /// 获取instance
        /// </summary>
        protected override enumDbInstance instance
        {
            // Unlike the other models here, waves use SLIS_WMS.
            get { return enumDbInstance.SLIS_WMS; }
        }


    }


    /// <summary>
    /// 实现类WmsWave_Imp。
    /// </summary>
    [Serializable]
    internal class WmsWave_Imp : WmsWave_base_Imp
    {
        /// <summary>
        /// After the base preparation, a custom flag replaces CommandText and adds its own
        /// parameters to the same command.
        /// </summary>
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            WmsWave tmpObj = (WmsWave)modelObj; ;
            switch (_cust_op_flag)
            {
                case enumCUST_OP_FLAG.CUST_OP_FLAG_99:
                    // CmdParameters[0] is spliced in as SQL after "WHERE DR = 1 " and again in the
                    // count, so it must start with a connector such as "AND STATE = 2".
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsWave  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    // Rows are numbered by ID descending, but the page comes back by ID ascending.
                    // With IDs 1 to 50, start 1 and end 10 pick IDs 50 down to 41 and return them
                    // as 41 to 50.
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID  ";
                    _strSql += ";SELECT COUNT(*) FROM t_wmsWave  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;
                case enumCUST_OP_FLAG.CUST_OP_FLAG_100:
                    // Exact match on NAME, taken from CmdParameters[0].
                    _strSql = "SELECT * FROM t_wmsWave WHERE NAME = @NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", tmpObj.CmdParameters[0]);
                    break;
                case enumCUST_OP_FLAG.CUST_OP_FLAG_200:
                    // Filters on state only, with no DR check, so soft-deleted waves are included.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsWave  WHERE state =@state ";
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID";
                    // The single @state parameter serves both statements in the batch, so the
                    // count matches the paged filter.
                    _strSql += ";SELECT COUNT(*) FROM t_wmsWave  WHERE state =@state ";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@state", tmpObj.CmdParameters[0]);
                    // The page bounds come from CmdParameters[1] and [2], not from _rownumStart
                    // and _rownumEnd as in the other paged queries.
                    sqlCmd.Parameters.AddWithValue("@START", tmpObj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@END", tmpObj.CmdParameters[2]);
                    sqlCmd.CommandText = _strSql;
                    break;
            }
        }

    }
}
