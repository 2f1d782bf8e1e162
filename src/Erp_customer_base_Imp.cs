/*
 * Translates between the T_ERP_CUSTOMER table and Erp_customer_base objects for SQL Server
 * commands. datarowToModel copies whichever columns a DataRow actually holds into the model's
 * fields. CmdPrepare picks a SQL text from the inherited _op_flag, then hands the same command to
 * fillParameters, which binds the values that text refers to. The model being written comes from
 * the inherited modelObj, so it and _op_flag must be set before CmdPrepare runs. List-style reads
 * filter on DR = 1, and paged reads return the page followed by a total count as a second result
 * set.
 */
using System;
using System.Data;

using ZalviRo.Utils;
using ZalviRo.Data;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model {
    /// <summary>
    /// Only overrides hooks of BaseModel_Imp. The fields _op_flag, _strSql, modelObj and the row
    /// range come from that base class and are shared between CmdPrepare and fillParameters.
    /// </summary>
    [Serializable]
    internal class Erp_customer_base_Imp : BaseModel_Imp {
        #region  protected override void datarowToModel(System.Data.DataRow dr,BaseModel obj) 把DATAROW里的值读到MODEL中
        /// <summary>
        /// A column is copied only when the row's table has it and its value is not DBNull. A
        /// partial SELECT therefore fills only the fields it returned and leaves the others at
        /// whatever the object already held. A null row leaves the object untouched, and obj must
        /// be an Erp_customer_base or the cast throws InvalidCastException.
        /// </summary>
        protected override void datarowToModel(System.Data.DataRow dr, BaseModel obj) {
            if ( dr != null ) {
                Erp_customer_base tmpObj = ( Erp_customer_base ) obj;
                if ( dr.Table.Columns.Contains( "id" ) && ! ( dr[ "id" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj.ID = Convert.ToInt32( dr[ "id" ].ToString() ); 
                if ( dr.Table.Columns.Contains( "entId" ) && ! ( dr[ "entId" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._entId = dr[ "entId" ].ToString(); 
                if ( dr.Table.Columns.Contains( "custId" ) && ! ( dr[ "custId" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._custId = dr[ "custId" ].ToString(); 
                if ( dr.Table.Columns.Contains( "custName" ) && ! ( dr[ "custName" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._custName = dr[ "custName" ].ToString(); 
                if ( dr.Table.Columns.Contains( "custType" ) && ! ( dr[ "custType" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._custType = Convert.ToInt32( dr[ "custType" ].ToString() ); 
                if ( dr.Table.Columns.Contains( "alias" ) && ! ( dr[ "alias" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._alias = dr[ "alias" ].ToString(); 
                if ( dr.Table.Columns.Contains( "address" ) && ! ( dr[ "address" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._address = dr[ "address" ].ToString(); 
                if ( dr.Table.Columns.Contains( "delivery" ) && ! ( dr[ "delivery" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._delivery = dr[ "delivery" ].ToString(); 
                if ( dr.Table.Columns.Contains( "phone1" ) && ! ( dr[ "phone1" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._phone1 = dr[ "phone1" ].ToString(); 
                if ( dr.Table.Columns.Contains( "phone2" ) && ! ( dr[ "phone2" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._phone2 = dr[ "phone2" ].ToString(); 
                if ( dr.Table.Columns.Contains( "manager" ) && ! ( dr[ "manager" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._manager = dr[ "manager" ].ToString(); 
                if ( dr.Table.Columns.Contains( "contact" ) && ! ( dr[ "contact" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._contact = dr[ "contact" ].ToString(); 
                if ( dr.Table.Columns.Contains( "zipcode" ) && ! ( dr[ "zipcode" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._zipcode = dr[ "zipcode" ].ToString(); 
                if ( dr.Table.Columns.Contains( "fax" ) && ! ( dr[ "fax" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._fax = dr[ "fax" ].ToString(); 
                if ( dr.Table.Columns.Contains( "eMail" ) && ! ( dr[ "eMail" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._eMail = dr[ "eMail" ].ToString(); 
                if ( dr.Table.Columns.Contains( "status" ) && ! ( dr[ "status" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._status = Convert.ToInt32( dr[ "status" ].ToString() ); 
                if ( dr.Table.Columns.Contains( "province" ) && ! ( dr[ "province" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._province = dr[ "province" ].ToString(); 
                if ( dr.Table.Columns.Contains( "city" ) && ! ( dr[ "city" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._city = dr[ "city" ].ToString(); 
                if ( dr.Table.Columns.Contains( "district" ) && ! ( dr[ "district" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._district = dr[ "district" ].ToString(); 
                if ( dr.Table.Columns.Contains( "invoiceNo" ) && ! ( dr[ "invoiceNo" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._invoiceNo = dr[ "invoiceNo" ].ToString(); 
                if ( dr.Table.Columns.Contains( "invoiceAddress" ) && ! ( dr[ "invoiceAddress" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._invoiceAddress = dr[ "invoiceAddress" ].ToString(); 
                if ( dr.Table.Columns.Contains( "invoiceHead" ) && ! ( dr[ "invoiceHead" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._invoiceHead = dr[ "invoiceHead" ].ToString(); 
                if ( dr.Table.Columns.Contains( "operater" ) && ! ( dr[ "operater" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._operater = Convert.ToInt32( dr[ "operater" ].ToString() ); 
                if ( dr.Table.Columns.Contains( "dr" ) && ! ( dr[ "dr" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._dr = Convert.ToBoolean( dr[ "dr" ].ToString() ); 
                if ( dr.Table.Columns.Contains( "createtime" ) && ! ( dr[ "createtime" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._createtime = dr[ "createtime" ].ToString(); 
                if ( dr.Table.Columns.Contains( "lastmodified" ) && ! ( dr[ "lastmodified" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._lastmodified = dr[ "lastmodified" ].ToString(); 
            }
        }
        #endregion

        #region protected override void CmdPrepare(DbCommand oraCmd) 准备参数，把MODEL里的值写入到数据库参数中
        /// <summary>
        /// Sets CommandText from _op_flag and then binds parameters, and both steps switch on the
        /// same flag, so a new operation needs a case in each. An _op_flag with no case here leaves
        /// _strSql as an earlier call set it, and that text is still assigned.
        /// </summary>
        protected override void CmdPrepare(System.Data.SqlClient.SqlCommand oraCmd) {
            Erp_customer_base tmpObj = ( Erp_customer_base ) modelObj; 
            switch ( _op_flag ) {
                case OP_INSERT:
                    // The column list leaves out ID, DR, CREATETIME and LASTMODIFIED, so the table
                    // supplies those values itself.
                    _strSql = @"INSERT INTO dbo. T_ERP_CUSTOMER(ENTID,CUSTID,CUSTNAME,CUSTTYPE,ALIAS,ADDRESS,DELIVERY,PHONE1,PHONE2,MANAGER,CONTACT,ZIPCODE,FAX,EMAIL,STATUS,PROVINCE,CITY,DISTRICT,INVOICENO,INVOICEADDRESS,INVOICEHEAD,OPERATER) VALUES(@ENTID,@CUSTID,@CUSTNAME,@CUSTTYPE,@ALIAS,@ADDRESS,@DELIVERY,@PHONE1,@PHONE2,@MANAGER,@CONTACT,@ZIPCODE,@FAX,@EMAIL,@STATUS,@PROVINCE,@CITY,@DISTRICT,@INVOICENO,@INVOICEADDRESS,@INVOICEHEAD,@OPERATER)";
                    break;
                case OP_UPDATE:
                    // LASTMODIFIED is stamped by the server with getdate() rather than taken from
                    // the model, and the row is matched by the model's ID alone.
                    _strSql = @"UPDATE dbo.T_ERP_CUSTOMER SET ENTID = @ENTID,CUSTID = @CUSTID,CUSTNAME = @CUSTNAME,CUSTTYPE = @CUSTTYPE,ALIAS = @ALIAS,ADDRESS = @ADDRESS,DELIVERY = @DELIVERY,PHONE1 = @PHONE1,PHONE2 = @PHONE2,MANAGER = @MANAGER,CONTACT = @CONTACT,ZIPCODE = @ZIPCODE,FAX = @FAX,EMAIL = @EMAIL,STATUS = @STATUS,PROVINCE = @PROVINCE,CITY = @CITY,DISTRICT = @DISTRICT,INVOICENO = @INVOICENO,INVOICEADDRESS = @INVOICEADDRESS,INVOICEHEAD = @INVOICEHEAD,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;
                case OP_DELETE:
					_strSql = @"delete from dbo.T_ERP_CUSTOMER  WHERE ID = @ID";
                    break;
                case OP_SELECT:
                    _strSql = @"SELECT * FROM dbo.T_ERP_CUSTOMER  WHERE ID = @ID";
                    break;
                case OP_GET: //取得某个范围内的记录
                    // Without a positive rownumEnd every row with DR = 1 is returned.
                    _strSql = @"SELECT * FROM dbo.T_ERP_CUSTOMER  WHERE DR =1 ";
					if ( rownumEnd > 0 ) {
                        // Example: with _rownumStart 11 and _rownumEnd 20, rows are numbered from
                        // 1 by ID descending and sortNo 11 to 20 are returned, which is the second
                        // page of the ten newest records. BETWEEN includes both ends.
                        _strSql = @"SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_ERP_CUSTOMER WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
				    }
					// Appended after either form, so the reader gets the rows first and the total
					// of DR = 1 rows second; the total ignores the page bounds.
					_strSql += ";SELECT COUNT(*) FROM T_ERP_CUSTOMER  WHERE DR =1";
                    break;
                case OP_GET_TABLE: //得到结果表，用以绑定数据列表 
                    _strSql = @"SELECT * FROM dbo.T_ERP_CUSTOMER   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_ERP_CUSTOMER  WHERE DR =1";
                    break;
                case OP_MAXIMUM_ID: //得到当前表里ID最大值，以用于增加界面的客户端统一使用负数做Guid。如有离线下载需求用
                    _strSql = @"SELECT MAX(ID)  FROM dbo.T_ERP_CUSTOMER   WHERE DR =1";
                    break;
                case OP_GET_COUNT: //得到当前表记录数 
                    _strSql = @"SELECT COUNT(*) FROM T_ERP_CUSTOMER  WHERE DR =1";
                    break;
            }
            oraCmd.CommandText = _strSql;
            fillParameters( oraCmd, tmpObj );
        }
		#endregion

		#region fillParameters(OracleCommand oraCmd, DB_table_base tmpObj) 读取参数
        private void fillParameters( System.Data.SqlClient.SqlCommand oraCmd, Erp_customer_base tmpObj ) {
            switch ( _op_flag ) {
                case OP_DELETE:
                case OP_SELECT:
					oraCmd.Parameters.AddWithValue( "@ID", tmpObj.ID );
					return;
				case OP_MAXIMUM_ID:
					oraCmd.Parameters.AddWithValue( "@ID", tmpObj.ID );
					return;
				case OP_GET:
                    // Uses the same rownumEnd test as CmdPrepare, so @START and @END are bound
                    // only when the paged text that names them was chosen.
                    if ( rownumEnd > 0 ) {
						oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue( "@END", _rownumEnd );
				    }
                    return;
                case OP_GET_TABLE:
                case 0:
					return;
				default: //对OP_INSERT、OP_UPDATE 操作, 准备数据
                    // Only update needs @ID, for its WHERE clause; insert leaves ID to the table.
                    if ( _op_flag == OP_UPDATE ) {
						oraCmd.Parameters.AddWithValue( "@ID", tmpObj.ID );
                   }
                    break;
            }
            // The parameter names must match the placeholders in the INSERT and UPDATE texts.
            // SqlClient binds text-command parameters by name, so their order here does not
            // matter.
            if ( _op_flag == OP_UPDATE || _op_flag == OP_INSERT ) {
                // Every model field passes through VerifyDbnull before binding, and the same list
                // serves both insert and update.
                oraCmd.Parameters.AddWithValue( "@ENTID", VerifyDbnull( tmpObj._entId ) ); 
                oraCmd.Parameters.AddWithValue( "@CUSTID", VerifyDbnull( tmpObj._custId ) ); 
                oraCmd.Parameters.AddWithValue( "@CUSTNAME", VerifyDbnull( tmpObj._custName ) ); 
                oraCmd.Parameters.AddWithValue( "@CUSTTYPE", VerifyDbnull( tmpObj._custType ) ); 
                oraCmd.Parameters.AddWithValue( "@ALIAS", VerifyDbnull( tmpObj._alias ) ); 
                oraCmd.Parameters.AddWithValue( "@ADDRESS", VerifyDbnull( tmpObj._address ) ); 
                oraCmd.Parameters.AddWithValue( "@DELIVERY", VerifyDbnull( tmpObj._delivery ) ); 
                oraCmd.Parameters.AddWithValue( "@PHONE1", VerifyDbnull( tmpObj._phone1 ) ); 
                oraCmd.Parameters.AddWithValue( "@PHONE2", VerifyDbnull( tmpObj._phone2 ) ); 
                oraCmd.Parameters.AddWithValue( "@MANAGER", VerifyDbnull( tmpObj._manager ) ); 
                oraCmd.Parameters.AddWithValue( "@CONTACT", VerifyDbnull( tmpObj._contact ) ); 
                oraCmd.Parameters.AddWithValue( "@ZIPCODE", VerifyDbnull( tmpObj._zipcode ) ); 
                oraCmd.Parameters.AddWithValue( "@FAX", VerifyDbnull( tmpObj._fax ) ); 
                oraCmd.Parameters.AddWithValue( "@EMAIL", VerifyDbnull( tmpObj._eMail ) ); 
                oraCmd.Parameters.AddWithValue( "@STATUS", VerifyDbnull( tmpObj._status ) ); 
                oraCmd.Parameters.AddWithValue( "@PROVINCE", VerifyDbnull( tmpObj._province ) ); 
                oraCmd.Parameters.AddWithValue( "@CITY", VerifyDbnull( tmpObj._city ) ); 
                oraCmd.Parameters.AddWithValue( "@DISTRICT", VerifyDbnull( tmpObj._district ) ); 
                oraCmd.Parameters.AddWithValue( "@INVOICENO", VerifyDbnull( tmpObj._invoiceNo ) ); 
                oraCmd.Parameters.AddWithValue( "@INVOICEADDRESS", VerifyDbnull( tmpObj._invoiceAddress ) ); 
                oraCmd.Parameters.AddWithValue( "@INVOICEHEAD", VerifyDbnull( tmpObj._invoiceHead ) ); 
                oraCmd.Parameters.AddWithValue( "@OPERATER", VerifyDbnull( tmpObj._operater ) ); 
            }

        }
		#endregion
		
		/// <summary>
		/// 请确认标识 序号对应的数据库实例
		/// DB2-0, Oracle-1, SQLServer-2, MySQL-3, Access-4
		/// </summary>
		protected override enumDbInstance instance { 
			get {
				return enumDbInstance.Access;
			}
		}	


    }
}
