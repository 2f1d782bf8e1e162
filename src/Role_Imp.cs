/*
 * Maps role rows to and from T_ROLE. Role_base_Imp picks SQL by _op_flag in CmdPrepare, writes it
 * to the command, and then calls fillParameters to bind the names that SQL uses. datarowToModel
 * copies a result row back into a Role_base field by field. Role_Imp runs that base step first and
 * then, by _cust_op_flag, may swap in a paged search or a lookup by role name. The list, count and
 * maximum queries read only rows with DR = 1.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    internal class Role_base_Imp : BaseModel_Imp
    {
        #region override

        protected override void Assem_Model(SqlDataReader reader, BaseModel obj)
        {
    
        }

        /// <summary>
        /// datarowToModel 的摘要说明。
        /// </summary>
        /// <param name="dr"></param>
        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            // A null row leaves obj unchanged. Each column is copied only when the table has it
            // and the value is not DBNull, so a narrower SELECT leaves the other fields as they
            // were. DataTable column lookups ignore case, so "id" also matches ID.
            if (dr != null)
            {
                Role_base Obj = (Role_base)obj;

                if (dr.Table.Columns.Contains("id") && !(dr["id"] is System.DBNull))
                {
                    Obj.ID = System.Convert.ToInt32(dr["id"].ToString());
                }

                if (dr.Table.Columns.Contains("role_4Approve") && !(dr["role_4Approve"] is System.DBNull))
                {
                    // Values pass through ToString first; a bit column yields "True" or "False",
                    // which Convert.ToBoolean accepts.
                    Obj._role_4Approve = System.Convert.ToBoolean(dr["role_4Approve"].ToString());
                }

                if (dr.Table.Columns.Contains("role_name") && !(dr["role_name"] is System.DBNull))
                {
                    Obj._role_name = dr["role_name"].ToString();
                }

                if (dr.Table.Columns.Contains("role_desc") && !(dr["role_desc"] is System.DBNull))
                {
                    Obj._role_desc = dr["role_desc"].ToString();
                }

                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is System.DBNull))
                {
                    Obj._dr = System.Convert.ToBoolean(dr["dr"].ToString());
                }

                if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is System.DBNull))
                {
                    Obj._operater = System.Convert.ToInt32(dr["operater"].ToString());
                }

                if (dr.Table.Columns.Contains("create_time") && !(dr["create_time"] is System.DBNull))
                {
                    // Timestamps are kept as the text ToString produces, not as DateTime values.
                    Obj._create_time = dr["create_time"].ToString();
                }

                if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is System.DBNull))
                {
                    Obj._lastmodified = dr["lastmodified"].ToString();
                }

            }
        }
        protected override void CmdPrepare(System.Data.SqlClient.SqlCommand oraCmd)
        {
            Role_base tmpObj = (Role_base)modelObj;
            // If _op_flag matches no case, _strSql is not reset here, and its earlier value is
            // what reaches CommandText below.
            switch (_op_flag)
            {
                case (int)DBOP.AddNew:
                    // These placeholders must match the four column names fillParameters adds for
                    // both AddNew and Modify.
                    _strSql = "INSERT INTO dbo. T_ROLE(ROLE_4APPROVE,ROLE_NAME,ROLE_DESC,OPERATER) VALUES(@ROLE_4APPROVE,@ROLE_NAME,@ROLE_DESC,@OPERATER)";
                    break;

                case (int)DBOP.Modify:
                    _strSql = "UPDATE dbo.T_ROLE " +
                    "SET ROLE_4APPROVE = @ROLE_4APPROVE,ROLE_NAME = @ROLE_NAME,ROLE_DESC = @ROLE_DESC,OPERATER = @OPERATER,LASTMODIFIED = getdate() ";
                    _strSql += " WHERE ID = @ID";
                    break;

                case (int)DBOP.DeleteFalse:
                    _strSql = "delete from dbo.T_ROLE";
                    _strSql += " WHERE ID = @ID";
                    break;

                case (int)DBOP.GetModel:
                    _strSql = "SELECT * FROM dbo.T_ROLE";
                    _strSql += " WHERE ID = @ID";
                    break;

                case (int)DBOP.ShowList:
                    _strSql = "SELECT * FROM dbo.T_ROLE ";
                    _strSql += " WHERE DR =1 ";
                    // Only a positive rownumEnd switches to paging. ROW_NUMBER numbers the live
                    // rows from 1 by descending ID, so @START 1 and @END 10 return the ten newest;
                    // otherwise every live row is returned.
                    if (rownumEnd > 0 )
                    {
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_ROLE WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    }
                    // Appended after either form, so callers read the rows first and the live-row
                    // count second.
                    _strSql += ";SELECT COUNT(*) FROM T_ROLE  WHERE DR =1";
                    break;

                case (int)DBOP.SelectAll:
                    _strSql = "SELECT * FROM dbo.T_ROLE  ";
                    _strSql += " WHERE DR =1";
                    // Gives the same two result sets as unpaged ShowList: every live row, then
                    // their count.
                    _strSql += ";SELECT COUNT(*) FROM T_ROLE  WHERE DR =1";
                    break;

                case (int)DBOP.MaxValue:
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_ROLE  ";
                    _strSql += " WHERE DR =1";
                    break;

                case (int)DBOP.Count:
                    _strSql = "SELECT COUNT(*) FROM T_ROLE  WHERE DR =1";
                    break;

            }
            oraCmd.CommandText = _strSql;
            // Parameters are bound after the text is set; each name fillParameters adds must match
            // a placeholder chosen above for the same _op_flag.
            fillParameters(oraCmd, tmpObj);

        }

        /// <summary>
        /// Adds key or paging parameters per operation, then the four column values shared by
        /// insert and update.
        /// </summary>
        private void fillParameters(System.Data.SqlClient.SqlCommand oraCmd, Role_base tmpObj)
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
                    // Repeats the rownumEnd test from CmdPrepare, so @START and @END are bound
                    // exactly when the paged SQL names them.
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
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;

            }
            // AddNew and Modify both name the same four columns, so their values are bound once
            // here for either operation.
            if (_op_flag == (int)DBOP.Modify || _op_flag == (int)DBOP.AddNew)
            {
                oraCmd.Parameters.AddWithValue("@ROLE_4APPROVE", VerifyDbnull(tmpObj._role_4Approve));
                oraCmd.Parameters.AddWithValue("@ROLE_NAME", VerifyDbnull(tmpObj._role_name));
                oraCmd.Parameters.AddWithValue("@ROLE_DESC", VerifyDbnull(tmpObj._role_desc));
                oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
            }
        }
        /// <summary>
        /// Role data reports enumDbInstance.oes, while the order-request classes report wms.
        /// </summary>
        protected override ZalviRo.Utils.enumDbInstance instance
        {
            get
            {
                return ZalviRo.Utils.enumDbInstance.oes;
            }
        }
        #endregion

    }
    [Serializable]
    class Role_Imp :Role_base_Imp
    {
        protected override void CmdPrepare(System.Data.SqlClient.SqlCommand sqlCmd)
        {
            // Base SQL and parameters are set first. A matching custom case then replaces
            // CommandText, leaving the earlier parameters on sqlCmd.
            base.CmdPrepare(sqlCmd);

            Role tmpObj = (Role)modelObj;
            switch (_cust_op_flag)
            {
                case (int)DBOP.Search:
                    // CmdParameters[0] is spliced in as SQL text after DR = 1 in both the page and
                    // count queries, so the total matches the filtered page.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_Role  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM t_Role  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    break;
                case (int)DBOP.Custom1:
                    // Matches on the object's _role_name rather than CmdParameters, and has no DR
                    // filter, so rows with DR = 0 match too.
                    _strSql = "SELECT * FROM t_Role WHERE ROLE_NAME = @NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", tmpObj._role_name);
                    break;
            }
        }
      

    }

}
