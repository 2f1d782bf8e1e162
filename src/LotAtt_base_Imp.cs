/*
 * Maps rows of dbo.T_LOTATT to and from LotAtt_base objects for BaseModel_Imp. datarowToModel
 * copies a DataRow into the model. CmdPrepare picks the statement for the flag in _op_flag and
 * then calls fillParameters, which adds the placeholders that statement uses, so both switches
 * must change together. This mapper's UPDATE leaves the DR column alone and binds no @DR, so
 * update calls cannot change whether a row appears in the DR = 1 listings.
 */
namespace ZalviRo.wms.Data.Model {
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

    [Serializable]
    internal class LotAtt_base_Imp : BaseModel_Imp 
    {
        /// <summary>
        /// A missing column or a DBNull value leaves the model's existing field unchanged. Values
        /// are converted from their ToString text.
        /// </summary>
        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            if (dr != null)
            {
                LotAtt_base tmpObj = (LotAtt_base)obj;
                if (dr.Table.Columns.Contains("ID") && !(dr["ID"] is System.DBNull))   
				{
					tmpObj.ID = System.Convert.ToInt32(dr["ID"].ToString());
	           }
                if (dr.Table.Columns.Contains("lotId") && !(dr["lotId"] is System.DBNull))   
				{
					tmpObj._lotId = System.Convert.ToInt32(dr["lotId"].ToString());
	           }
                if (dr.Table.Columns.Contains("attName") && !(dr["attName"] is System.DBNull))   
				{
					tmpObj._attName = dr["attName"].ToString();
	           }
                if (dr.Table.Columns.Contains("attType") && !(dr["attType"] is System.DBNull))   
				{
					tmpObj._attType = System.Convert.ToInt32(dr["attType"].ToString());
	           }
                if (dr.Table.Columns.Contains("isList") && !(dr["isList"] is System.DBNull))   
				{
					// Bit columns give "True" or "False" through ToString, which Convert.ToBoolean
					// parses; other text throws FormatException.
					tmpObj._isList = System.Convert.ToBoolean(dr["isList"].ToString());
	           }
                if (dr.Table.Columns.Contains("listId") && !(dr["listId"] is System.DBNull))   
				{
					tmpObj._listId = System.Convert.ToInt32(dr["listId"].ToString());
	           }
                if (dr.Table.Columns.Contains("isOptional") && !(dr["isOptional"] is System.DBNull))   
				{
					tmpObj._isOptional = System.Convert.ToBoolean(dr["isOptional"].ToString());
	           }
                if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is System.DBNull))   
				{
					tmpObj._operater = System.Convert.ToInt32(dr["operater"].ToString());
	           }
                if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is System.DBNull))   
				{
					// Both timestamps are stored as text formatted by the current culture.
					tmpObj._lastmodified = dr["lastmodified"].ToString();
	           }
                if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is System.DBNull))   
				{
					tmpObj._createtime = dr["createtime"].ToString();
	           }
                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is System.DBNull))   
				{
					tmpObj._dr = System.Convert.ToBoolean(dr["dr"].ToString());
	           }
            }
        }
        /// <summary>
        /// modelObj must hold a LotAtt_base when this runs; an unhandled flag leaves _strSql
        /// unchanged.
        /// </summary>
        protected override void CmdPrepare(SqlCommand oraCmd)
		{

			LotAtt_base tmpObj = (LotAtt_base)modelObj;
		    switch (_op_flag)
		    {
		    	case OPER_FLG_INSERT:
		            // ID, DR and both timestamps are not supplied, so the database sets them on
		            // insert.
		            _strSql = "INSERT INTO dbo. T_LOTATT(LOTID,ATTNAME,ATTTYPE,ISLIST,LISTID,ISOPTIONAL,OPERATER) " +
                         "VALUES(@LOTID,@ATTNAME,@ATTTYPE,@ISLIST,@LISTID,@ISOPTIONAL,@OPERATER)";
                    break;
		    	case OPER_FLG_UPDATE:
		    		// Only LASTMODIFIED is stamped by the server; DR is not in the SET list.
		    		_strSql = "UPDATE dbo.T_LOTATT SET LOTID = @LOTID,ATTNAME = @ATTNAME,ATTTYPE = @ATTTYPE,ISLIST = @ISLIST,LISTID = @LISTID,ISOPTIONAL = @ISOPTIONAL,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
		        break;
		    	case OPER_FLG_DELETE:
		    		_strSql = "delete from dbo.T_LOTATT  WHERE ID = @ID";
		        break;
		    	case OPER_FLG_GET:
		    		_strSql = "SELECT * FROM dbo.T_LOTATT  WHERE ID = @ID";
		        break;
                case OPER_FLG_QUERYBYPAGE:
		    		_strSql = "SELECT * FROM dbo.T_LOTATT  WHERE DR =1 ";
                    // When rownumEnd is not positive, every DR = 1 row is returned unpaged.
                    if (this.rownumEnd > 0)
                    {
                        // Numbering is by ID descending and the bounds are inclusive: @START = 1
                        // and @END = 10 give the ten newest rows.
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_LOTATT WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";                    
                    }
                    // Adds the total of DR = 1 rows as a second result table, regardless of the
                    // page bounds.
                    _strSql += ";SELECT COUNT(*) FROM T_LOTATT  WHERE DR =1";
		        break;
		    	case OPER_FLG_QUERYALL:
		    		_strSql = "SELECT * FROM dbo.T_LOTATT   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_LOTATT  WHERE DR =1";
		        break;
                case OPER_FLG_GETMAXID:
                    // Yields NULL when no DR = 1 row exists.
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_LOTATT   WHERE DR =1";
		        break;
                case OPER_FLG_QUERYCOUNT:
                    _strSql = "SELECT COUNT(*) FROM T_LOTATT  WHERE DR =1";
		        break;
		    }
		    oraCmd.CommandText = _strSql;
            fillParameters(oraCmd,tmpObj);
        }
        private void fillParameters(SqlCommand oraCmd, LotAtt_base tmpObj)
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
                    // Mirrors the rownumEnd test in CmdPrepare so that @START and @END are added
                    // exactly when the paged text uses them.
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
            // Only UPDATE filters by ID; INSERT goes on without it.
            if (_op_flag == OPER_FLG_UPDATE )                 
                oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
            // Any flag other than insert or update ends here.
            if (_op_flag != OPER_FLG_UPDATE && _op_flag != OPER_FLG_INSERT) return;
            	oraCmd.Parameters.AddWithValue("@LOTID", VerifyDbnull(tmpObj._lotId));	
            	oraCmd.Parameters.AddWithValue("@ATTNAME", VerifyDbnull(tmpObj._attName));	
            	oraCmd.Parameters.AddWithValue("@ATTTYPE", VerifyDbnull(tmpObj._attType));	
            	oraCmd.Parameters.AddWithValue("@ISLIST", VerifyDbnull(tmpObj._isList));	
            	oraCmd.Parameters.AddWithValue("@LISTID", VerifyDbnull(tmpObj._listId));	
            	oraCmd.Parameters.AddWithValue("@ISOPTIONAL", VerifyDbnull(tmpObj._isOptional));	
            	oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));	
        }
        /// <summary>
        /// Reports INSTANCE_WMS, unlike Authority_base_Imp, which reports INSTANCE_OA.
        /// </summary>
        protected override enumDbInstance instance
        {
            get{
				return enumDbInstance.INSTANCE_WMS;
			}
        }
    }
	
}
