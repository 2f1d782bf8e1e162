/*
 * Reads and writes rows of T_FILESMGR on behalf of a Filesmgr_base object. The base class sets an
 * operation code in _op_flag. CmdPrepare turns that code into SQL text and then calls
 * fillParameters, which binds exactly the placeholders that text uses, so the two switches must
 * stay in step. datarowToModel copies a fetched DataRow back into the model and skips any column
 * that is absent or null. The instance property sends these commands to the EPA database rather
 * than WMS.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// Relies on BaseModel_Imp for _op_flag, _strSql, modelObj, the row-range values and
    /// VerifyDbnull, none of which is declared in this class.
    /// </summary>
    [Serializable]
    class Filesmgr_base_Imp : ZalviRo.Data.BaseObject.BaseModel_Imp
    {
        protected override void Assem_Model(SqlDataReader reader, ZalviRo.Data.BaseObject.BaseModel obj)
        {
        }
        /// <summary>
        /// A null row leaves obj untouched. A column is copied only when the row's table has it and
        /// the cell isn't DBNull, so a narrower SELECT or a null cell keeps the model's current
        /// value. Numbers and booleans pass through ToString and then Parse: a bit cell prints as
        /// "True" or "False", which Boolean.Parse accepts, while text that Int32.Parse can't read
        /// throws FormatException.
        /// </summary>
        protected override void datarowToModel(System.Data.DataRow dr, ZalviRo.Data.BaseObject.BaseModel obj)
        {
            if (dr != null)
            {
                // The cast throws InvalidCastException if obj is not a Filesmgr_base.
                Filesmgr_base model_obj = (Filesmgr_base)obj;

                if (dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull))
                {
                    // ID is set through its property; the remaining values go straight into the
                    // model's internal fields.
                    model_obj.ID = Int32.Parse(dr["id"].ToString());
                }
                if (dr.Table.Columns.Contains("File_type") && !(dr["File_type"] is DBNull))
                {
                    model_obj._File_type = Int32.Parse(dr["File_type"].ToString());
                }
                if (dr.Table.Columns.Contains("File_Project") && !(dr["File_Project"] is DBNull))
                {
                    model_obj._File_Project = Int32.Parse(dr["File_Project"].ToString());
                }
                if (dr.Table.Columns.Contains("File_ProjectDetail") && !(dr["File_ProjectDetail"] is DBNull))
                {
                    model_obj._File_ProjectDetail = Int32.Parse(dr["File_ProjectDetail"].ToString());
                }
                if (dr.Table.Columns.Contains("File_Emp") && !(dr["File_Emp"] is DBNull))
                {
                    model_obj._File_Emp = Int32.Parse(dr["File_Emp"].ToString());
                }
                if (dr.Table.Columns.Contains("file_Dept") && !(dr["file_Dept"] is DBNull))
                {
                    model_obj._file_Dept = Int32.Parse(dr["file_Dept"].ToString());
                }
                if (dr.Table.Columns.Contains("file_dest") && !(dr["file_dest"] is DBNull))
                {
                    model_obj._file_dest = dr["file_dest"].ToString();
                }
                if (dr.Table.Columns.Contains("File_Desc") && !(dr["File_Desc"] is DBNull))
                {
                    model_obj._File_Desc = dr["File_Desc"].ToString();
                }
                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull))
                {
                    model_obj._dr = Boolean.Parse(dr["dr"].ToString());
                }
                if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull))
                {
                    model_obj._operater = Int32.Parse(dr["operater"].ToString());
                }
                // This column name has an underscore, so a row whose column is named createtime
                // would leave _create_time unchanged.
                if (dr.Table.Columns.Contains("create_time") && !(dr["create_time"] is DBNull))
                {
                    model_obj._create_time = dr["create_time"].ToString();
                }
                if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull))
                {
                    model_obj._lastmodified = dr["lastmodified"].ToString();
                }
            }
        }
        /// <summary>
        /// Builds oraCmd for the current _op_flag and then binds its parameters. modelObj must
        /// already hold a Filesmgr_base, or the cast throws.
        /// </summary>
        protected override void CmdPrepare(SqlCommand oraCmd)
        {
            Filesmgr_base tmpObj = (Filesmgr_base)this.modelObj;

            switch (this._op_flag)
            {
                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_ADD:
					// The column list leaves out ID, DR and both time columns, so this INSERT
					// supplies no value for them.
					_strSql = "INSERT INTO dbo. T_FILESMGR(FILE_TYPE,FILE_PROJECT,FILE_PROJECTDETAIL,FILE_EMP,FILE_DEPT,FILE_DEST,FILE_DESC,OPERATER) VALUES(@FILE_TYPE,@FILE_PROJECT,@FILE_PROJECTDETAIL,@FILE_EMP,@FILE_DEPT,@FILE_DEST,@FILE_DESC,@OPERATER)";
                    break;

                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_UPDATE:
                    // LASTMODIFIED takes the server clock through getdate(), so the model's
                    // _lastmodified plays no part in writes.
                    _strSql = "UPDATE dbo.T_FILESMGR SET FILE_TYPE = @FILE_TYPE,FILE_PROJECT = @FILE_PROJECT,FILE_PROJECTDETAIL = @FILE_PROJECTDETAIL,FILE_EMP = @FILE_EMP,FILE_DEPT = @FILE_DEPT,FILE_DEST = @FILE_DEST,FILE_DESC = @FILE_DESC,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;

                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_DELETE:
                    _strSql = "delete from dbo.T_FILESMGR  WHERE ID = @ID";
                    break;

                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_GETTMP:
                    _strSql = "SELECT * FROM dbo.T_FILESMGR  WHERE ID = @ID";
                    break;

                // With rownumEnd of 0 or less, every row with DR = 1 is returned. Otherwise rows
                // are numbered from the highest ID down and the inclusive range @START..@END is
                // kept: a start of 11 and an end of 20 give the 11th to 20th highest IDs, ten
                // rows. In both cases a second statement returns the total count of DR = 1 rows,
                // so the reader sees two result sets.
                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_GETLIST:
                     _strSql = "SELECT * FROM dbo.T_FILESMGR  WHERE DR =1 ";
                    if (rownumEnd > 0)
                    {
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_FILESMGR WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";

                    }
                     _strSql += ";SELECT COUNT(*) FROM T_FILESMGR  WHERE DR =1";
                    break;

                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_GETDATASET:
                    _strSql =  "SELECT * FROM dbo.T_FILESMGR   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_FILESMGR  WHERE DR =1";
                    break;

                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_COUNT:
                    // Yields the highest ID among DR = 1 rows, or NULL when there are none, not a
                    // row count.
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_FILESMGR   WHERE DR =1";
                    break;
                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_GETROW:
                    // Returns only the number of DR = 1 rows, without the rows themselves.
                    _strSql = "SELECT COUNT(*) FROM T_FILESMGR  WHERE DR =1";
                    break;
            }
			
            // The text is set before fillParameters runs, and both steps read the same _op_flag.
            oraCmd.CommandText = _strSql;
            fillParameters(oraCmd, tmpObj);
        }

       

        private void fillParameters(SqlCommand oraCmd, Filesmgr_base tmpObj)
        {
            switch (_op_flag)
            {
                
                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_DELETE:
                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_GETTMP:
                    {
                        oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                        
                        return;
                    }
                   
                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_COUNT:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    
                    return;
				case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_GETLIST:
                    // Must use the same rownumEnd test as CmdPrepare, so that the paged text gets
                    // its two parameters and the plain text gets none.
                    if (rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                        
                    }
                    return;  
					
                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_GETDATASET:
                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_GETROW:
                        return;
                   
                case ZalviRo.Data.BaseObject.BaseModel_Imp.OP_UPDATE:
                    {
						oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                        break;
                    }
                default: break;
            };

            // AddWithValue infers each SQL type from the value's CLR type, so an Int32 field is
            // sent as int and a string as nvarchar. Each value passes through VerifyDbnull before
            // it is bound.
            if ((this._op_flag == ZalviRo.Data.BaseObject.BaseModel_Imp.OP_UPDATE) || (this._op_flag == ZalviRo.Data.BaseObject.BaseModel_Imp.OP_ADD))
            {
				 oraCmd.Parameters.AddWithValue("@FILE_TYPE", VerifyDbnull(tmpObj._File_type));
                 oraCmd.Parameters.AddWithValue("@FILE_PROJECT", VerifyDbnull(tmpObj._File_Project));
                 oraCmd.Parameters.AddWithValue("@FILE_PROJECTDETAIL", VerifyDbnull(tmpObj._File_ProjectDetail));
                 oraCmd.Parameters.AddWithValue("@FILE_EMP", VerifyDbnull(tmpObj._File_Emp));
                 oraCmd.Parameters.AddWithValue("@FILE_DEPT", VerifyDbnull(tmpObj._file_Dept));
                 oraCmd.Parameters.AddWithValue("@FILE_DEST", VerifyDbnull(tmpObj._file_dest));
                 oraCmd.Parameters.AddWithValue("@FILE_DESC", VerifyDbnull(tmpObj._File_Desc));
                 oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
			
            }
        }

        /// <summary>
        /// Points this mapper at the EPA database; the other mappers shown use WMS.
        /// </summary>
        protected override enumDbInstance instance
        {
             get
            {
                return enumDbInstance.EPA;
            }
        }
    }
}
