/*
 * Maps rows of the T_EMPLOYEE table to and from Employee_base objects for the shared base model
 * class. datarowToModel copies the values of a fetched DataRow into the object's fields.
 * CmdPrepare reads the inherited _op_flag to pick one SQL statement, then calls fillParameters,
 * which binds values taken from the object held in modelObj. Both switches key on the same flag
 * values, so the flag, modelObj and any paging bounds must be set before CmdPrepare runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using ZalviRo.Utils;
namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// Data access for table 'T_EMPLOYEE'.
    /// </summary>
    [Serializable]
    internal class Employee_base_Imp : ZalviRo.Data.BaseObject.BaseModel_Imp
    {

        #region Private methods

        /// <summary>
        /// Each column is copied only when the row's table has it and its value is not DBNull, so a
        /// row from a narrower query leaves the other fields as they were. Every value goes through
        /// ToString first, so booleans must read as "True" or "False" and integers as plain decimal
        /// text, or Convert throws FormatException.
        /// </summary>
        protected override void datarowToModel(DataRow dr, ZalviRo.Data.BaseObject.BaseModel obj)
        {
            if (dr != null)
            {
                // obj must be an Employee_base; otherwise eo is null and the first matched column
                // throws NullReferenceException.
                var eo = obj as Employee_base;
                if (dr.Table.Columns.Contains("id") && !(dr["id"] is System.DBNull))
                {
                    eo.ID = Convert.ToInt32(dr["id"].ToString());
                }
                if (dr.Table.Columns.Contains("em_name") && !(dr["em_name"] is System.DBNull))
                {
                    eo._em_name = dr["em_name"].ToString();
                }
                if (dr.Table.Columns.Contains("em_sex") && !(dr["em_sex"] is System.DBNull))
                {
                    // A bit column's ToString gives "True" or "False", which Convert.ToBoolean
                    // parses back; text such as "1" would throw.
                    eo._em_sex = Convert.ToBoolean(dr["em_sex"].ToString());
                }
                if (dr.Table.Columns.Contains("em_birthday") && !(dr["em_birthday"] is System.DBNull))
                {
                    // The value is kept as its ToString text, so a date column arrives in the
                    // current culture's date format.
                    eo._em_birthday = dr["em_birthday"].ToString();
                }
                if (dr.Table.Columns.Contains("em_education") && !(dr["em_education"] is System.DBNull))
                {
                    eo._em_education = dr["em_education"].ToString();
                }
                if (dr.Table.Columns.Contains("em_dept") && !(dr["em_dept"] is System.DBNull))
                {
                    eo._em_dept = dr["em_dept"].ToString();
                }
                if (dr.Table.Columns.Contains("em_jobcode") && !(dr["em_jobcode"] is System.DBNull))
                {
                    eo._em_jobcode = dr["em_jobcode"].ToString();
                }
                if (dr.Table.Columns.Contains("em_type") && !(dr["em_type"] is System.DBNull))
                {
                    eo._em_type = dr["em_type"].ToString();
                }
                if (dr.Table.Columns.Contains("em_idnum") && !(dr["em_idnum"] is System.DBNull))
                {
                    eo._em_idnum = dr["em_idnum"].ToString();
                }
                if (dr.Table.Columns.Contains("em_cellnum") && !(dr["em_cellnum"] is System.DBNull))
                {
                    eo._em_cellnum = dr["em_cellnum"].ToString();
                }
                if (dr.Table.Columns.Contains("em_email") && !(dr["em_email"] is System.DBNull))
                {
                    eo._em_email = dr["em_email"].ToString();
                }
                if (dr.Table.Columns.Contains("em_account") && !(dr["em_account"] is System.DBNull))
                {
                    eo._em_account = dr["em_account"].ToString();
                }
                if (dr.Table.Columns.Contains("em_passwd") && !(dr["em_passwd"] is System.DBNull))
                {
                    eo._em_passwd = dr["em_passwd"].ToString();
                }
                if (dr.Table.Columns.Contains("em_profile") && !(dr["em_profile"] is System.DBNull))
                {
                    eo._em_profile = Convert.ToString(dr["em_profile"].ToString());
                }
                if (dr.Table.Columns.Contains("token") && !(dr["token"] is System.DBNull))
                {
                    eo._token = Convert.ToString(dr["token"].ToString());
                }
                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is System.DBNull))
                {
                    eo._dr = Convert.ToBoolean(dr["dr"].ToString());
                }
                if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is System.DBNull))
                {
                    // A fractional or out-of-range value here throws instead of being rounded or
                    // clipped.
                    eo._operater = Convert.ToInt32(dr["operater"].ToString());
                }
                if (dr.Table.Columns.Contains("create_time") && !(dr["create_time"] is System.DBNull))
                {
                    eo._create_time = dr["create_time"].ToString();
                }
                if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is System.DBNull))
                {
                    eo._lastmodified = dr["lastmodified"].ToString();
                }
                if (dr.Table.Columns.Contains("em_isOnline") && !(dr["em_isOnline"] is System.DBNull))
                {
                    eo._em_isOnline = Convert.ToBoolean(dr["em_isOnline"].ToString());
                }
            }
        }
        /// <summary>
        /// Chooses the SQL text from _op_flag: 1 insert, 2 update by ID, 3 delete by ID, 4 fetch by
        /// ID, 5 and 7 list rows with DR = 1 followed by their count, 8 highest such ID, 9 the
        /// count alone. Any other flag leaves _strSql holding whatever it held before the call.
        /// </summary>
        protected override void CmdPrepare(SqlCommand oraCmd)
        {
            // The cast object is handed to fillParameters, which reads its field values for
            // binding.
            Employee_base tmpObj = modelObj as Employee_base;
            switch (_op_flag)
            {
                case 1:
                    // ID, DR, CREATE_TIME and LASTMODIFIED are not listed, so on insert their
                    // values are not taken from the object.
                    _strSql = "INSERT INTO dbo. T_EMPLOYEE(EM_NAME,EM_SEX,EM_BIRTHDAY,EM_EDUCATION,EM_DEPT,EM_JOBCODE,EM_TYPE,EM_IDNUM,EM_CELLNUM,EM_EMAIL,EM_ACCOUNT,EM_PASSWD,EM_PROFILE,TOKEN,OPERATER,EM_ISONLINE) VALUES(@EM_NAME,@EM_SEX,@EM_BIRTHDAY,@EM_EDUCATION,@EM_DEPT,@EM_JOBCODE,@EM_TYPE,@EM_IDNUM,@EM_CELLNUM,@EM_EMAIL,@EM_ACCOUNT,@EM_PASSWD,@EM_PROFILE,@TOKEN,@OPERATER,@EM_ISONLINE)";
                    break;
                case 2:
                    // LASTMODIFIED comes from the server clock through getdate(), so the object's
                    // _lastmodified is never written; DR and CREATE_TIME stay unchanged.
                    _strSql = "UPDATE dbo.T_EMPLOYEE SET EM_NAME = @EM_NAME,EM_SEX = @EM_SEX,EM_BIRTHDAY = @EM_BIRTHDAY,EM_EDUCATION = @EM_EDUCATION,EM_DEPT = @EM_DEPT,EM_JOBCODE = @EM_JOBCODE,EM_TYPE = @EM_TYPE,EM_IDNUM = @EM_IDNUM,EM_CELLNUM = @EM_CELLNUM,EM_EMAIL = @EM_EMAIL,EM_ACCOUNT = @EM_ACCOUNT,EM_PASSWD = @EM_PASSWD,EM_PROFILE = @EM_PROFILE,TOKEN = @TOKEN,OPERATER = @OPERATER,LASTMODIFIED = getdate(),EM_ISONLINE = @EM_ISONLINE  WHERE ID = @ID";
                    break;
                case 3:
                    // The row is removed outright rather than having DR changed.
                    _strSql = "delete from dbo.T_EMPLOYEE  WHERE ID = @ID";
                    break;
                case 4:
                    _strSql = "SELECT * FROM dbo.T_EMPLOYEE  WHERE ID = @ID";
                    break;
                case 5:
                    _strSql = "SELECT * FROM dbo.T_EMPLOYEE  WHERE DR =1 ";
                    // Paging applies only when the end bound is positive; otherwise every DR = 1
                    // row is returned. Example: start 11 and end 20 number rows by ID descending
                    // and return numbers 11 through 20, the second page of ten, since BETWEEN
                    // includes both ends.
                    if (rownumEnd > 0)
                    {
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_EMPLOYEE WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    }
                    // The count is a second result set over all DR = 1 rows, ignoring the page
                    // bounds, so a caller can work out how many pages exist.
                    _strSql += ";SELECT COUNT(*) FROM T_EMPLOYEE  WHERE DR =1";
                    break;
                case 7:
                    _strSql = "SELECT * FROM dbo.T_EMPLOYEE   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_EMPLOYEE  WHERE DR =1";
                    break;
                case 8:
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_EMPLOYEE   WHERE DR =1";
                    break;
                case 9:
                    _strSql = "SELECT COUNT(*) FROM T_EMPLOYEE  WHERE DR =1";
                    break;
            }

            // Parameter names added in fillParameters have to match the placeholders in the
            // statement chosen above; adding a column means changing both.
            oraCmd.CommandText = _strSql;
            fillParameters(oraCmd, tmpObj);
        }

        /// <summary>
        /// Uses the same _op_flag as CmdPrepare; flags 0 and 7 bind nothing, and the paging bounds
        /// are bound under the same rownumEnd test that added their placeholders.
        /// </summary>
        private void fillParameters(SqlCommand oraCmd, Employee_base tmpObj)
        {
            switch (_op_flag)
            {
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
                        oraCmd.Parameters.AddWithValue("@START", this._rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", this._rownumEnd);
                    }
                    break;
                case 0:
                case 7:
                    break;
                case 2:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    // An update needs every insert column plus @ID, so control jumps to the insert
                    // branch to bind the rest.
                    goto case 1;
                case 1:
                    // AddWithValue infers the SQL type from the runtime type of each value, so
                    // changing a field's C# type changes how it is sent.
                    oraCmd.Parameters.AddWithValue("@EM_NAME", VerifyDbnull(tmpObj._em_name));
                    oraCmd.Parameters.AddWithValue("@EM_SEX", VerifyDbnull(tmpObj._em_sex));
                    oraCmd.Parameters.AddWithValue("@EM_BIRTHDAY", VerifyDbnull(tmpObj._em_birthday));
                    oraCmd.Parameters.AddWithValue("@EM_EDUCATION", VerifyDbnull(tmpObj._em_education));
                    oraCmd.Parameters.AddWithValue("@EM_DEPT", VerifyDbnull(tmpObj._em_dept));
                    oraCmd.Parameters.AddWithValue("@EM_JOBCODE", VerifyDbnull(tmpObj._em_jobcode));
                    oraCmd.Parameters.AddWithValue("@EM_TYPE", VerifyDbnull(tmpObj._em_type));
                    oraCmd.Parameters.AddWithValue("@EM_IDNUM", VerifyDbnull(tmpObj._em_idnum));
                    oraCmd.Parameters.AddWithValue("@EM_CELLNUM", VerifyDbnull(tmpObj._em_cellnum));
                    oraCmd.Parameters.AddWithValue("@EM_EMAIL", VerifyDbnull(tmpObj._em_email));
                    oraCmd.Parameters.AddWithValue("@EM_ACCOUNT", VerifyDbnull(tmpObj._em_account));
                    oraCmd.Parameters.AddWithValue("@EM_PASSWD", VerifyDbnull(tmpObj._em_passwd));
                    oraCmd.Parameters.AddWithValue("@EM_PROFILE", VerifyDbnull(tmpObj._em_profile));
                    oraCmd.Parameters.AddWithValue("@TOKEN", VerifyDbnull(tmpObj._token));
                    oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
                    oraCmd.Parameters.AddWithValue("@EM_ISONLINE", VerifyDbnull(tmpObj._em_isOnline));
                    break;
                default:
                    break;
            }

        }


        #endregion
        /// <summary>
        /// Every statement built by this class targets the WMS database instance, whatever the
        /// flag.
        /// </summary>
        protected override enumDbInstance instance
        {
            get
            {
                return enumDbInstance.WMS;
            }
        }
    }//end of class
}//end of namespace
