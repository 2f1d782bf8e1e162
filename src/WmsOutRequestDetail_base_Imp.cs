/*
 * Maps WmsOutRequestDetail_base models to rows of dbo.T_WMSOUTREQUESTDETAIL and back, and reports
 * enumDbInstance.Wms as its instance. datarowToModel copies each present, non-null column into
 * both the current field and its _O copy, which becomes the baseline for later updates. CmdPrepare
 * picks SQL text by _op_flag. For an insert it builds the column list from non-null fields; for an
 * update it builds the SET list from fields that differ from their _O copy. It then passes the
 * same command to fillParameters, which adds the @ parameters that text names. The model, _op_flag
 * and, for paging, the row range are all read from shared base state, so they must be set before
 * CmdPrepare runs.
 */
using System;
using System.Linq;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;
using System.Data;
using System.Data.SqlClient;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
    /// Title:WmsOutRequestDetail
    /// Version:v1.0
	/// Description:$WmsOutRequestDetail$ implemention.
	/// </summary>


	[ Serializable ]
	internal class WmsOutRequestDetail_base_Imp:BaseModel_Imp
	{

		/// <summary>
		/// DataRow转化为"WmsOutRequestDetail"的实体对象,实体对象可以通过继承BaseModel(ZalviRo.Data.BaseObject.BaseModel)来实现，当然也可以自定义
		/// </summary>
		protected override void datarowToModel( DataRow dr, BaseModel obj )
		{
			// A null row leaves the model untouched instead of throwing.
			if( dr != null )
			{
				// The cast throws InvalidCastException if obj is not a WmsOutRequestDetail_base.
				WmsOutRequestDetail_base wmsoutrequestdetail_base_obj = (WmsOutRequestDetail_base) obj;

				// Each column is read only if the row's table has it and the cell is not DBNull,
				// so a narrow SELECT or a null cell leaves that field at its previous value. id
				// gets no _O copy and is set through the ID property.
				if( dr.Table.Columns.Contains( "id" ) && !( dr[ "id" ] is DBNull ) )
					wmsoutrequestdetail_base_obj.ID = Convert.ToInt32( dr[ "id" ].ToString() );
				if( dr.Table.Columns.Contains( "orderNo" ) && !( dr[ "orderNo" ] is DBNull ) ){
					// Giving the _O copy the same value marks the column as unchanged, so
					// getChangedFields leaves it out of an UPDATE until the current value is
					// edited.
					wmsoutrequestdetail_base_obj._orderNo = dr["orderNo"].ToString();
					wmsoutrequestdetail_base_obj._OorderNo = dr["orderNo"].ToString();					
				}
				if( dr.Table.Columns.Contains( "orderSn" ) && !( dr[ "orderSn" ] is DBNull ) ){
					// Numbers pass through ToString and Convert: an int cell 12 becomes "12" and
					// then 12. A text cell that does not parse as a number makes Convert.ToInt32
					// throw FormatException.
					wmsoutrequestdetail_base_obj._orderSn = Convert.ToInt32( dr[ "orderSn" ].ToString() );
					wmsoutrequestdetail_base_obj._OorderSn = Convert.ToInt32( dr[ "orderSn" ].ToString() );					
				}
				if( dr.Table.Columns.Contains( "skuId" ) && !( dr[ "skuId" ] is DBNull ) ){
					wmsoutrequestdetail_base_obj._skuId = Convert.ToInt32( dr[ "skuId" ].ToString() );
					wmsoutrequestdetail_base_obj._OskuId = Convert.ToInt32( dr[ "skuId" ].ToString() );					
				}
				if( dr.Table.Columns.Contains( "skuCode" ) && !( dr[ "skuCode" ] is DBNull ) ){
					wmsoutrequestdetail_base_obj._skuCode = dr["skuCode"].ToString();
					wmsoutrequestdetail_base_obj._OskuCode = dr["skuCode"].ToString();					
				}
				if( dr.Table.Columns.Contains( "goodsId" ) && !( dr[ "goodsId" ] is DBNull ) ){
					wmsoutrequestdetail_base_obj._goodsId = dr["goodsId"].ToString();
					wmsoutrequestdetail_base_obj._OgoodsId = dr["goodsId"].ToString();					
				}
				if( dr.Table.Columns.Contains( "batch" ) && !( dr[ "batch" ] is DBNull ) ){
					wmsoutrequestdetail_base_obj._batch = dr["batch"].ToString();
					wmsoutrequestdetail_base_obj._Obatch = dr["batch"].ToString();					
				}
				if( dr.Table.Columns.Contains( "productDate" ) && !( dr[ "productDate" ] is DBNull ) ){
					wmsoutrequestdetail_base_obj._productDate = dr["productDate"].ToString();
					wmsoutrequestdetail_base_obj._OproductDate = dr["productDate"].ToString();					
				}
				if( dr.Table.Columns.Contains( "validDate" ) && !( dr[ "validDate" ] is DBNull ) ){
					wmsoutrequestdetail_base_obj._validDate = dr["validDate"].ToString();
					wmsoutrequestdetail_base_obj._OvalidDate = dr["validDate"].ToString();					
				}
				if( dr.Table.Columns.Contains( "count" ) && !( dr[ "count" ] is DBNull ) ){
					// Both ToString and Convert.ToDecimal use the current culture, so a value such
					// as 3.5 comes back unchanged.
					wmsoutrequestdetail_base_obj._count = Convert.ToDecimal( dr[ "count" ].ToString() );
					wmsoutrequestdetail_base_obj._Ocount = Convert.ToDecimal( dr[ "count" ].ToString() );					
				}
				if( dr.Table.Columns.Contains( "locationId" ) && !( dr[ "locationId" ] is DBNull ) ){
					wmsoutrequestdetail_base_obj._locationId = dr["locationId"].ToString();
					wmsoutrequestdetail_base_obj._OlocationId = dr["locationId"].ToString();					
				}
				if( dr.Table.Columns.Contains( "saleDate" ) && !( dr[ "saleDate" ] is DBNull ) ){
					wmsoutrequestdetail_base_obj._saleDate = dr["saleDate"].ToString();
					wmsoutrequestdetail_base_obj._OsaleDate = dr["saleDate"].ToString();					
				}
				if( dr.Table.Columns.Contains( "state" ) && !( dr[ "state" ] is DBNull ) ){
					wmsoutrequestdetail_base_obj._state = Convert.ToInt32( dr[ "state" ].ToString() );
					wmsoutrequestdetail_base_obj._Ostate = Convert.ToInt32( dr[ "state" ].ToString() );					
				}
				if( dr.Table.Columns.Contains( "whtype" ) && !( dr[ "whtype" ] is DBNull ) ){
					wmsoutrequestdetail_base_obj._whtype = Convert.ToInt32( dr[ "whtype" ].ToString() );
					wmsoutrequestdetail_base_obj._Owhtype = Convert.ToInt32( dr[ "whtype" ].ToString() );					
				}
				if( dr.Table.Columns.Contains( "price" ) && !( dr[ "price" ] is DBNull ) ){
					wmsoutrequestdetail_base_obj._price = Convert.ToDecimal( dr[ "price" ].ToString() );
					wmsoutrequestdetail_base_obj._Oprice = Convert.ToDecimal( dr[ "price" ].ToString() );					
				}
				if( dr.Table.Columns.Contains( "priority" ) && !( dr[ "priority" ] is DBNull ) ){
					wmsoutrequestdetail_base_obj._priority = Convert.ToInt32( dr[ "priority" ].ToString() );
					wmsoutrequestdetail_base_obj._Opriority = Convert.ToInt32( dr[ "priority" ].ToString() );					
				}
				if( dr.Table.Columns.Contains( "description" ) && !( dr[ "description" ] is DBNull ) ){
					wmsoutrequestdetail_base_obj._description = dr["description"].ToString();
					wmsoutrequestdetail_base_obj._Odescription = dr["description"].ToString();					
				}
				if( dr.Table.Columns.Contains( "operater" ) && !( dr[ "operater" ] is DBNull ) ){
					wmsoutrequestdetail_base_obj._operater = Convert.ToInt32( dr[ "operater" ].ToString() );
					wmsoutrequestdetail_base_obj._Ooperater = Convert.ToInt32( dr[ "operater" ].ToString() );					
				}
				// dr, createtime and lastmodified get no _O copy, so they never take part in
				// change detection. A bit cell reads back as "True" or "False", which
				// Convert.ToBoolean accepts.
				if( dr.Table.Columns.Contains( "dr" ) && !( dr[ "dr" ] is DBNull ) )
					wmsoutrequestdetail_base_obj._dr = Convert.ToBoolean( dr[ "dr" ].ToString() );
				if( dr.Table.Columns.Contains( "createtime" ) && !( dr[ "createtime" ] is DBNull ) )
					wmsoutrequestdetail_base_obj._createtime = dr[ "createtime" ].ToString();
				if( dr.Table.Columns.Contains( "lastmodified" ) && !( dr[ "lastmodified" ] is DBNull ) )
					wmsoutrequestdetail_base_obj._lastmodified = dr[ "lastmodified" ].ToString();
			}
		}

		protected override void CmdPrepare(SqlCommand oraCmd)
		{
			// modelObj is the model this implementation serves, and the cast requires it to be a
			// WmsOutRequestDetail_base.
			WmsOutRequestDetail_base modelObjTmp = (WmsOutRequestDetail_base)modelObj; 
			// _op_flag selects the statement. A flag with no case leaves _strSql as it was, and
			// that old text is still assigned to CommandText below.
			switch( _op_flag )
			{
				//并附表所有字段值
				case 1:
					// The column list and the VALUES list come from two separate methods that must
					// test the same fields in the same order, so the nth column lines up with the
					// nth parameter.
					_strSql = @"INSERT INTO dbo.T_WMSOUTREQUESTDETAIL({0}) VALUES({1} )";
					_strSql = String.Format(_strSql, getFields(modelObjTmp), getValues(modelObjTmp));
					break;
				//根据实体对象更新整个表
				case 2:
					// Only changed columns are written. For example, if count went from 5 to 8 and
					// nothing else changed, the text becomes UPDATE dbo.T_WMSOUTREQUESTDETAIL  set
					// COUNT  = @COUNT,LASTMODIFIED  = getdate() WHERE ID = @ID.
					_strSql = @"UPDATE dbo.T_WMSOUTREQUESTDETAIL {0} WHERE ID = @ID";
					_strSql = String.Format(_strSql, getChangedFields(modelObjTmp));
					break;
				case 10:
					// Unlike flag 2, this writes every column whether it changed or not, and the
					// server stamps LASTMODIFIED with getdate().
					_strSql = @"UPDATE dbo.T_WMSOUTREQUESTDETAIL SET ORDERNO = @ORDERNO,ORDERSN = @ORDERSN,SKUID = @SKUID,SKUCODE = @SKUCODE,GOODSID = @GOODSID,BATCH = @BATCH,PRODUCTDATE = @PRODUCTDATE,VALIDDATE = @VALIDDATE,COUNT = @COUNT,LOCATIONID = @LOCATIONID,SALEDATE = @SALEDATE,STATE = @STATE,WHTYPE = @WHTYPE,PRICE = @PRICE,PRIORITY = @PRIORITY,DESCRIPTION = @DESCRIPTION,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
					break;
				//根据主键删除记录
				case 3:
					_strSql = @"delete from dbo.T_WMSOUTREQUESTDETAIL  WHERE ID = @ID";
					break;
				//根据主键查询记录
				case 4:
					_strSql = @"SELECT * FROM dbo.T_WMSOUTREQUESTDETAIL  WHERE ID = @ID";
					break;
				//查询T_WMSOUTREQUESTDETAIL的所有数据
				case 5:
					// Without a row range, every row with DR = 1 comes back unpaged.
					_strSql = @"SELECT * FROM dbo.T_WMSOUTREQUESTDETAIL  WHERE DR =1 ";
					if (rownumEnd > 0)
						_strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSOUTREQUESTDETAIL WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
					break;
				case 7:
					_strSql = @"SELECT * FROM dbo.T_WMSOUTREQUESTDETAIL   WHERE DR =1";
					// Two statements run in one command, so a reader gets two result sets: the
					// rows first, then their total.
					_strSql = _strSql + ";SELECT COUNT(*) FROM T_WMSOUTREQUESTDETAIL  WHERE DR =1";
					break;
				case 8:
					// MAX(ID) is NULL when no row has DR = 1.
					_strSql = @"SELECT MAX(ID)  FROM dbo.T_WMSOUTREQUESTDETAIL   WHERE DR =1";
					break;
				case 9:
					_strSql = @"SELECT COUNT(*) FROM T_WMSOUTREQUESTDETAIL  WHERE DR =1";
					break;
			}
			// Parameters are added only after the text is chosen, because fillParameters switches
			// on the same flag to match it.
			oraCmd.CommandText =  _strSql;

			fillParameters(oraCmd, modelObjTmp);
		}

		/// <summary>
		/// A column is listed only when its field is not null. Substring cuts the trailing comma;
		/// if no column were listed, the empty string would make Substring(0, -1) throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		private string getFields(WmsOutRequestDetail_base tmpObj)
		{
			//拼接新增SQL语句的字段
			string strSql = "";
			strSql += (tmpObj._orderNo==null?"":"ORDERNO,");
			strSql += (tmpObj._orderSn==null?"":"ORDERSN,");
			strSql += (tmpObj._skuId==null?"":"SKUID,");
			strSql += (tmpObj._skuCode==null?"":"SKUCODE,");
			strSql += (tmpObj._goodsId==null?"":"GOODSID,");
			strSql += (tmpObj._batch==null?"":"BATCH,");
			strSql += (tmpObj._productDate==null?"":"PRODUCTDATE,");
			strSql += (tmpObj._validDate==null?"":"VALIDDATE,");
			strSql += (tmpObj._count==null?"":"COUNT,");
			strSql += (tmpObj._locationId==null?"":"LOCATIONID,");
			strSql += (tmpObj._saleDate==null?"":"SALEDATE,");
			strSql += (tmpObj._state==null?"":"STATE,");
			strSql += (tmpObj._whtype==null?"":"WHTYPE,");
			strSql += (tmpObj._price==null?"":"PRICE,");
			strSql += (tmpObj._priority==null?"":"PRIORITY,");
			strSql += (tmpObj._description==null?"":"DESCRIPTION,");
			strSql += (tmpObj._operater==null?"":"OPERATER,");
			return strSql.Substring(0, strSql.Length-1);
		}

		/// <summary>
		/// Must mirror getFields test for test, because INSERT pairs columns with values by
		/// position. fillParameters case 1 repeats the same null tests, so each @ name in this list
		/// gets a parameter.
		/// </summary>
		private string getValues(WmsOutRequestDetail_base tmpObj)
		{
			//拼接新增SQL语句的参数
			string strSql = "";
			strSql += (tmpObj._orderNo==null?"":"@ORDERNO,");
			strSql += (tmpObj._orderSn==null?"":"@ORDERSN,");
			strSql += (tmpObj._skuId==null?"":"@SKUID,");
			strSql += (tmpObj._skuCode==null?"":"@SKUCODE,");
			strSql += (tmpObj._goodsId==null?"":"@GOODSID,");
			strSql += (tmpObj._batch==null?"":"@BATCH,");
			strSql += (tmpObj._productDate==null?"":"@PRODUCTDATE,");
			strSql += (tmpObj._validDate==null?"":"@VALIDDATE,");
			strSql += (tmpObj._count==null?"":"@COUNT,");
			strSql += (tmpObj._locationId==null?"":"@LOCATIONID,");
			strSql += (tmpObj._saleDate==null?"":"@SALEDATE,");
			strSql += (tmpObj._state==null?"":"@STATE,");
			strSql += (tmpObj._whtype==null?"":"@WHTYPE,");
			strSql += (tmpObj._price==null?"":"@PRICE,");
			strSql += (tmpObj._priority==null?"":"@PRIORITY,");
			strSql += (tmpObj._description==null?"":"@DESCRIPTION,");
			strSql += (tmpObj._operater==null?"":"@OPERATER,");
			return strSql.Substring(0, strSql.Length-1);
		}

		private string getChangedFields(WmsOutRequestDetail_base tmpObj)
		{
			// Starts with " set " because the UPDATE format string in CmdPrepare has no SET of its
			// own.
			string strSql = " set ";
			// Each field is compared with the _O copy set by datarowToModel; for strings, !=
			// compares the text, not the reference.
			if(tmpObj._orderNo!=tmpObj._OorderNo){
				strSql += "ORDERNO  = @ORDERNO,";
			}
			if(tmpObj._orderSn!=tmpObj._OorderSn){
				strSql += "ORDERSN  = @ORDERSN,";
			}
			if(tmpObj._skuId!=tmpObj._OskuId){
				strSql += "SKUID  = @SKUID,";
			}
			if(tmpObj._skuCode!=tmpObj._OskuCode){
				strSql += "SKUCODE  = @SKUCODE,";
			}
			if(tmpObj._goodsId!=tmpObj._OgoodsId){
				strSql += "GOODSID  = @GOODSID,";
			}
			if(tmpObj._batch!=tmpObj._Obatch){
				strSql += "BATCH  = @BATCH,";
			}
			if(tmpObj._productDate!=tmpObj._OproductDate){
				strSql += "PRODUCTDATE  = @PRODUCTDATE,";
			}
			if(tmpObj._validDate!=tmpObj._OvalidDate){
				strSql += "VALIDDATE  = @VALIDDATE,";
			}
			if(tmpObj._count!=tmpObj._Ocount){
				strSql += "COUNT  = @COUNT,";
			}
			if(tmpObj._locationId!=tmpObj._OlocationId){
				strSql += "LOCATIONID  = @LOCATIONID,";
			}
			if(tmpObj._saleDate!=tmpObj._OsaleDate){
				strSql += "SALEDATE  = @SALEDATE,";
			}
			if(tmpObj._state!=tmpObj._Ostate){
				strSql += "STATE  = @STATE,";
			}
			if(tmpObj._whtype!=tmpObj._Owhtype){
				strSql += "WHTYPE  = @WHTYPE,";
			}
			if(tmpObj._price!=tmpObj._Oprice){
				strSql += "PRICE  = @PRICE,";
			}
			if(tmpObj._priority!=tmpObj._Opriority){
				strSql += "PRIORITY  = @PRIORITY,";
			}
			if(tmpObj._description!=tmpObj._Odescription){
				strSql += "DESCRIPTION  = @DESCRIPTION,";
			}
			if(tmpObj._operater!=tmpObj._Ooperater){
				strSql += "OPERATER  = @OPERATER,";
			}
			 // LASTMODIFIED is always appended last and with no trailing comma, so the SET clause
			 // is valid even when no field changed. An unchanged model still gets its timestamp
			 // bumped.
			 strSql += "LASTMODIFIED  = getdate()";
 
			return strSql;
		}

		private void fillParameters(SqlCommand oraCmd, WmsOutRequestDetail_base tmpObj)
		{
			// Parameters are chosen by the same _op_flag as the SQL text, so both switches must be
			// updated together when a flag is added.
			switch( _op_flag )
			{
				//根据主键删除、查询
				case 3:
				case 4:
				// Deleting or selecting by key needs only @ID.
				oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
				break;

				//查询，获取该查询的最大值
				case 8:
					oraCmd.Parameters.AddWithValue( "@ID", tmpObj.ID);
					break;
				//T_WMSOUTREQUESTDETAIL分页处理
				case 5:
					// Matches the paged text in CmdPrepare: @START and @END are added only when
					// the same rownumEnd > 0 test chose the ROW_NUMBER query.
					if( rownumEnd > 0 )
					{
						oraCmd.Parameters.AddWithValue("@START", _rownumStart);
						oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
					}					
					break;
				//无参数
				case 0:
				// Flags with no case here, such as 9, also add nothing, which fits the COUNT query
				// because it takes no parameters.
				case 7:
					break;
			case 2:
					// Every parameter is added although the SET text names only changed columns,
					// so the command always carries a value for any column getChangedFields might
					// include.
					oraCmd.Parameters.AddWithValue( "@ID", tmpObj.ID);
		oraCmd.Parameters.AddWithValue( "@ORDERNO", VerifyDbnull(tmpObj._orderNo));
		oraCmd.Parameters.AddWithValue( "@ORDERSN", VerifyDbnull(tmpObj._orderSn));
		oraCmd.Parameters.AddWithValue( "@SKUID", VerifyDbnull(tmpObj._skuId));
		oraCmd.Parameters.AddWithValue( "@SKUCODE", VerifyDbnull(tmpObj._skuCode));
		oraCmd.Parameters.AddWithValue( "@GOODSID", VerifyDbnull(tmpObj._goodsId));
		oraCmd.Parameters.AddWithValue( "@BATCH", VerifyDbnull(tmpObj._batch));
		oraCmd.Parameters.AddWithValue( "@PRODUCTDATE", VerifyDbnull(tmpObj._productDate));
		oraCmd.Parameters.AddWithValue( "@VALIDDATE", VerifyDbnull(tmpObj._validDate));
		oraCmd.Parameters.AddWithValue( "@COUNT", VerifyDbnull(tmpObj._count));
		oraCmd.Parameters.AddWithValue( "@LOCATIONID", VerifyDbnull(tmpObj._locationId));
		oraCmd.Parameters.AddWithValue( "@SALEDATE", VerifyDbnull(tmpObj._saleDate));
		oraCmd.Parameters.AddWithValue( "@STATE", VerifyDbnull(tmpObj._state));
		oraCmd.Parameters.AddWithValue( "@WHTYPE", VerifyDbnull(tmpObj._whtype));
		oraCmd.Parameters.AddWithValue( "@PRICE", VerifyDbnull(tmpObj._price));
		oraCmd.Parameters.AddWithValue( "@PRIORITY", VerifyDbnull(tmpObj._priority));
		oraCmd.Parameters.AddWithValue( "@DESCRIPTION", VerifyDbnull(tmpObj._description));
		oraCmd.Parameters.AddWithValue( "@OPERATER", VerifyDbnull(tmpObj._operater));

					break;
				case 10:
					// The same full set as flag 2; here the fixed UPDATE text uses every one of
					// them.
					oraCmd.Parameters.AddWithValue( "@ID", tmpObj.ID);
		oraCmd.Parameters.AddWithValue( "@ORDERNO", VerifyDbnull(tmpObj._orderNo));
		oraCmd.Parameters.AddWithValue( "@ORDERSN", VerifyDbnull(tmpObj._orderSn));
		oraCmd.Parameters.AddWithValue( "@SKUID", VerifyDbnull(tmpObj._skuId));
		oraCmd.Parameters.AddWithValue( "@SKUCODE", VerifyDbnull(tmpObj._skuCode));
		oraCmd.Parameters.AddWithValue( "@GOODSID", VerifyDbnull(tmpObj._goodsId));
		oraCmd.Parameters.AddWithValue( "@BATCH", VerifyDbnull(tmpObj._batch));
		oraCmd.Parameters.AddWithValue( "@PRODUCTDATE", VerifyDbnull(tmpObj._productDate));
		oraCmd.Parameters.AddWithValue( "@VALIDDATE", VerifyDbnull(tmpObj._validDate));
		oraCmd.Parameters.AddWithValue( "@COUNT", VerifyDbnull(tmpObj._count));
		oraCmd.Parameters.AddWithValue( "@LOCATIONID", VerifyDbnull(tmpObj._locationId));
		oraCmd.Parameters.AddWithValue( "@SALEDATE", VerifyDbnull(tmpObj._saleDate));
		oraCmd.Parameters.AddWithValue( "@STATE", VerifyDbnull(tmpObj._state));
		oraCmd.Parameters.AddWithValue( "@WHTYPE", VerifyDbnull(tmpObj._whtype));
		oraCmd.Parameters.AddWithValue( "@PRICE", VerifyDbnull(tmpObj._price));
		oraCmd.Parameters.AddWithValue( "@PRIORITY", VerifyDbnull(tmpObj._priority));
		oraCmd.Parameters.AddWithValue( "@DESCRIPTION", VerifyDbnull(tmpObj._description));
		oraCmd.Parameters.AddWithValue( "@OPERATER", VerifyDbnull(tmpObj._operater));

					break;
				//并附表所有字段值
				case 1:
					// Each parameter is guarded by the same null test that getFields and getValues
					// use, so the parameters match the @ names in the INSERT text one for one.
					if ( tmpObj._orderNo != null)
						oraCmd.Parameters.AddWithValue( "@ORDERNO", VerifyDbnull(tmpObj._orderNo));
			if ( tmpObj._orderSn != null)
				oraCmd.Parameters.AddWithValue( "@ORDERSN", VerifyDbnull(tmpObj._orderSn));
			if ( tmpObj._skuId != null)
				oraCmd.Parameters.AddWithValue( "@SKUID", VerifyDbnull(tmpObj._skuId));
			if ( tmpObj._skuCode != null)
				oraCmd.Parameters.AddWithValue( "@SKUCODE", VerifyDbnull(tmpObj._skuCode));
			if ( tmpObj._goodsId != null)
				oraCmd.Parameters.AddWithValue( "@GOODSID", VerifyDbnull(tmpObj._goodsId));
			if ( tmpObj._batch != null)
				oraCmd.Parameters.AddWithValue( "@BATCH", VerifyDbnull(tmpObj._batch));
			if ( tmpObj._productDate != null)
				oraCmd.Parameters.AddWithValue( "@PRODUCTDATE", VerifyDbnull(tmpObj._productDate));
			if ( tmpObj._validDate != null)
				oraCmd.Parameters.AddWithValue( "@VALIDDATE", VerifyDbnull(tmpObj._validDate));
			if ( tmpObj._count != null)
				oraCmd.Parameters.AddWithValue( "@COUNT", VerifyDbnull(tmpObj._count));
			if ( tmpObj._locationId != null)
				oraCmd.Parameters.AddWithValue( "@LOCATIONID", VerifyDbnull(tmpObj._locationId));
			if ( tmpObj._saleDate != null)
				oraCmd.Parameters.AddWithValue( "@SALEDATE", VerifyDbnull(tmpObj._saleDate));
			if ( tmpObj._state != null)
				oraCmd.Parameters.AddWithValue( "@STATE", VerifyDbnull(tmpObj._state));
			if ( tmpObj._whtype != null)
				oraCmd.Parameters.AddWithValue( "@WHTYPE", VerifyDbnull(tmpObj._whtype));
			if ( tmpObj._price != null)
				oraCmd.Parameters.AddWithValue( "@PRICE", VerifyDbnull(tmpObj._price));
			if ( tmpObj._priority != null)
				oraCmd.Parameters.AddWithValue( "@PRIORITY", VerifyDbnull(tmpObj._priority));
			if ( tmpObj._description != null)
				oraCmd.Parameters.AddWithValue( "@DESCRIPTION", VerifyDbnull(tmpObj._description));
			if ( tmpObj._operater != null)
				oraCmd.Parameters.AddWithValue( "@OPERATER", VerifyDbnull(tmpObj._operater));

					break;
			}
		}
		#region IModel Members

		protected override ZalviRo.Utils.enumDbInstance instance
		{
			// Names enumDbInstance.Wms as the instance for this model.
			get { return enumDbInstance.Wms; }
		}

		#endregion
        
	}

}
