/*
 * Maps rows of dbo.T_ERP_PURCH_SHIP onto Erp_purch_ship_base objects and builds the SQL command
 * for each operation code. datarowToModel copies only the columns a row actually carries and skips
 * DBNull values, so a partial SELECT leaves the other fields as they were. CmdPrepare chooses the
 * statement text from _op_flag and assigns it to the command. It then calls fillParameters, which
 * uses the same flag to bind exactly the placeholders that statement names. The entity is read
 * from the inherited modelObj, so that must be set before CmdPrepare runs, and the instance
 * property picks the database.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;

using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;


namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// Operation codes handled here are 1 create, 2 update, 3 delete, 4 read, 5 list, 7 list with
    /// count, 8 max ID and 9 count. Any other code matches no case, so _strSql keeps whatever it
    /// held before the call.
    /// </summary>
    [Serializable]
    internal class Erp_purch_ship_base_Imp : BaseModel_Imp 
    { 
        #region Method

        /// <summary>
        /// Each column is copied only when the table has it and its value is not DBNull. Numeric
        /// and boolean columns go through ToString and then Convert, so a value of 12 becomes "12"
        /// and then 12 again, and text that does not parse throws FormatException. A null row
        /// leaves obj untouched.
        /// </summary>
        override protected void datarowToModel(System.Data.DataRow dr, BaseModel obj)
        {
            if (null != dr)
            {
                // The cast throws InvalidCastException when obj is not an Erp_purch_ship_base.
                Erp_purch_ship_base tmpObj = (Erp_purch_ship_base)obj;
                if (dr.Table.Columns.Contains("id") && (!(dr["id"]is System.DBNull))) {tmpObj.ID = Convert.ToInt32(dr["id"].ToString());} 
                if (dr.Table.Columns.Contains("shipOrder") && (!(dr["shipOrder"]is System.DBNull))) {tmpObj._shipOrder = dr["shipOrder"].ToString();} 
                if (dr.Table.Columns.Contains("driverID") && (!(dr["driverID"]is System.DBNull))) {tmpObj._driverID = dr["driverID"].ToString();} 
                if (dr.Table.Columns.Contains("driverName") && (!(dr["driverName"]is System.DBNull))) {tmpObj._driverName = dr["driverName"].ToString();} 
                if (dr.Table.Columns.Contains("driverPhone") && (!(dr["driverPhone"]is System.DBNull))) {tmpObj._driverPhone = dr["driverPhone"].ToString();} 
                if (dr.Table.Columns.Contains("veNumber") && (!(dr["veNumber"]is System.DBNull))) {tmpObj._veNumber = dr["veNumber"].ToString();} 
                if (dr.Table.Columns.Contains("temperature") && (!(dr["temperature"]is System.DBNull))) {tmpObj._temperature = Convert.ToDecimal(dr["temperature"].ToString());} 
                if (dr.Table.Columns.Contains("company") && (!(dr["company"]is System.DBNull))) {tmpObj._company = dr["company"].ToString();} 
                if (dr.Table.Columns.Contains("remark") && (!(dr["remark"]is System.DBNull))) {tmpObj._remark = dr["remark"].ToString();} 
                if (dr.Table.Columns.Contains("operater") && (!(dr["operater"]is System.DBNull))) {tmpObj._operater = Convert.ToInt32(dr["operater"].ToString());} 
                // Convert.ToBoolean on a string accepts only "True" or "False" in any letter case,
                // so the column's string form must be one of these.
                if (dr.Table.Columns.Contains("dr") && (!(dr["dr"]is System.DBNull))) {tmpObj._dr = Convert.ToBoolean(dr["dr"].ToString());} 
                // createtime and lastmodified are stored as strings on the model, whatever the
                // column type is.
                if (dr.Table.Columns.Contains("createtime") && (!(dr["createtime"]is System.DBNull))) {tmpObj._createtime = dr["createtime"].ToString();} 
                if (dr.Table.Columns.Contains("lastmodified") && (!(dr["lastmodified"]is System.DBNull))) {tmpObj._lastmodified = dr["lastmodified"].ToString();} 
            }
        }


        /// <summary>
        /// Both the statement here and the parameter set in fillParameters depend on _op_flag. If a
        /// case is added on one side only, its placeholders go unbound or get unused values.
        /// </summary>
        override protected void CmdPrepare(SqlCommand oraCmd)
        {
            Erp_purch_ship_base vModel = (Erp_purch_ship_base)modelObj;

            switch (_op_flag)
            {
                case 1: //create
                    // ID, DR, createtime and lastmodified are not in the column list, so the table
                    // supplies their values.
                    _strSql = "INSERT INTO dbo. T_ERP_PURCH_SHIP(SHIPORDER,DRIVERID,DRIVERNAME,DRIVERPHONE,VENUMBER,TEMPERATURE,COMPANY,REMARK,OPERATER) VALUES(@SHIPORDER,@DRIVERID,@DRIVERNAME,@DRIVERPHONE,@VENUMBER,@TEMPERATURE,@COMPANY,@REMARK,@OPERATER)";
                    break;

                case 2: //update
                    // LASTMODIFIED is set from the server clock with getdate() rather than from
                    // the model, and rows are matched by ID.
                    _strSql = "UPDATE dbo.T_ERP_PURCH_SHIP SET SHIPORDER = @SHIPORDER,DRIVERID = @DRIVERID,DRIVERNAME = @DRIVERNAME,DRIVERPHONE = @DRIVERPHONE,VENUMBER = @VENUMBER,TEMPERATURE = @TEMPERATURE,COMPANY = @COMPANY,REMARK = @REMARK,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;

                case 3: ///delete
                    _strSql = "delete from dbo.T_ERP_PURCH_SHIP  WHERE ID = @ID";
                    break;

                case 4: ///read
                    _strSql = "SELECT * FROM dbo.T_ERP_PURCH_SHIP  WHERE ID = @ID";
                    break;

                case 5: ///list
                    // The unpaged list returns every row with DR = 1, in no stated order.
                    _strSql = "SELECT * FROM dbo.T_ERP_PURCH_SHIP  WHERE DR =1 ";
                    ///是否需要翻页
                    if (rownumEnd > 0)
                    {
                        // Paging numbers the DR = 1 rows by ID descending and keeps sortNo from
                        // @START to @END inclusive. For example, start 11 and end 20 returns the
                        // second page of ten rows with the highest IDs.
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_ERP_PURCH_SHIP WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    }
                    // The total count is appended as a second result set in both paths, so the
                    // caller reads rows first and the count second. The count ignores paging.
                    _strSql += ";SELECT COUNT(*) FROM T_ERP_PURCH_SHIP  WHERE DR =1";
                    break;

                case 7: ///listcnt
                    _strSql = "SELECT * FROM dbo.T_ERP_PURCH_SHIP   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_ERP_PURCH_SHIP  WHERE DR =1";
                    break;

                case 8: ///listall
                    // Case 8 returns a single value, the largest ID among DR = 1 rows, not the
                    // rows themselves.
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_ERP_PURCH_SHIP   WHERE DR =1";
                    break;

                case 9: //countAll
                    _strSql = "SELECT COUNT(*) FROM T_ERP_PURCH_SHIP  WHERE DR =1";
                    break;

            }

            oraCmd.CommandText = _strSql;
            fillParameters(oraCmd, vModel);
        }

        void fillParameters(SqlCommand oraCmd, Erp_purch_ship_base tmpObj)
        {

            if (_op_flag == 3 || _op_flag == 4)
            {
                oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
            }
            else if (_op_flag == 8)
            {
                oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
            }
            else if (_op_flag == 5)
            {
                // This test must match the one in CmdPrepare, because the bounds exist in the SQL
                // only when rownumEnd > 0.
                if (rownumEnd > 0)
                {
                    oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                    oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                }
            }
            else if (_op_flag == 0 || _op_flag == 7)
            {
            }
            else
            {
                //修改和新加
                if (_op_flag == 2)
                {
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                }

                if (_op_flag == 2 || _op_flag == 1)
                {
		            // Each value passes through VerifyDbnull before binding. AddWithValue infers
		            // the SQL type from the runtime type of the value it receives.
		            oraCmd.Parameters.AddWithValue( "@SHIPORDER"  , VerifyDbnull(tmpObj._shipOrder) ) ;
		            oraCmd.Parameters.AddWithValue( "@DRIVERID"  , VerifyDbnull(tmpObj._driverID) ) ;
		            oraCmd.Parameters.AddWithValue( "@DRIVERNAME"  , VerifyDbnull(tmpObj._driverName) ) ;
		            oraCmd.Parameters.AddWithValue( "@DRIVERPHONE"  , VerifyDbnull(tmpObj._driverPhone) ) ;
		            oraCmd.Parameters.AddWithValue( "@VENUMBER"  , VerifyDbnull(tmpObj._veNumber) ) ;
		            oraCmd.Parameters.AddWithValue( "@TEMPERATURE"  , VerifyDbnull(tmpObj._temperature) ) ;
		            oraCmd.Parameters.AddWithValue( "@COMPANY"  , VerifyDbnull(tmpObj._company) ) ;
		            oraCmd.Parameters.AddWithValue( "@REMARK"  , VerifyDbnull(tmpObj._remark) ) ;
		            oraCmd.Parameters.AddWithValue( "@OPERATER"  , VerifyDbnull(tmpObj._operater) ) ;
                }

            }

        }

        /// <summary>
        /// Every command built by this class runs against the InstanceCGYZ database instance.
        /// </summary>
        protected override enumDbInstance instance{ 
            get{ return enumDbInstance.InstanceCGYZ; }
        }


        #endregion
    }
}
