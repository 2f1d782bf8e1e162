/*
 * Maps rows of the T_WORKPLAN table to and from Workplan_base objects. datarowToModel copies
 * columns from a DataRow into the object's fields. CmdPrepare picks the SQL text from the
 * inherited _op_flag, then fillParameters binds the parameters for that same code. The two
 * switches must therefore agree on what each code means. instance routes these commands to the WMS
 * database.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// 这是一个可以由自动化工具生成的模板
	/// 类名：Workplan_base_Imp。
	/// 说明：实体类Workplan的基础数据操作imp，基本InsertModel，UpdateModel，getModel，getModelByCache，Delete，依赖基础数据库字段
    /// </summary>
    [Serializable]
    internal class Workplan_base_Imp : BaseModel_Imp
    {
        #region 可编辑字段
        /// <summary>
        /// The body is empty, so a SqlDataReader passed here sets no fields on the object.
        /// </summary>
        protected override void Assem_Model(SqlDataReader reader, BaseModel obj)
        {
        }

        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            if (dr != null)
            {
                Workplan_base tmpObj=(Workplan_base )obj;
                // Each column is copied only if the row's table has it and it is not DBNull, so a
                // partial SELECT or a null column leaves that field unchanged instead of throwing.
                // Values go through ToString and then Convert: an id of 42 becomes "42" and then
                // 42.
                if (dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull))
                {
                    tmpObj.ID = Convert.ToInt32(dr["id"].ToString());
                }
                if (dr.Table.Columns.Contains("wp_date") && !(dr["wp_date"] is DBNull))
                {
                    // The date is kept as a string, in whatever format ToString gives for the
                    // column's type.
                    tmpObj._wp_date=dr["wp_date"].ToString();
                }
                if (dr.Table.Columns.Contains("wp_emp") && !(dr["wp_emp"] is DBNull))
                {
                    tmpObj._wp_emp=Convert.ToInt32(dr["wp_emp"].ToString());
                }
                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull))
                {
                    // Convert.ToBoolean parses the text "True" or "False", which is how a bool
                    // value prints.
                    tmpObj._dr=Convert.ToBoolean(dr["dr"].ToString());
                }
                if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull))
                {
                    tmpObj._operater=Convert.ToInt32(dr["operater"].ToString());
                }
                if (dr.Table.Columns.Contains("create_time") && !(dr["create_time"] is DBNull))
                {
                    tmpObj._create_time=dr["create_time"].ToString();
                }
                if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull))
                {
                    tmpObj._lastmodified=dr["lastmodified"].ToString();
                }
            }
        }

        /// <summary>
        /// 依照特定operType构造特定的SQL语句，对SQL参数赋值
        /// 将类转化为DataRow
        /// 根据不同的_op_flag，获取不同的SQL
        /// </summary>
        /// <param name="oraCmd">需要构造的SqlCommand</param>
        protected override void CmdPrepare(SqlCommand oraCmd)
        {
            Workplan_base tmpObj = (Workplan_base)modelObj;
            // The codes are 1 insert, 2 update, 3 delete, 4 select by id, 5 page, 7 all, 8 max id
            // and 9 count. Any other code leaves _strSql as it was.
            switch (_op_flag)
            {
                case 1: //INSERT
                    // Only these three columns are written by the insert.
                    _strSql =
                        "INSERT INTO dbo. T_WORKPLAN(WP_DATE,WP_EMP,OPERATER) VALUES(@WP_DATE,@WP_EMP,@OPERATER)";
                    break;
                case 2: //UPDATE
                    // LASTMODIFIED takes the server's time, while create_time is not touched by an
                    // update.
                    _strSql =
                        "UPDATE dbo.T_WORKPLAN SET WP_DATE = @WP_DATE,WP_EMP = @WP_EMP,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;
                case 3: //DELETE
                    _strSql = "delete from dbo.T_WORKPLAN  WHERE ID = @ID";
                    break;
                case 4: //SELECT_ID
                    _strSql = "SELECT * FROM dbo.T_WORKPLAN  WHERE ID = @ID";
                    break;
                case 5: //SELECT_PAGE
                    // When rownumEnd is not positive, every active row is returned with no paging.
                    _strSql = "SELECT * FROM dbo.T_WORKPLAN  WHERE DR =1 ";

                    if (rownumEnd > 0)
                    {
                        // Rows are numbered from the highest ID down. For example, START 11 and
                        // END 20 give the second page of ten.
                        _strSql =
                            "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WORKPLAN WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    }
                    // A second result set carries the total count of active rows, so the caller
                    // receives two tables.
                    _strSql += ";SELECT COUNT(*) FROM T_WORKPLAN  WHERE DR =1";
                    break;
                case 7: //SELECT_ALL

                    _strSql = "SELECT * FROM dbo.T_WORKPLAN   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_WORKPLAN  WHERE DR =1";
                    break;
                case 8: //找到已有的最大id
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_WORKPLAN   WHERE DR =1";
                    break;
                case 9:
                    _strSql = "SELECT COUNT(*) FROM T_WORKPLAN  WHERE DR =1";
                    break;
            }

            // The command text is set first, and the parameters are bound afterwards.
            oraCmd.CommandText = _strSql;

            fillParameters(oraCmd, tmpObj);
        }

        private void fillParameters(SqlCommand oraCmd, Workplan_base tmpObj)
        {
            switch (_op_flag)
            {
                    //select_id&delete
                case 3:
                case 4:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case 8:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case 5:
                    if (rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    }
                    break;
                case 0:
                case 7:
                    break;
                case 2:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
            }

            // Only insert and update need the field values. Every other code returns here after
            // its key or paging parameters.
            if (_op_flag != 2 && _op_flag != 1)
            {
                return;
            }

            //添加datarowtomodel的内容
            oraCmd.Parameters.AddWithValue("@WP_DATE",VerifyDbnull(tmpObj._wp_date));
            // These parameter names must match the placeholders in the INSERT and UPDATE texts.
            oraCmd.Parameters.AddWithValue("@WP_EMP",VerifyDbnull(tmpObj._wp_emp));
            oraCmd.Parameters.AddWithValue("@OPERATER",VerifyDbnull(tmpObj._operater ));
        }

        #endregion

        protected override enumDbInstance instance
        {
            get
            {
                // Every command prepared by this class runs against the WMS database instance.
                return enumDbInstance.WMS;
            }
        }
    }
}
