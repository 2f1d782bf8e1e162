/*
 * Maps T_LOT rows onto Lot_base objects and builds the SQL for each lot operation. CmdPrepare
 * chooses the statement from _op_flag and then calls fillParameters, which switches on the same
 * flag so that each text gets exactly the parameters it names. datarowToModel fills an object from
 * any row and copies only the columns that are present and not null. The instance property ties
 * the class to the WMS_NEWWMS database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    ///  实体类 Lot_base_Imp
    /// </summary>
    [Serializable]
    class Lot_base_Imp: BaseModel_Imp
    {
        #region 接口方法
        #region datarowToModel
        /// <summary>
        /// A null row does nothing. A row that lacks a column, or holds DBNull in it, leaves that
        /// field as it was, so partial result sets are allowed.
        /// </summary>
        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            if (dr != null)
            {
                Lot_base tmpObj = (Lot_base)obj;
                
                // Numbers go through ToString and then Convert; for example, a stored 42 becomes
                // "42" and then 42.
                if (dr.Table.Columns.Contains("ID"))
                    if (dr["ID"] != System.DBNull.Value)
                        tmpObj.ID = Convert.ToInt32((dr["ID"].ToString()));
                if (dr.Table.Columns.Contains("lotName"))
                    if (dr["lotName"] != System.DBNull.Value)
                        tmpObj._lotName = dr["lotName"].ToString();
                if (dr.Table.Columns.Contains("description"))
                    if (dr["description"] != System.DBNull.Value)
                        tmpObj._description = dr["description"].ToString();
                if (dr.Table.Columns.Contains("operater"))
                    if (dr["operater"] != System.DBNull.Value)
                        tmpObj._operater = Convert.ToInt32((dr["operater"].ToString()));
                if (dr.Table.Columns.Contains("lastmodified"))
                    if (dr["lastmodified"] != System.DBNull.Value)
                        tmpObj._lastmodified = dr["lastmodified"].ToString();
                if (dr.Table.Columns.Contains("createtime"))
                    if (dr["createtime"] != System.DBNull.Value)
                        tmpObj._createtime = dr["createtime"].ToString();
                // A bit column reads back as "True" or "False", which Convert.ToBoolean parses.
                if (dr.Table.Columns.Contains("dr"))
                    if (dr["dr"] != System.DBNull.Value)
                        tmpObj._dr = Convert.ToBoolean((dr["dr"].ToString()));
            }
        }
        #endregion

        #region CmdPrepare
        /// <summary>
        /// Flags with no case here, such as 0 or 6, leave _strSql as it stood before the call.
        /// </summary>
        protected override void CmdPrepare(SqlCommand oraCmd)
        {
			Lot_base tmpObj = (Lot_base)this.modelObj;
			//执行类型
            switch (_op_flag)
            {
     			case 1://INSERT
     				 // Only name, description and operator are written; ID, DR and the time
     				 // columns are not supplied by this statement.
     				 _strSql = "INSERT INTO dbo. T_LOT(LOTNAME,DESCRIPTION,OPERATER) VALUES(@LOTNAME,@DESCRIPTION,@OPERATER)";
                     break;
     			case 2://UPDATE
     				 // LASTMODIFIED comes from the server clock through getdate(), not from the
     				 // object.
     				 _strSql = "UPDATE dbo.T_LOT SET LOTNAME = @LOTNAME,DESCRIPTION = @DESCRIPTION,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                     break;
     			case 3://delete
                     _strSql = "delete from dbo.T_LOT  WHERE ID = @ID";
                     break;
     			case 4://select by id
                     _strSql = "SELECT * FROM dbo.T_LOT  WHERE ID = @ID";
                     break;
            	case 5://select all
                     _strSql = "SELECT * FROM dbo.T_LOT  WHERE DR =1 ";
					 // With paging, rows are ranked by ID in descending order and only ranks
					 // @START to @END are kept; for example, 11 and 20 give the second block of
					 // ten.
					 if(rownumEnd>0){
						 //主键ID构建
						 _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_LOT WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
					 }
                     // Both forms end with a COUNT over all live rows, so the second result holds
                     // the unpaged total.
                     _strSql+=";SELECT COUNT(*) FROM T_LOT  WHERE DR =1";
					 break;
				// Returns the same two results as unpaged case 5, but ignores rownumEnd.
				case 7://select all
                     _strSql = "SELECT * FROM dbo.T_LOT   WHERE DR =1";
                     _strSql+=";SELECT COUNT(*) FROM T_LOT  WHERE DR =1";
					 break;
				case 8:
					 _strSql = "SELECT MAX(ID)  FROM dbo.T_LOT   WHERE DR =1";						
					 break;
				case 9:
                     _strSql = "SELECT COUNT(*) FROM T_LOT  WHERE DR =1";					
					 break;
            }
            oraCmd.CommandText = _strSql;
			//填充参数
            fillParameters(oraCmd, tmpObj);
        }
        
        #endregion

        #region fillParameters
        private void fillParameters(SqlCommand oraCmd, Lot_base tmpObj)
        {
            // Delete, select by id and flag 8 bind only @ID. Update binds @ID and then breaks out
            // to the shared value block; insert reaches that block through default.
            switch (_op_flag)
            {
            	case 3://delete
            	case 4://select by id
					oraCmd.Parameters.AddWithValue("@ID",  tmpObj.ID);
            		return;
				case 8:
					 oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
					 return;
				case 5://select
					// Uses the same rownumEnd test as CmdPrepare, so @START and @END are bound
					// only when the paged text uses them.
					if (rownumEnd > 0) {
						oraCmd.Parameters.AddWithValue("@START", _rownumStart);
						oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
					}
				     return;
				case 0:
				case 7://select
					 return;
				case 2://UPDATE
					 oraCmd.Parameters.AddWithValue("@ID",  tmpObj.ID);
					 break;
            	default:
					 break;
        	}
        	// Insert and update bind the same three value parameters, each passed through
        	// VerifyDbnull first.
        	if(_op_flag==2||_op_flag==1){
        		
					oraCmd.Parameters.AddWithValue("@LOTNAME",VerifyDbnull(tmpObj._lotName));
					oraCmd.Parameters.AddWithValue("@DESCRIPTION",VerifyDbnull(tmpObj._description));
					oraCmd.Parameters.AddWithValue("@OPERATER",VerifyDbnull(tmpObj._operater));								
        	}
        }
        #endregion
        #endregion
        
        #region 属性
        /// <summary>
        /// Names WMS_NEWWMS as this model's database instance.
        /// </summary>
        protected override ZalviRo.Utils.enumDbInstance instance
        {
            get { return ZalviRo.Utils.enumDbInstance.WMS_NEWWMS; }
        }
		#endregion
		
    }
}
