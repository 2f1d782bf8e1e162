/*
 * Maps database rows onto TmsLineDetail_base and builds the standard statements for
 * T_TMSLINEDETAIL. CmdPrepare picks the SQL from _op_flag, and fillParameters then adds only the
 * parameters that statement names. The instance property sends every command from this class to
 * the TMS database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model {
	/// <summary>
	/// 第二层数据模型接口
	/// </summary>
	[Serializable]
	internal class TmsLineDetail_base_Imp : BaseModel_Imp
	{
		/// <summary>
		/// A column is copied only when the row has it and it is not DBNull, so a narrower result
		/// such as a view leaves the other fields as they were. Numeric fields are parsed from the
		/// value's text, while custId and the time columns stay strings.
		/// </summary>
		protected override void datarowToModel(DataRow dr, BaseModel obj)
		{
			if(dr != null)
			{
				TmsLineDetail_base tmpObj = (TmsLineDetail_base)obj;
				if (dr.Table.Columns.Contains("id") && !(dr["id"] is System.DBNull))
					tmpObj.ID = Convert.ToInt32(dr["id"].ToString());
				if (dr.Table.Columns.Contains("lineId") && !(dr["lineId"] is System.DBNull))
					tmpObj._lineId = Convert.ToInt32(dr["lineId"].ToString());
				if (dr.Table.Columns.Contains("custId") && !(dr["custId"] is System.DBNull))
					tmpObj._custId = dr["custId"].ToString();
				if (dr.Table.Columns.Contains("lineOrder") && !(dr["lineOrder"] is System.DBNull))
					tmpObj._lineOrder = Convert.ToInt32(dr["lineOrder"].ToString());
				if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is System.DBNull))
					tmpObj._operater = Convert.ToInt32(dr["operater"].ToString());
				if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is System.DBNull))
					tmpObj._lastmodified = dr["lastmodified"].ToString();
				if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is System.DBNull))
					tmpObj._createtime = dr["createtime"].ToString();
				// Convert.ToBoolean on the text accepts only True or False, which is what a bit
				// column yields; any other text throws FormatException.
				if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is System.DBNull))
					tmpObj._dr = Convert.ToBoolean(dr["dr"].ToString());
			}
		}
		

		protected override void CmdPrepare(SqlCommand oraCmd)
		{			
			TmsLineDetail_base tmpObj = (TmsLineDetail_base)modelObj;
			switch(_op_flag)
			{
				case (int)enumOperators.ADD:
					// Only four columns are written; ID and the time and DR columns get their
					// values from the table.
					_strSql ="INSERT INTO dbo. T_TMSLINEDETAIL(LINEID,CUSTID,LINEORDER,OPERATER) VALUES(@LINEID,@CUSTID,@LINEORDER,@OPERATER)";
					break;
				case (int)enumOperators.MODIFY:
					_strSql ="UPDATE dbo.T_TMSLINEDETAIL SET LINEID = @LINEID,CUSTID = @CUSTID,LINEORDER = @LINEORDER,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
					break;
				case (int)enumOperators.DELETE:
					_strSql ="delete from dbo.T_TMSLINEDETAIL  WHERE ID = @ID";
					break;
                case (int)enumOperators.QUERYBYPK:
					_strSql ="SELECT * FROM dbo.T_TMSLINEDETAIL  WHERE ID = @ID";
					break;
				case (int) enumOperators.QUERY:
					_strSql ="SELECT * FROM dbo.T_TMSLINEDETAIL  WHERE DR =1 ";
                    // The rownumEnd setter replaces 0 or less with the pager size, so with a
                    // window set through it this paged branch is taken.
                    if (rownumEnd > 0)
                    {
                        // Rows are numbered by ID descending, so sortNo 1 is the highest ID, and a
                        // window of 21 to 40 is the second page of 20.
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_TMSLINEDETAIL WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";                        
                    }
                    // The count is appended to whichever select was chosen, so the DataSet holds
                    // the rows first and the total of DR = 1 rows second.
                    _strSql += ";SELECT COUNT(*) FROM T_TMSLINEDETAIL  WHERE DR =1";
					break;
                case (int)enumOperators.QUERYACTIVED:
					_strSql ="SELECT * FROM dbo.T_TMSLINEDETAIL   WHERE DR =1";
					_strSql += ";SELECT COUNT(*) FROM T_TMSLINEDETAIL  WHERE DR =1";
					break;
                case (int)enumOperators.QUERYMAXPK:
					_strSql ="SELECT MAX(ID)  FROM dbo.T_TMSLINEDETAIL   WHERE DR =1";
					break;
                case (int)enumOperators.QUERYCOUNT:
					_strSql ="SELECT COUNT(*) FROM T_TMSLINEDETAIL  WHERE DR =1";
					break;
			}
			oraCmd.CommandText = _strSql;
			fillParameters(oraCmd,tmpObj);			
		}
		
		private void fillParameters(SqlCommand oraCmd ,TmsLineDetail_base tmpObj)
		{
			switch(_op_flag)
			{
				case (int)enumOperators.DELETE:
				case (int)enumOperators.QUERYBYPK:
					oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
					return;
				case (int)enumOperators.QUERYMAXPK:
					oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
					return;
                case (int)enumOperators.QUERY:
                    if (rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    }
                    return;
                case (int)enumOperators.QUERYBYCOMPANY:
				case (int)enumOperators.QUERYACTIVED:
					return;
				case (int)enumOperators.MODIFY:
					oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
					break;
			}

			// ADD reaches this point by matching no case above, and MODIFY gets here after adding
			// @ID. Every other flag, including QUERYCOUNT, stops here without column parameters.
			if(_op_flag != (int)enumOperators.MODIFY && _op_flag != (int)enumOperators.ADD)
				return;
			// VerifyDbnull sends an empty string as NULL, so a blank custId is stored as NULL,
			// while integer fields pass unchanged and 0 stays 0.
			oraCmd.Parameters.AddWithValue("@LINEID", VerifyDbnull(tmpObj._lineId));
			oraCmd.Parameters.AddWithValue("@CUSTID", VerifyDbnull(tmpObj._custId));
			oraCmd.Parameters.AddWithValue("@LINEORDER", VerifyDbnull(tmpObj._lineOrder));
			oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
		}
		protected override enumDbInstance instance
		{
			get { return enumDbInstance.TMS; }
		}
	}
}
