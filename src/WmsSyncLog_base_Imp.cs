/*
 * Maps T_WMSSYNCLOG rows to WmsSyncLog_base and builds SQL that writes only the columns that need
 * it. When a row is loaded, each of the four business values is copied into both its live field
 * and its O-prefixed twin, so the twin remembers the loaded value. Insert names only the columns
 * whose value isn't null. Update sets only the columns whose live value differs from its twin, and
 * fillParameters binds values under the matching names. Commands go to the ErpInstance database
 * instance.
 */
using System;
using System.Data;
using System.Data.SqlClient;


using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// WmsSyncLog:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    internal class WmsSyncLog_base_Imp : BaseModel_Imp
    {

        #region --构造方法--

        public WmsSyncLog_base_Imp() { }

        #endregion

        #region --基类--

        #region --将DataRow的内容赋值到WmsSyncLog_base的属性--

        /// <summary>
        //将DataRow的内容赋值到WmsSyncLog_base的属性
        /// </summary>
        /// <param name="dr">数据集DataRow对象</param>
        /// <param name="obj">实体类</param>
        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            // A null row is skipped. A column is copied only when the row has it and its value
            // isn't DBNull.
            if (dr != null)
            {
                WmsSyncLog_base tmpModel = (WmsSyncLog_base)obj;
                if (dr.Table.Columns.Contains("id") && (!dr["id"].Equals(System.DBNull.Value)))
                { tmpModel.ID = Convert.ToInt32(dr["id"].ToString()); }
                // The live field and its twin receive the same loaded value, so directly after
                // loading getChangedFields finds no change. dr, createtime and lastmodified have
                // no twin.
                if (dr.Table.Columns.Contains("type") && (!dr["type"].Equals(System.DBNull.Value)))
                { tmpModel._type = Convert.ToInt32(dr["type"].ToString()); tmpModel._Otype = Convert.ToInt32(dr["type"].ToString()); }
                if (dr.Table.Columns.Contains("lastSyncTime") && (!dr["lastSyncTime"].Equals(System.DBNull.Value)))
                { tmpModel._lastSyncTime = dr["lastSyncTime"].ToString(); tmpModel._OlastSyncTime = dr["lastSyncTime"].ToString(); }
                if (dr.Table.Columns.Contains("result") && (!dr["result"].Equals(System.DBNull.Value)))
                { tmpModel._result = Convert.ToInt32(dr["result"].ToString()); tmpModel._Oresult = Convert.ToInt32(dr["result"].ToString()); }
                if (dr.Table.Columns.Contains("lastOrderNo") && (!dr["lastOrderNo"].Equals(System.DBNull.Value)))
                { tmpModel._lastOrderNo = dr["lastOrderNo"].ToString(); tmpModel._OlastOrderNo = dr["lastOrderNo"].ToString(); }
                if (dr.Table.Columns.Contains("dr") && (!dr["dr"].Equals(System.DBNull.Value)))
                { tmpModel._dr = Convert.ToBoolean(dr["dr"].ToString()); }
                if (dr.Table.Columns.Contains("createtime") && (!dr["createtime"].Equals(System.DBNull.Value)))
                { tmpModel._createtime = dr["createtime"].ToString(); }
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
            WmsSyncLog_base tmpObj = (WmsSyncLog_base)modelObj;
            switch (_op_flag)
            {

                case (int)OpType.Insert:
                    _strSql = "INSERT INTO dbo.T_WMSSYNCLOG({0}) VALUES({1} )";
                    // Both lists are built by the same null tests in the same order, so the k-th
                    // column lines up with the k-th placeholder. For example, with lastSyncTime
                    // null the statement becomes INSERT INTO
                    // dbo.T_WMSSYNCLOG(TYPE,RESULT,LASTORDERNO) VALUES(@TYPE,@RESULT,@LASTORDERNO
                    // ).
                    _strSql = string.Format(_strSql, getFields(tmpObj), getValues(tmpObj));
                    break;
                case (int)OpType.Update:
                    _strSql = "UPDATE dbo.T_WMSSYNCLOG {0} WHERE ID = @ID";
                    // The result reads "UPDATE dbo.T_WMSSYNCLOG  set ... WHERE ID = @ID", where
                    // getChangedFields supplies the SET list and its leading " set ".
                    _strSql = string.Format(_strSql, getChangedFields(tmpObj));
                    break;
                case (int)OpType.Delete:
                    _strSql = "delete from dbo.T_WMSSYNCLOG  WHERE ID = @ID";
                    break;
                case (int)OpType.FindByPK:
                    _strSql = "SELECT * FROM dbo.T_WMSSYNCLOG  WHERE ID = @ID";
                    break;
                case (int)OpType.QueryAll:
                    _strSql = "SELECT * FROM dbo.T_WMSSYNCLOG  WHERE DR =1 ";
                    // The paged form, used when rownumEnd is positive, carries no count statement,
                    // so unlike QueryByDr this case returns a single result set.
                    if (rownumEnd > 0)
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSSYNCLOG WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    break;
                case (int)OpType.QueryByDr:
                    _strSql = "SELECT * FROM dbo.T_WMSSYNCLOG   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_WMSSYNCLOG  WHERE DR =1";
                    break;
                case (int)OpType.QueryMaxID:
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_WMSSYNCLOG   WHERE DR =1";
                    break;
                case (int)OpType.QueryCount:
                    _strSql = "SELECT COUNT(*) FROM T_WMSSYNCLOG  WHERE DR =1";
                    break;
            }
            oraCmd.CommandText = _strSql;
            fillParameters(oraCmd, tmpObj);
        }
        #endregion

        private String getFields(WmsSyncLog_base tmpObj)
        {
            String result = "";
            //Insert
            result += tmpObj._type == null ? "" : "TYPE,";
            result += tmpObj._lastSyncTime == null ? "" : "LASTSYNCTIME,";
            result += tmpObj._result == null ? "" : "RESULT,";
            result += tmpObj._lastOrderNo == null ? "" : "LASTORDERNO,";
            // Removes the trailing comma. If every test adds an empty string, the text is empty,
            // Substring gets length -1 and throws ArgumentOutOfRangeException.
            return result.Substring(0, result.Length - 1);
        }
        private String getValues(WmsSyncLog_base tmpObj)
        {
            String result = "";
            // Placeholders follow the same tests and order as getFields, so the two lists always
            // have the same length.
            result += tmpObj._type == null ? "" : "@TYPE,";
            result += tmpObj._lastSyncTime == null ? "" : "@LASTSYNCTIME,";
            result += tmpObj._result == null ? "" : "@RESULT,";
            result += tmpObj._lastOrderNo == null ? "" : "@LASTORDERNO,";
            return result.Substring(0, result.Length - 1);
        }
        /// <summary>
        /// Each changed value is compared against its twin. For strings, != compares contents, not
        /// references.
        /// </summary>
        private String getChangedFields(WmsSyncLog_base tmpObj)
        {
            String result = " set ";
            if (tmpObj._type != tmpObj._Otype)
            {
                result += "TYPE  = @TYPE,";
            }
            if ((tmpObj._lastSyncTime != tmpObj._OlastSyncTime))
            {
                result += "LASTSYNCTIME  = @LASTSYNCTIME,";
            }
            if (tmpObj._result != tmpObj._Oresult)
            {
                result += "RESULT  = @RESULT,";
            }
            if ((tmpObj._lastOrderNo != tmpObj._OlastOrderNo))
            {
                result += "LASTORDERNO  = @LASTORDERNO,";
            }
            // The clause always ends with this entry, so it is valid even when nothing changed and
            // no trailing comma is left. For example, if only result moved from 0 to 1, it reads "
            // set RESULT  = @RESULT,LASTMODIFIED  = getdate()".
            result += "LASTMODIFIED  = getdate()";

            return result;
        }
        #region --填充参数--
        private void fillParameters(SqlCommand oraCmd, WmsSyncLog_base tmpObj)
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
                    // All four values are bound on every update, even when the SET list names
                    // fewer, so any subset chosen by getChangedFields finds its parameter.
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    oraCmd.Parameters.AddWithValue("@TYPE", VerifyDbnull(tmpObj._type));
                    oraCmd.Parameters.AddWithValue("@LASTSYNCTIME", VerifyDbnull(tmpObj._lastSyncTime));
                    oraCmd.Parameters.AddWithValue("@RESULT", VerifyDbnull(tmpObj._result));
                    oraCmd.Parameters.AddWithValue("@LASTORDERNO", VerifyDbnull(tmpObj._lastOrderNo));
                    break;
                //Insert
                case (int)OpType.Insert:
                    oraCmd.Parameters.AddWithValue("@TYPE", VerifyDbnull(tmpObj._type));
                    // Bound only when not null, which matches getFields and getValues: in that
                    // case they leave out both the column and its placeholder.
                    if (tmpObj._lastSyncTime != null)
                        oraCmd.Parameters.AddWithValue("@LASTSYNCTIME", VerifyDbnull(tmpObj._lastSyncTime));
                    oraCmd.Parameters.AddWithValue("@RESULT", VerifyDbnull(tmpObj._result));
                    // The same null test as the insert column list decides whether @LASTORDERNO is
                    // bound.
                    if (tmpObj._lastOrderNo != null)
                        oraCmd.Parameters.AddWithValue("@LASTORDERNO", VerifyDbnull(tmpObj._lastOrderNo));
                    break;
            }

        }
        #endregion

        #region --instance--
        protected override enumDbInstance instance
        {
            get
            {
                // Directs this table's commands to the ErpInstance database instance.
                return enumDbInstance.ErpInstance;
            }
        }

        #endregion
        #endregion


    }
}
