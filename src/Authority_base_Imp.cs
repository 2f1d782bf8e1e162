/*
 * Maps rows of dbo.T_AUTHORITY to and from Authority_base objects for the shared BaseModel_Imp
 * machinery. datarowToModel copies a fetched DataRow into the model's internal fields. CmdPrepare
 * picks one SQL text from the operation code in _op_flag and then passes the same command to
 * fillParameters, which adds the placeholders that text uses. The two switches must stay in step:
 * every placeholder a statement names has to be added by fillParameters under the same flag. Every
 * listing, count and max query only sees rows with DR = 1.
 */
namespace ZalviRo.wms.Data.Model {
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

    [Serializable]
    internal class Authority_base_Imp : BaseModel_Imp 
    {
        /// <summary>
        /// A column is copied only when the row's table has it and its value isn't DBNull, so a
        /// partial SELECT or a null column leaves the model's current value as it was. Every value
        /// goes through ToString before conversion: a bit column gives "True" or "False", which
        /// Convert.ToBoolean accepts, while any other text throws FormatException.
        /// </summary>
        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            if (dr != null)
            {
                Authority_base tmpObj = (Authority_base)obj;
                if (dr.Table.Columns.Contains("id") && !(dr["id"] is System.DBNull))   
				{
					// ID goes through the public property, while every other column writes the
					// internal field directly.
					tmpObj.ID = System.Convert.ToInt32(dr["id"].ToString());
	           }
                if (dr.Table.Columns.Contains("auth_uplevel") && !(dr["auth_uplevel"] is System.DBNull))   
				{
					tmpObj._auth_uplevel = System.Convert.ToInt32(dr["auth_uplevel"].ToString());
	           }
                if (dr.Table.Columns.Contains("auth_name") && !(dr["auth_name"] is System.DBNull))   
				{
					tmpObj._auth_name = dr["auth_name"].ToString();
	           }
                if (dr.Table.Columns.Contains("auth_link") && !(dr["auth_link"] is System.DBNull))   
				{
					tmpObj._auth_link = dr["auth_link"].ToString();
	           }
                if (dr.Table.Columns.Contains("auth_class") && !(dr["auth_class"] is System.DBNull))   
				{
					tmpObj._auth_class = dr["auth_class"].ToString();
	           }
                if (dr.Table.Columns.Contains("auth_public") && !(dr["auth_public"] is System.DBNull))   
				{
					tmpObj._auth_public = System.Convert.ToBoolean(dr["auth_public"].ToString());
	           }
                if (dr.Table.Columns.Contains("auth_desc") && !(dr["auth_desc"] is System.DBNull))   
				{
					tmpObj._auth_desc = dr["auth_desc"].ToString();
	           }
                if (dr.Table.Columns.Contains("auth_marqueen") && !(dr["auth_marqueen"] is System.DBNull))   
				{
					tmpObj._auth_marqueen = System.Convert.ToBoolean(dr["auth_marqueen"].ToString());
	           }
                if (dr.Table.Columns.Contains("auth_publicInfomation") && !(dr["auth_publicInfomation"] is System.DBNull))   
				{
					tmpObj._auth_publicInfomation = System.Convert.ToBoolean(dr["auth_publicInfomation"].ToString());
	           }
                if (dr.Table.Columns.Contains("auth_special") && !(dr["auth_special"] is System.DBNull))   
				{
					tmpObj._auth_special = System.Convert.ToBoolean(dr["auth_special"].ToString());
	           }
                if (dr.Table.Columns.Contains("auth_order") && !(dr["auth_order"] is System.DBNull))   
				{
					tmpObj._auth_order = System.Convert.ToInt32(dr["auth_order"].ToString());
	           }
                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is System.DBNull))   
				{
					tmpObj._dr = System.Convert.ToBoolean(dr["dr"].ToString());
	           }
                if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is System.DBNull))   
				{
					tmpObj._operater = System.Convert.ToInt32(dr["operater"].ToString());
	           }
                if (dr.Table.Columns.Contains("create_time") && !(dr["create_time"] is System.DBNull))   
				{
					// Timestamps are kept as strings, so their text follows the ToString of the
					// database value under the current culture.
					tmpObj._create_time = dr["create_time"].ToString();
	           }
                if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is System.DBNull))   
				{
					tmpObj._lastmodified = dr["lastmodified"].ToString();
	           }
            }
        }
        /// <summary>
        /// The model is read from modelObj, so modelObj must hold an Authority_base before this
        /// runs or the cast throws; a flag with no case here leaves _strSql as it was.
        /// </summary>
        protected override void CmdPrepare(SqlCommand oraCmd)
		{

			Authority_base tmpObj = (Authority_base)modelObj;
		    switch (_op_flag)
		    {
		    	case OPER_FLG_INSERT:
		            // ID, DR, the creation time and LASTMODIFIED are not in the column list, so
		            // the database supplies them on insert.
		            _strSql = "INSERT INTO dbo. T_AUTHORITY(AUTH_UPLEVEL,AUTH_NAME,AUTH_LINK,AUTH_CLASS,AUTH_PUBLIC,AUTH_DESC,AUTH_MARQUEEN,AUTH_PUBLICINFOMATION,AUTH_SPECIAL,AUTH_ORDER,OPERATER) " +
                         "VALUES(@AUTH_UPLEVEL,@AUTH_NAME,@AUTH_LINK,@AUTH_CLASS,@AUTH_PUBLIC,@AUTH_DESC,@AUTH_MARQUEEN,@AUTH_PUBLICINFOMATION,@AUTH_SPECIAL,@AUTH_ORDER,@OPERATER)";
                    break;
		    	case OPER_FLG_UPDATE:
		    		// LASTMODIFIED comes from the server's getdate(), not the model, and DR is
		    		// written from _dr, so an update can also move a row into or out of the DR = 1
		    		// queries.
		    		_strSql = "UPDATE dbo.T_AUTHORITY SET AUTH_UPLEVEL = @AUTH_UPLEVEL,AUTH_NAME = @AUTH_NAME,AUTH_LINK = @AUTH_LINK,AUTH_CLASS = @AUTH_CLASS,AUTH_PUBLIC = @AUTH_PUBLIC,AUTH_DESC = @AUTH_DESC,AUTH_MARQUEEN = @AUTH_MARQUEEN,AUTH_PUBLICINFOMATION = @AUTH_PUBLICINFOMATION,AUTH_SPECIAL = @AUTH_SPECIAL,AUTH_ORDER = @AUTH_ORDER,OPERATER = @OPERATER,LASTMODIFIED = getdate() ,DR=@DR WHERE ID = @ID";
		        break;
		    	case OPER_FLG_DELETE:
		    		_strSql = "delete from dbo.T_AUTHORITY  WHERE ID = @ID";
		        break;
		    	case OPER_FLG_GET:
		    		_strSql = "SELECT * FROM dbo.T_AUTHORITY  WHERE ID = @ID";
		        break;
                case OPER_FLG_QUERYBYPAGE:
		    		_strSql = "SELECT * FROM dbo.T_AUTHORITY  WHERE DR =1 ";
                    // A rownumEnd of zero or less skips paging and returns every DR = 1 row.
                    if (this.rownumEnd > 0)
                    {
                        // Rows are numbered newest ID first and BETWEEN is inclusive, so @START =
                        // 11 and @END = 20 return the 11th to 20th rows, a second page of ten.
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_AUTHORITY WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";                    
                    }
                    // The count is appended as a second statement, so the result has two tables:
                    // the rows and the total of DR = 1 rows, which ignores the page bounds.
                    _strSql += ";SELECT COUNT(*) FROM T_AUTHORITY  WHERE DR =1";
		        break;
		    	case OPER_FLG_QUERYALL:
		    		_strSql = "SELECT * FROM dbo.T_AUTHORITY   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_AUTHORITY  WHERE DR =1";
		        break;
                case OPER_FLG_GETMAXID:
                    // With no DR = 1 rows, MAX yields NULL instead of a number.
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_AUTHORITY   WHERE DR =1";
		        break;
                case OPER_FLG_QUERYCOUNT:
                    _strSql = "SELECT COUNT(*) FROM T_AUTHORITY  WHERE DR =1";
		        break;
		    }
		    oraCmd.CommandText = _strSql;
            fillParameters(oraCmd,tmpObj);
        }
        /// <summary>
        /// Read flags return early after adding only what their SQL needs. SqlClient binds
        /// parameters by name, so the order of the calls below need not follow the column order in
        /// the SQL.
        /// </summary>
        private void fillParameters(SqlCommand oraCmd, Authority_base tmpObj)
        {
             switch (_op_flag)
            {
                case OPER_FLG_DELETE:
                case OPER_FLG_GET:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    return;
                case OPER_FLG_GETMAXID:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    return;
                case OPER_FLG_QUERYBYPAGE:
                    // Uses the same rownumEnd test as CmdPrepare, so @START and @END are added
                    // exactly when the paged text refers to them.
                    if (this.rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);                    
                    }
                    return;
                case OPER_FLG_QUERYALL:
                case OPER_FLG_QUERYCOUNT:
                    return;                
            }
            // UPDATE needs @ID for its WHERE clause; INSERT reaches the block below without it.
            if (_op_flag == OPER_FLG_UPDATE )                 
                oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
            // Any flag other than insert or update stops here, including one no case above
            // handled.
            if (_op_flag != OPER_FLG_UPDATE && _op_flag != OPER_FLG_INSERT) return;
            	oraCmd.Parameters.AddWithValue("@AUTH_UPLEVEL", VerifyDbnull(tmpObj._auth_uplevel));	
            	oraCmd.Parameters.AddWithValue("@AUTH_NAME", VerifyDbnull(tmpObj._auth_name));	
            	oraCmd.Parameters.AddWithValue("@AUTH_LINK", VerifyDbnull(tmpObj._auth_link));	
            	oraCmd.Parameters.AddWithValue("@AUTH_CLASS", VerifyDbnull(tmpObj._auth_class));	
            	oraCmd.Parameters.AddWithValue("@AUTH_PUBLIC", VerifyDbnull(tmpObj._auth_public));	
            	oraCmd.Parameters.AddWithValue("@AUTH_DESC", VerifyDbnull(tmpObj._auth_desc));	
            	oraCmd.Parameters.AddWithValue("@AUTH_MARQUEEN", VerifyDbnull(tmpObj._auth_marqueen));	
            	oraCmd.Parameters.AddWithValue("@AUTH_PUBLICINFOMATION", VerifyDbnull(tmpObj._auth_publicInfomation));	
            	oraCmd.Parameters.AddWithValue("@AUTH_SPECIAL", VerifyDbnull(tmpObj._auth_special));	
            	oraCmd.Parameters.AddWithValue("@AUTH_ORDER", VerifyDbnull(tmpObj._auth_order));	
            	oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));	
            	oraCmd.Parameters.AddWithValue("@DR", VerifyDbnull(tmpObj._dr));	
        }
        /// <summary>
        /// Reports INSTANCE_OA as this mapper's database instance, whereas LotAtt_base_Imp reports
        /// INSTANCE_WMS.
        /// </summary>
        protected override enumDbInstance instance
        {
            get{
				return enumDbInstance.INSTANCE_OA;
			}
        }
    }
	
}
