/*
 * Maps T_WMSINREQUEST rows to WmsInRequest_base objects and builds the SQL Server commands for the
 * table's standard operations. datarowToModel fills the model from whichever columns a DataRow
 * carries. CmdPrepare chooses a SQL text by the inherited _op_flag, assigns it to the command and
 * calls fillParameters, which binds the values that text refers to from the inherited modelObj.
 * WmsInRequest_Imp calls this CmdPrepare before layering its own codes, so the text set here
 * stands when no custom code applies.
 */
using System;
using System.Data;

using ZalviRo.Utils;
using ZalviRo.Data;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model {
    /// <summary>
    /// Shares _op_flag, _strSql, modelObj and the row range with its BaseModel_Imp base. CmdPrepare
    /// and fillParameters must see the same _op_flag for the SQL and its parameters to agree.
    /// </summary>
    [Serializable]
    internal class WmsInRequest_base_Imp : BaseModel_Imp {
        #region  protected override void datarowToModel(System.Data.DataRow dr,BaseModel obj) 把DATAROW里的值读到MODEL中
        /// <summary>
        /// A column is read only when it is present in the row's table and not DBNull; otherwise
        /// the field keeps its prior value. obj must be a WmsInRequest_base or the cast throws.
        /// </summary>
        protected override void datarowToModel(System.Data.DataRow dr, BaseModel obj) {
            if ( dr != null ) {
                WmsInRequest_base tmpObj = ( WmsInRequest_base ) obj;
                if ( dr.Table.Columns.Contains( "id" ) && ! ( dr[ "id" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj.ID = Convert.ToInt32( dr[ "id" ].ToString() ); 
                if ( dr.Table.Columns.Contains( "orderNo" ) && ! ( dr[ "orderNo" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._orderNo = dr[ "orderNo" ].ToString(); 
                if ( dr.Table.Columns.Contains( "orderType" ) && ! ( dr[ "orderType" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._orderType = Convert.ToInt32( dr[ "orderType" ].ToString() ); 
                if ( dr.Table.Columns.Contains( "orderTypeName" ) && ! ( dr[ "orderTypeName" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._orderTypeName = dr[ "orderTypeName" ].ToString(); 
                if ( dr.Table.Columns.Contains( "venderNo" ) && ! ( dr[ "venderNo" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._venderNo = Convert.ToInt32( dr[ "venderNo" ].ToString() ); 
                if ( dr.Table.Columns.Contains( "venderId" ) && ! ( dr[ "venderId" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._venderId = dr[ "venderId" ].ToString(); 
                if ( dr.Table.Columns.Contains( "vender" ) && ! ( dr[ "vender" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._vender = dr[ "vender" ].ToString(); 
                if ( dr.Table.Columns.Contains( "ownerCode" ) && ! ( dr[ "ownerCode" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._ownerCode = dr[ "ownerCode" ].ToString(); 
                if ( dr.Table.Columns.Contains( "owner" ) && ! ( dr[ "owner" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._owner = dr[ "owner" ].ToString(); 
                if ( dr.Table.Columns.Contains( "state" ) && ! ( dr[ "state" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._state = Convert.ToInt32( dr[ "state" ].ToString() ); 
                if ( dr.Table.Columns.Contains( "orderDate" ) && ! ( dr[ "orderDate" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._orderDate = dr[ "orderDate" ].ToString(); 
                if ( dr.Table.Columns.Contains( "description" ) && ! ( dr[ "description" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._description = dr[ "description" ].ToString(); 
                if ( dr.Table.Columns.Contains( "operater" ) && ! ( dr[ "operater" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._operater = Convert.ToInt32( dr[ "operater" ].ToString() ); 
                if ( dr.Table.Columns.Contains( "lastmodified" ) && ! ( dr[ "lastmodified" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._lastmodified = dr[ "lastmodified" ].ToString(); 
                if ( dr.Table.Columns.Contains( "createtime" ) && ! ( dr[ "createtime" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._createtime = dr[ "createtime" ].ToString(); 
                if ( dr.Table.Columns.Contains( "dr" ) && ! ( dr[ "dr" ] is DBNull ) ) //判断出表头在dr是否存在     
                    tmpObj._dr = Convert.ToBoolean( dr[ "dr" ].ToString() ); 
            }
        }
        #endregion

        #region protected override void CmdPrepare(DbCommand oraCmd) 准备参数，把MODEL里的值写入到数据库参数中
        /// <summary>
        /// An unknown _op_flag leaves _strSql as an earlier call set it, and that text is still
        /// assigned to CommandText.
        /// </summary>
        protected override void CmdPrepare(System.Data.SqlClient.SqlCommand oraCmd) {
            WmsInRequest_base tmpObj = ( WmsInRequest_base ) modelObj; 
            switch ( _op_flag ) {
                case OP_INSERT:
                    _strSql = @"INSERT INTO dbo. T_WMSINREQUEST(ORDERNO,ORDERTYPE,ORDERTYPENAME,VENDERNO,VENDERID,VENDER,OWNERCODE,OWNER,STATE,ORDERDATE,DESCRIPTION,OPERATER) VALUES(@ORDERNO,@ORDERTYPE,@ORDERTYPENAME,@VENDERNO,@VENDERID,@VENDER,@OWNERCODE,@OWNER,@STATE,@ORDERDATE,@DESCRIPTION,@OPERATER)";
                    break;
                case OP_UPDATE:
                    // The server sets LASTMODIFIED. The model's ORDERNO is written back too, so an
                    // update can change it, and only the row whose ID matches is touched.
                    _strSql = @"UPDATE dbo.T_WMSINREQUEST SET ORDERNO = @ORDERNO,ORDERTYPE = @ORDERTYPE,ORDERTYPENAME = @ORDERTYPENAME,VENDERNO = @VENDERNO,VENDERID = @VENDERID,VENDER = @VENDER,OWNERCODE = @OWNERCODE,OWNER = @OWNER,STATE = @STATE,ORDERDATE = @ORDERDATE,DESCRIPTION = @DESCRIPTION,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;
                case OP_DELETE:
					_strSql = @"delete from dbo.T_WMSINREQUEST  WHERE ID = @ID";
                    break;
                case OP_SELECT:
                    _strSql = @"SELECT * FROM dbo.T_WMSINREQUEST  WHERE ID = @ID";
                    break;
                case OP_GET: //取得某个范围内的记录
                    _strSql = @"SELECT * FROM dbo.T_WMSINREQUEST  WHERE DR =1 ";
					if ( rownumEnd > 0 ) {
                        // Example: _rownumStart 1 and _rownumEnd 10 yield the ten DR = 1 rows with
                        // the largest IDs, and the total follows as a second result set.
                        _strSql = @"SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSINREQUEST WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
				    }
					_strSql += ";SELECT COUNT(*) FROM T_WMSINREQUEST  WHERE DR =1";
                    break;
                case OP_GET_TABLE: //得到结果表，用以绑定数据列表 
                    _strSql = @"SELECT * FROM dbo.T_WMSINREQUEST   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_WMSINREQUEST  WHERE DR =1";
                    break;
                case OP_MAXIMUM_ID: //得到当前表里ID最大值，以用于增加界面的客户端统一使用负数做Guid。如有离线下载需求用
                    // Returns NULL rather than a number when no DR = 1 row exists.
                    _strSql = @"SELECT MAX(ID)  FROM dbo.T_WMSINREQUEST   WHERE DR =1";
                    break;
                case OP_GET_COUNT: //得到当前表记录数 
                    _strSql = @"SELECT COUNT(*) FROM T_WMSINREQUEST  WHERE DR =1";
                    break;
            }
            oraCmd.CommandText = _strSql;
            fillParameters( oraCmd, tmpObj );
        }
		#endregion

		#region fillParameters(OracleCommand oraCmd, DB_table_base tmpObj) 读取参数
        private void fillParameters( System.Data.SqlClient.SqlCommand oraCmd, WmsInRequest_base tmpObj ) {
            switch ( _op_flag ) {
                case OP_DELETE:
                case OP_SELECT:
					oraCmd.Parameters.AddWithValue( "@ID", tmpObj.ID );
					return;
				case OP_MAXIMUM_ID:
					oraCmd.Parameters.AddWithValue( "@ID", tmpObj.ID );
					return;
				case OP_GET:
                    // The same rownumEnd test as CmdPrepare keeps @START and @END bound only with
                    // the text that uses them.
                    if ( rownumEnd > 0 ) {
						oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue( "@END", _rownumEnd );
				    }
                    return;
                case OP_GET_TABLE:
                case 0:
					return;
				default: //对OP_INSERT、OP_UPDATE 操作, 准备数据
                    if ( _op_flag == OP_UPDATE ) {
						oraCmd.Parameters.AddWithValue( "@ID", tmpObj.ID );
                   }
                    break;
            }
            // OP_GET_COUNT also reaches here through the default branch but binds nothing, since
            // its text needs no parameters.
            if ( _op_flag == OP_UPDATE || _op_flag == OP_INSERT ) {
                // Names must match the placeholders in the INSERT and UPDATE texts, and each value
                // first goes through VerifyDbnull.
                oraCmd.Parameters.AddWithValue( "@ORDERNO", VerifyDbnull( tmpObj._orderNo ) ); 
                oraCmd.Parameters.AddWithValue( "@ORDERTYPE", VerifyDbnull( tmpObj._orderType ) ); 
                oraCmd.Parameters.AddWithValue( "@ORDERTYPENAME", VerifyDbnull( tmpObj._orderTypeName ) ); 
                oraCmd.Parameters.AddWithValue( "@VENDERNO", VerifyDbnull( tmpObj._venderNo ) ); 
                oraCmd.Parameters.AddWithValue( "@VENDERID", VerifyDbnull( tmpObj._venderId ) ); 
                oraCmd.Parameters.AddWithValue( "@VENDER", VerifyDbnull( tmpObj._vender ) ); 
                oraCmd.Parameters.AddWithValue( "@OWNERCODE", VerifyDbnull( tmpObj._ownerCode ) ); 
                oraCmd.Parameters.AddWithValue( "@OWNER", VerifyDbnull( tmpObj._owner ) ); 
                oraCmd.Parameters.AddWithValue( "@STATE", VerifyDbnull( tmpObj._state ) ); 
                oraCmd.Parameters.AddWithValue( "@ORDERDATE", VerifyDbnull( tmpObj._orderDate ) ); 
                oraCmd.Parameters.AddWithValue( "@DESCRIPTION", VerifyDbnull( tmpObj._description ) ); 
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
				return enumDbInstance.SQLServer;
			}
		}	


    }
}
