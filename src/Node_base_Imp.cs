/*
 * Maps rows of the dbo.T_NODE table to and from Node_base objects for the BaseModel_Imp machinery.
 * datarowToModel copies the present, non-null columns of a DataRow into a model. CmdPrepare picks
 * the SQL text for the current _op_flag and then calls fillParameters, which binds the parameters
 * that text uses. Both methods switch on the same _op_flag, and both test rownumEnd for the paged
 * list, so the chosen text and its parameters stay in step.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{ 
	/// <summary>
	/// !USER! Node_base.Imp_cs 使用者自定义
	/// </summary>
	[Serializable]
  internal class Node_base_Imp:ZalviRo.Data.BaseObject.BaseModel_Imp
	{
	
		/// <summary>
		/// A column is copied only if the row's table has it and the cell isn't DBNull, so a
		/// narrower result set or a null cell leaves that field as it was. Values go through
		/// ToString and then Convert, so non-numeric text in an int column throws FormatException.
		/// A bit cell prints as True or False, which Convert.ToBoolean accepts.
		/// </summary>
		protected override void datarowToModel(System.Data.DataRow dr, ZalviRo.Data.BaseObject.BaseModel obj) 
		{ 
			if (dr != null)
			{
				Node_base tmpObj=(Node_base)obj;  

					if (dr.Table.Columns.Contains("ID") && !(dr["ID"] is System.DBNull)) {
						// ID is set through the public property, while the other columns write the
						// internal backing fields directly.
						tmpObj.ID = Convert.ToInt32(dr["ID"].ToString());
					}
					if (dr.Table.Columns.Contains("name") && !(dr["name"] is System.DBNull))
					{
						tmpObj._name = dr["name"].ToString();
					}
					if (dr.Table.Columns.Contains("value") && !(dr["value"] is System.DBNull))
					{
						tmpObj._value = dr["value"].ToString();
					}
					if (dr.Table.Columns.Contains("valueType") && !(dr["valueType"] is System.DBNull))
					{
						tmpObj._valueType = Convert.ToInt32(dr["valueType"].ToString());
					}
					if (dr.Table.Columns.Contains("isOn") && !(dr["isOn"] is System.DBNull))
					{
						tmpObj._isOn = Convert.ToBoolean(dr["isOn"].ToString());
					}
					if (dr.Table.Columns.Contains("description") && !(dr["description"] is System.DBNull))
					{
						tmpObj._description = dr["description"].ToString();
					}
					if (dr.Table.Columns.Contains("parentid") && !(dr["parentid"] is System.DBNull))
					{
						tmpObj._parentid = Convert.ToInt32(dr["parentid"].ToString());
					}
					if (dr.Table.Columns.Contains("flag") && !(dr["flag"] is System.DBNull))
					{
						tmpObj._flag = Convert.ToInt32(dr["flag"].ToString());
					}
					if (dr.Table.Columns.Contains("isSystem") && !(dr["isSystem"] is System.DBNull))
					{
						tmpObj._isSystem = Convert.ToBoolean(dr["isSystem"].ToString());
					}
					if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is System.DBNull))
					{
						tmpObj._operater = Convert.ToInt32(dr["operater"].ToString());
					}
                    if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is System.DBNull))
                    {
                        tmpObj._lastmodified = dr["lastmodified"].ToString();
                    }
                    if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is System.DBNull))
                    {
                        tmpObj._createtime = dr["createtime"].ToString();
                    }
                    if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is System.DBNull))
                    {
                        tmpObj._dr = Convert.ToBoolean(dr["dr"].ToString());
                    }
			}
		}

		protected override void CmdPrepare(System.Data.SqlClient.SqlCommand oraCmd) 
        { 
           Node_base tmpObj=(Node_base)modelObj;
            switch (_op_flag)
            {
                case 1:
					
					// ID, DR, CREATETIME and LASTMODIFIED are not in the column list, so those
					// columns get whatever the table supplies on insert.
					_strSql = "INSERT INTO dbo. T_NODE(NAME,VALUE,VALUETYPE,ISON,DESCRIPTION,PARENTID,FLAG,ISSYSTEM,OPERATER) VALUES(@NAME,@VALUE,@VALUETYPE,@ISON,@DESCRIPTION,@PARENTID,@FLAG,@ISSYSTEM,@OPERATER)";

					break;
				case 2:
                    
					_strSql = "UPDATE dbo.T_NODE SET NAME = @NAME,VALUE = @VALUE,VALUETYPE = @VALUETYPE,ISON = @ISON,DESCRIPTION = @DESCRIPTION,PARENTID = @PARENTID,FLAG = @FLAG,ISSYSTEM = @ISSYSTEM,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";

					break;
				case 3:
					_strSql = "delete from dbo.T_NODE  WHERE ID = @ID";
					break;
				case 4:
					_strSql = "SELECT * FROM dbo.T_NODE  WHERE ID = @ID";
					break;
				case 5:
					_strSql = "SELECT * FROM dbo.T_NODE  WHERE DR =1 ";  
					// With rownumEnd above zero, rows are numbered by descending ID and only
					// sortNo values from @START to @END, inclusive, are returned; for example, 11
					// and 20 give the eleventh to twentieth newest rows. Otherwise every DR = 1
					// row comes back.
					if (rownumEnd > 0)
						_strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_NODE WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";

					break;
				case 7:
					_strSql = "SELECT * FROM dbo.T_NODE   WHERE DR =1";
					_strSql += ";SELECT COUNT(*) FROM T_NODE  WHERE DR =1";
					break;
				case 8:
					_strSql = "SELECT MAX(ID)  FROM dbo.T_NODE   WHERE DR =1";
					break;
				case 9:
					_strSql = "SELECT COUNT(*) FROM T_NODE  WHERE DR =1";
					break;
            }
			oraCmd.CommandText = _strSql;
			fillParameters(oraCmd, tmpObj);          
		}
		
		private void fillParameters(System.Data.SqlClient.SqlCommand oraCmd, Node_base tmpObj) {
			switch (_op_flag)
			{
				case 3:
				case 4:
                    oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
					return;
				case 8:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
					return;
				case 5:
					// Uses the same rownumEnd test as CmdPrepare, so @START and @END are bound
					// exactly when the BETWEEN text was chosen.
					if (rownumEnd > 0)
					{
						oraCmd.Parameters.AddWithValue("@START",_rownumStart);
						oraCmd.Parameters.AddWithValue("@END", _rownumEnd);

					}
					return;
				case 0:
				case 7:
					return;
				case 2:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
					break;
            }
			// Only the modify and add operation types bind the nine column values. Any other flag
			// that reaches this point, such as 9, gets no parameters.
			if (_op_flag == (int)ZalviRo.Data.BaseObject.enumOperType.modify || _op_flag == (int)ZalviRo.Data.BaseObject.enumOperType.add)
			{                
				oraCmd.Parameters.AddWithValue("@NAME", VerifyDbnull(tmpObj._name));
				oraCmd.Parameters.AddWithValue("@VALUE", VerifyDbnull(tmpObj._value));
				oraCmd.Parameters.AddWithValue("@VALUETYPE", VerifyDbnull(tmpObj._valueType));
				oraCmd.Parameters.AddWithValue("@ISON", VerifyDbnull(tmpObj._isOn));
				oraCmd.Parameters.AddWithValue("@DESCRIPTION", VerifyDbnull(tmpObj._description));
				oraCmd.Parameters.AddWithValue("@PARENTID", VerifyDbnull(tmpObj._parentid));
				oraCmd.Parameters.AddWithValue("@FLAG", VerifyDbnull(tmpObj._flag));
				oraCmd.Parameters.AddWithValue("@ISSYSTEM", VerifyDbnull(tmpObj._isSystem));
				oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
					return;
			}
        }


        protected override enumDbInstance instance
        {
            get
            {
                return enumDbInstance.DbInstanceWms;
            }
        }
	}
}
