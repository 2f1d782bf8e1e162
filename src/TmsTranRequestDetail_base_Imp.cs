/*
 * Maps T_TMSTRANREQUESTDETAIL rows to TmsTranRequestDetail_base and prepares the SQL for the
 * standard operations. Query results are copied column by column into the model's internal fields.
 * For a write or lookup, CmdPrepare chooses a statement from _op_flag and assigns it to the
 * command. It then has fillParameters bind the parameters that statement uses. Rows count as
 * active when DR equals 1.
 */
using System;
using System.Data;
using System.Data.SqlClient;


using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// TmsTranRequestDetail:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    internal class TmsTranRequestDetail_base_Imp : BaseModel_Imp
    {

        #region --构造方法--

        public TmsTranRequestDetail_base_Imp() { }

        #endregion

        #region --基类--

        #region --将DataRow的内容赋值到TmsTranRequestDetail_base的属性--

        /// <summary>
        //将DataRow的内容赋值到TmsTranRequestDetail_base的属性
        /// </summary>
        /// <param name="dr">数据集DataRow对象</param>
        /// <param name="obj">实体类</param>
        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            // A null row is ignored. Columns that are missing or DBNull keep whatever the model
            // already held, and only present, non-null columns overwrite it.
            if (dr != null)
            {
                TmsTranRequestDetail_base tmpModel = (TmsTranRequestDetail_base)obj;
                if (dr.Table.Columns.Contains("id") && (!dr["id"].Equals(System.DBNull.Value)))
                { tmpModel.ID = Convert.ToInt32(dr["id"].ToString()); }
                // transNo and pickOrderNo are kept as the text the row yields, with no parsing.
                if (dr.Table.Columns.Contains("transNo") && (!dr["transNo"].Equals(System.DBNull.Value)))
                { tmpModel._transNo = dr["transNo"].ToString(); }
                if (dr.Table.Columns.Contains("pickOrderNo") && (!dr["pickOrderNo"].Equals(System.DBNull.Value)))
                { tmpModel._pickOrderNo = dr["pickOrderNo"].ToString(); }
                // state is parsed from text, so "3" becomes 3; non-numeric text throws a
                // FormatException.
                if (dr.Table.Columns.Contains("state") && (!dr["state"].Equals(System.DBNull.Value)))
                { tmpModel._state = Convert.ToInt32(dr["state"].ToString()); }
                if (dr.Table.Columns.Contains("operater") && (!dr["operater"].Equals(System.DBNull.Value)))
                { tmpModel._operater = Convert.ToInt32(dr["operater"].ToString()); }
                if (dr.Table.Columns.Contains("lastmodified") && (!dr["lastmodified"].Equals(System.DBNull.Value)))
                { tmpModel._lastmodified = dr["lastmodified"].ToString(); }
                if (dr.Table.Columns.Contains("createtime") && (!dr["createtime"].Equals(System.DBNull.Value)))
                { tmpModel._createtime = dr["createtime"].ToString(); }
                // The flag is parsed from its text form with Convert.ToBoolean, so "True" gives
                // true.
                if (dr.Table.Columns.Contains("dr") && (!dr["dr"].Equals(System.DBNull.Value)))
                { tmpModel._dr = Convert.ToBoolean(dr["dr"].ToString()); }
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
            TmsTranRequestDetail_base tmpObj = (TmsTranRequestDetail_base)modelObj;
            switch (_op_flag)
            {

                case (int)OpType.Insert:
                    // The insert supplies only the transport number, pick order number, state and
                    // operator.
                    _strSql = "INSERT INTO dbo. T_TMSTRANREQUESTDETAIL(TRANSNO,PICKORDERNO,STATE,OPERATER) VALUES(@TRANSNO,@PICKORDERNO,@STATE,@OPERATER)";
                    break;
                case (int)OpType.Update:
                    // All four business columns are rewritten from the model, so unchanged values
                    // are written back as well. LASTMODIFIED takes getdate().
                    _strSql = "UPDATE dbo.T_TMSTRANREQUESTDETAIL SET TRANSNO = @TRANSNO,PICKORDERNO = @PICKORDERNO,STATE = @STATE,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;
                case (int)OpType.Delete:
                    // Removes the row itself rather than setting DR to 0.
                    _strSql = "delete from dbo.T_TMSTRANREQUESTDETAIL  WHERE ID = @ID";
                    break;
                case (int)OpType.FindByPK:
                    _strSql = "SELECT * FROM dbo.T_TMSTRANREQUESTDETAIL  WHERE ID = @ID";
                    break;
                case (int)OpType.QueryAll:
                    // When paging is off, all active rows come back in one set.
                    _strSql = "SELECT * FROM dbo.T_TMSTRANREQUESTDETAIL  WHERE DR =1 ";
                    //_rownumStart参数在可变查询方法里赋值的 结合CmdPrepare分页模糊查询使用
                    if (rownumEnd > 0)
                    {
                        // When rownumEnd is above 0, active rows are ranked by descending ID and
                        // ranks @START through @END are kept. For example, the third page of 10
                        // rows uses start 21 and end 30.
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_TMSTRANREQUESTDETAIL WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    }
                    // Appended to either form, so the caller receives a second result set with the
                    // active-row total.
                    _strSql += ";SELECT COUNT(*) FROM T_TMSTRANREQUESTDETAIL  WHERE DR =1";
                    break;
                case (int)OpType.QueryByDr:
                    _strSql = "SELECT * FROM dbo.T_TMSTRANREQUESTDETAIL   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_TMSTRANREQUESTDETAIL  WHERE DR =1";
                    break;
                case (int)OpType.QueryMaxID:
                    // MAX over no rows yields NULL, so an empty table gives a null result rather
                    // than 0.
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_TMSTRANREQUESTDETAIL   WHERE DR =1";
                    break;
                case (int)OpType.QueryCount:
                    _strSql = "SELECT COUNT(*) FROM T_TMSTRANREQUESTDETAIL  WHERE DR =1";
                    break;
            }
            // The text is assigned first so that fillParameters binds values for the statement
            // just chosen.
            oraCmd.CommandText = _strSql;
            fillParameters(oraCmd, tmpObj);
        }
        #endregion

        #region --填充参数--
        private void fillParameters(SqlCommand oraCmd, TmsTranRequestDetail_base tmpObj)
        {
            switch (_op_flag)
            {
                case (int)OpType.Delete:
                case (int)OpType.FindByPK:
                    {
                        oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                        break;
                    }
                case (int)OpType.QueryMaxID:
                    {
                        oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                        break;
                    }
                case (int)OpType.QueryAll:
                    // The range is bound only under the same rownumEnd test that selected the
                    // paged statement.
                    if (rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    }
                    break;
                case (int)OpType.QueryByDr:
                case (int)OpType.QueryCount:
                    break;
                //Update           
                case (int)OpType.Update:
                    // Update needs the key for its WHERE clause in addition to the column values
                    // bound below.
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
            }

            //填充参数
            if (_op_flag == (int)OpType.Update || _op_flag == (int)OpType.Insert)
            {
                // These four values are bound for both Insert and Update, and each passes through
                // VerifyDbnull before binding.
                oraCmd.Parameters.AddWithValue("@TRANSNO", VerifyDbnull(tmpObj._transNo));
                oraCmd.Parameters.AddWithValue("@PICKORDERNO", VerifyDbnull(tmpObj._pickOrderNo));
                oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
                oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
            }

        }
        #endregion

        #region --instance--
        protected override enumDbInstance instance
        {
            get
            {
                // Sends this table's commands to the WmsInstance database instance.
                return enumDbInstance.WmsInstance;
            }
        }

        #endregion
        #endregion


    }
}
