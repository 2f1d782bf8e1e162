/*
 * Maps the T_ROLEEMP table to RoleEmp_base. It copies query rows into the model's fields and
 * builds the SQL and parameters for each standard operation. CmdPrepare picks a statement by
 * _op_flag and sets it as the command text. It then calls fillParameters, which adds the key,
 * paging or column parameters that statement names. Listing and counting statements consider only
 * rows whose DR is 1.
 */
using System;
using System.Data;
using System.Data.SqlClient;


using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// RoleEmp:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    internal class RoleEmp_base_Imp : BaseModel_Imp
    {

        #region --构造方法--

        public RoleEmp_base_Imp() { }

        #endregion

        #region --基类--

        #region --将DataRow的内容赋值到RoleEmp_base的属性--

        /// <summary>
        //将DataRow的内容赋值到RoleEmp_base的属性
        /// </summary>
        /// <param name="dr">数据集DataRow对象</param>
        /// <param name="obj">实体类</param>
        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            // A null row leaves the model unchanged. A column is copied only when the row has it
            // and its value isn't DBNull, so a partial column set fills only those members. ID
            // goes through the public property, and every other value is written straight into an
            // internal field.
            if (dr != null)
            {
                RoleEmp_base tmpModel = (RoleEmp_base)obj;
                if (dr.Table.Columns.Contains("id") && (!dr["id"].Equals(System.DBNull.Value)))
                { tmpModel.ID = Convert.ToInt32(dr["id"].ToString()); }
                // Numbers are parsed from their string form, so "5" becomes 5, while non-numeric
                // text throws a FormatException.
                if (dr.Table.Columns.Contains("re_role") && (!dr["re_role"].Equals(System.DBNull.Value)))
                { tmpModel._re_role = Convert.ToInt32(dr["re_role"].ToString()); }
                if (dr.Table.Columns.Contains("re_employee") && (!dr["re_employee"].Equals(System.DBNull.Value)))
                { tmpModel._re_employee = Convert.ToInt32(dr["re_employee"].ToString()); }
                if (dr.Table.Columns.Contains("warehouse") && (!dr["warehouse"].Equals(System.DBNull.Value)))
                { tmpModel._warehouse = Convert.ToInt32(dr["warehouse"].ToString()); }
                if (dr.Table.Columns.Contains("operater") && (!dr["operater"].Equals(System.DBNull.Value)))
                { tmpModel._operater = Convert.ToInt32(dr["operater"].ToString()); }
                if (dr.Table.Columns.Contains("dr") && (!dr["dr"].Equals(System.DBNull.Value)))
                { tmpModel._dr = Convert.ToBoolean(dr["dr"].ToString()); }
                if (dr.Table.Columns.Contains("create_time") && (!dr["create_time"].Equals(System.DBNull.Value)))
                { tmpModel._create_time = dr["create_time"].ToString(); }
                if (dr.Table.Columns.Contains("lastmodified") && (!dr["lastmodified"].Equals(System.DBNull.Value)))
                { tmpModel._lastmodified = dr["lastmodified"].ToString(); }
            }
        }
        #endregion

        #region --CmdPrepare(SqlCommand oraCmd) SqlCommand 预处理--
        /// <summary>
        /// 预处理
        /// </summary>
        /// <param name="oraCmd">SqlCommand oraCmd</param>
        protected override void CmdPrepare(SqlCommand oraCmd)
        {
            RoleEmp_base tmpObj = (RoleEmp_base)modelObj;
            switch (_op_flag)
            {

                case (int)OpType.Insert:
                    // Only the four business columns are written; this statement sets no value for
                    // ID, DR or the timestamps.
                    _strSql = "INSERT INTO dbo. T_ROLEEMP(RE_ROLE,RE_EMPLOYEE,WAREHOUSE,OPERATER) VALUES(@RE_ROLE,@RE_EMPLOYEE,@WAREHOUSE,@OPERATER)";
                    break;
                case (int)OpType.Update:
                    // LASTMODIFIED takes the server clock on every update, regardless of what the
                    // model holds.
                    _strSql = "UPDATE dbo.T_ROLEEMP SET RE_ROLE = @RE_ROLE,RE_EMPLOYEE = @RE_EMPLOYEE,WAREHOUSE = @WAREHOUSE,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;
                case (int)OpType.Delete:
                    _strSql = "delete from dbo.T_ROLEEMP  WHERE ID = @ID";
                    break;
                case (int)OpType.FindByPK:
                    _strSql = "SELECT * FROM dbo.T_ROLEEMP  WHERE ID = @ID";
                    break;
                case (int)OpType.QueryAll:
                    // Without paging, every active row is returned.
                    _strSql = "SELECT * FROM dbo.T_ROLEEMP  WHERE DR =1 ";
                    //_rownumStart参数在可变查询方法里赋值的 结合CmdPrepare分页模糊查询使用
                    if (rownumEnd > 0)
                    {
                        // When rownumEnd is positive, active rows are ranked by descending ID and
                        // only ranks @START to @END, inclusive, are kept. For example, start 21
                        // and end 40 return the 21st to 40th newest rows.
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_ROLEEMP WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    }
                    // The count is appended in both forms, so the caller gets a second result set
                    // holding the total number of active rows for the pager.
                    _strSql += ";SELECT COUNT(*) FROM T_ROLEEMP  WHERE DR =1";
                    break;
                case (int)OpType.QueryByDr:
                    _strSql = "SELECT * FROM dbo.T_ROLEEMP   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_ROLEEMP  WHERE DR =1";
                    break;
                case (int)OpType.QueryMaxID:
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_ROLEEMP   WHERE DR =1";
                    break;
                case (int)OpType.QueryCount:
                    _strSql = "SELECT COUNT(*) FROM T_ROLEEMP  WHERE DR =1";
                    break;
            }
            // The text is set before fillParameters runs, so the parameters match the chosen
            // statement. An _op_flag with no case leaves _strSql holding whatever it held before
            // this call.
            oraCmd.CommandText = _strSql;
            fillParameters(oraCmd, tmpObj);
        }
        #endregion

        #region --填充参数--
        private void fillParameters(SqlCommand oraCmd, RoleEmp_base tmpObj)
        {
            switch (_op_flag)
            {
                case (int)OpType.Delete:
                case (int)OpType.FindByPK:
                    {
                        // Delete and FindByPK both target a single row by the model's ID.
                        oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                        break;
                    }
                case (int)OpType.QueryMaxID:
                    {
                        oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                        break;
                    }
                case (int)OpType.QueryAll:
                    if (rownumEnd > 0)
                    {
                        // These are bound under the same rownumEnd test that chose the paged
                        // statement, so the placeholders always have values.
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    }
                    break;
                case (int)OpType.QueryByDr:
                case (int)OpType.QueryCount:
                    break;
                //Update           
                case (int)OpType.Update:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
            }

            //填充参数
            if (_op_flag == (int)OpType.Update || _op_flag == (int)OpType.Insert)
            {
                // Insert and Update share these four values; Update has already received @ID in
                // the switch above.
                oraCmd.Parameters.AddWithValue("@RE_ROLE", VerifyDbnull(tmpObj._re_role));
                oraCmd.Parameters.AddWithValue("@RE_EMPLOYEE", VerifyDbnull(tmpObj._re_employee));
                oraCmd.Parameters.AddWithValue("@WAREHOUSE", VerifyDbnull(tmpObj._warehouse));
                oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
            }

        }
        #endregion

        #region --instance--
        protected override enumDbInstance instance
        {
            get
            {
                // Selects BaseInstance as the database instance for this table's commands.
                return enumDbInstance.BaseInstance;
            }
        }

        #endregion
        #endregion


    }
}
