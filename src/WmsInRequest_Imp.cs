/*
 * Adds order-specific queries for inbound requests on top of WmsInRequest_base_Imp. CmdPrepare
 * first lets the base class build the standard command from _op_flag. When _cust_op_flag matches
 * one of its codes, it then replaces CommandText and adds the parameters that code needs, reading
 * their values by position from the model's CmdParameters. The codes cover paged listing, lookups
 * by name, order number or detail keys, copying available requests into the request tables, state
 * changes, and deleting an order with its details.
 */
using System;

using ZalviRo.Utils;
using ZalviRo.Data; 
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model {
    [Serializable]
internal class WmsInRequest_Imp : ZalviRo.wms.Data.Model.WmsInRequest_base_Imp {

		/// <summary>
		/// The base call must come first: it always assigns CommandText, so calling it afterwards
		/// would overwrite the custom SQL. Parameters the base added stay on the command alongside
		/// the ones added here.
		/// </summary>
		protected override void CmdPrepare(System.Data.SqlClient.SqlCommand sqlCmd) {
			base.CmdPrepare( sqlCmd );

			// CmdParameters is read by position, so callers must fill it in the order each case
			// expects.
			WmsInRequest tmpObj = ( WmsInRequest ) modelObj; 

			switch ( _cust_op_flag ) {
				case 99://分页
					// CmdParameters[0] is placed as SQL text right after DR = 1, so it must be
					// empty or begin with a joining keyword such as AND.
					_strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo "+
					" FROM t_wmsInRequest WHERE DR = 1 "+tmpObj.CmdParameters[ 0 ].ToString();
					// Wraps the numbered query so the row range can filter on sortNo. For example,
					// @START 1 and @END 20 return the twenty highest IDs that pass the filter.
					_strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END";
					// The count repeats the same filter text so the total matches the rows being
					// paged, and it comes back as a second result set.
					_strSql = _strSql + ";SELECT COUNT(*) FROM t_wmsInRequest WHERE DR = 1  " + tmpObj.CmdParameters[ 0 ].ToString();

					sqlCmd.CommandText = _strSql;
					sqlCmd.Parameters.AddWithValue( "@START", _rownumStart );
					sqlCmd.Parameters.AddWithValue( "@END", _rownumEnd );
					break;
				case 100:					
					_strSql = "SELECT * FROM t_wmsInRequest WHERE NAME = @NAME";			

					sqlCmd.CommandText = _strSql;
					sqlCmd.Parameters.AddWithValue( "@NAME", tmpObj.CmdParameters[ 0 ] );					
					break;

				case 110:
					_strSql = "SELECT * FROM t_wmsInRequest WHERE ORDERNO =@ORDERNO";

					sqlCmd.CommandText = _strSql;
					sqlCmd.Parameters.AddWithValue( "@ORDERNO", tmpObj.CmdParameters[ 0 ] );
					break;
				case 200:
					string tableName = "v_stockInRequestDetail_Available_noReceiveValid";
					// Copies detail rows from the view into t_wmsInRequestDetail before the
					// headers from V_STOCKINREQUEST_AVAILABLE go into t_wmsInRequest. The view's
					// COUNT column feeds VALIDCOUNT and validResult feeds whType, and no
					// parameters are bound.
					_strSql = "INSERT INTO  t_wmsInRequestDetail (ORDERNO,GOODSID,VALIDCOUNT,PRODUCTDATE,BATCH,BARCODE,VALIDDATE,REGEDITCODE,MANUFACTURER,whType,validbyAccount1,validbyAccount ) SELECT  ORDERNO,GOODSID, COUNT,PRODUCTDATE,BATCH,BARCODE,VALIDDATE,REGEDITCODE,MANUFACTURER ,validResult,validbyAccount1,validbyAccount  FROM " + tableName;
					_strSql += "; INSERT INTO  t_wmsInRequest (ORDERNO,STATE,ORDERTYPENAME,ORDERDATE,VENDER,OWNER,DESCRIPTION) SELECT  ORDERNO,STATE,ORDERTYPENAME,ORDERDATE,VENDER,OWNER, DESCRIPTION  FROM V_STOCKINREQUEST_AVAILABLE";
					
					sqlCmd.CommandText = _strSql;
					break;
				case 400:
					_strSql = "SELECT * FROM V_STOCKINREQUESTDETAIL_WMS WHERE ORDERNO =@ORDERNO ORDER BY GOODSID,BATCH";
					sqlCmd.CommandText = _strSql;
					sqlCmd.Parameters.AddWithValue("@ORDERNO", tmpObj.CmdParameters[0]);
					break;
				case 500:
					_strSql = "SELECT * FROM v_reportStockRecord WHERE ORDERNO =@ORDERNO ORDER BY GOODSID,BATCH";
					sqlCmd.CommandText = _strSql;
					sqlCmd.Parameters.AddWithValue("@ORDERNO", tmpObj.CmdParameters[0]);
					break;
				case 600:
					_strSql = "SELECT * FROM V_STOCKINREQUEST_AVAILABLE_bad order by orderDate desc";
					sqlCmd.CommandText = _strSql;
					break;
				case 610:
					// Returns every row of the given order, sorted, when at least one goods and
					// batch pair occurs more than once in that order in the view. An order with no
					// repeated pair returns nothing.
					_strSql = " select * from v_stockInRequestDetail_Available_bad a where "+
								" orderno =@orderNo  and exists (select 1"+
								"   from v_stockInRequestDetail_Available_bad b"+
								" where orderNo = a.orderNo "+
								" group by  goodsId,batch"+
								" having(count(1)>1))"+
								"  order by goodsId,batch,productDate,validDate";
					sqlCmd.CommandText = _strSql;
					sqlCmd.Parameters.AddWithValue("@orderNo", tmpObj.CmdParameters[0]);
					break;
				case 700:
					// Removes the order's rows from T_WMSINUPPORT and the detail table before the
					// header, all keyed by the one @ORDERNO parameter.
					_strSql = "DELETE FROM T_WMSINUPPORT WHERE  ORDERNO =@ORDERNO  ; DELETE FROM T_WMSINREQUESTDETAIL WHERE  ORDERNO =@ORDERNO  ; DELETE FROM T_WMSINREQUEST WHERE ORDERNO =@ORDERNO";
					sqlCmd.CommandText = _strSql;
					sqlCmd.Parameters.AddWithValue("@ORDERNO", tmpObj.CmdParameters[0]);
					break;
				case 800:
					_strSql = "SELECT * FROM [v_stockInRequestDetail4wince] WHERE ID = @Id";
					sqlCmd.CommandText = _strSql;
					sqlCmd.Parameters.AddWithValue("@Id", tmpObj.CmdParameters[0]);
					break;
				case 810:
					_strSql = "SELECT * FROM [v_stockInRequestDetail4wince] WHERE flowNo = @flowNo";
					sqlCmd.CommandText = _strSql;
					sqlCmd.Parameters.AddWithValue("@flowNo", tmpObj.CmdParameters[0]);
					break;
				case 820:
					_strSql = "SELECT * FROM [v_stockInRequestDetail4wince] WHERE detailId = @detailId";
					sqlCmd.CommandText = _strSql;
					sqlCmd.Parameters.AddWithValue("@detailId", tmpObj.CmdParameters[0]);
					break;
				case 900:
					// The header moves to state 8 only when the order has no T_WMSINUPPORT row
					// with STATE = 1. The second statement sets the single detail row with id
					// @detailId to state 6 whether or not the header changed.
					_strSql = " UPDATE T_WMSINREQUEST SET STATE =@STATE,operater=@operater,lastmodified=getdate() WHERE ORDERNO =@ORDERNO "+
						  "  AND NOT EXISTS(SELECT 1 FROM T_WMSINUPPORT WHERE ORDERNO = @ORDERNO AND STATE=1 )";
					_strSql += "; UPDATE t_wmsInRequestDetail SET STATE =@DETAILSTATE,operater=@operater,lastmodified=getdate() WHERE id =@detailId  ";
					sqlCmd.CommandText = _strSql;
					// CmdParameters holds the order number, the detail id and the operator, in
					// that order.
					sqlCmd.Parameters.AddWithValue("@ORDERNO", tmpObj.CmdParameters[0]);
					sqlCmd.Parameters.AddWithValue("@detailId", tmpObj.CmdParameters[1]);
					sqlCmd.Parameters.AddWithValue("@operater", tmpObj.CmdParameters[2]);
					sqlCmd.Parameters.AddWithValue("@STATE", 8);
					sqlCmd.Parameters.AddWithValue("@DETAILSTATE", 6);
					break;
				case 1000:
					string columns="[分区] "+
			",[商品名称]  "+
			",[货位]   "+
			",[应上数]  "+
			",[实上数]  "+
			",[sku]  "+
			",[inPreOrder]   "+
			",[上架码]   "+
			",[diffCount] "+
            ",[portId] "+
            ",[partionEmpId],[partion]";
					// WHERE 1=1 lets each optional filter below start with and.
					_strSql = " SELECT distinct " +columns + " FROM [v_stockInRequestDetailOnShelf4wince] WHERE 1=1 ";
					
					// An empty first or second parameter skips its filter; ToString on a null
					// entry throws NullReferenceException.
					if(!string.IsNullOrEmpty(tmpObj.CmdParameters[0].ToString())){
                        _strSql += " and inPreOrder=@inPreOrder";
						sqlCmd.Parameters.AddWithValue("@inPreOrder", tmpObj.CmdParameters[0]);
					}

					if(!string.IsNullOrEmpty(tmpObj.CmdParameters[1].ToString())){
                         _strSql += " and 上架码 = @flowNo";
						sqlCmd.Parameters.AddWithValue("@flowNo", tmpObj.CmdParameters[1]);
					}
					// The third parameter must parse as an integer, and zero or less means no
					// employee filter. Example: ("", "F01", 0) filters only on 上架码 = F01.
					if(Convert.ToInt32(tmpObj.CmdParameters[2].ToString())>0){
						 _strSql += " and empId=@userId"; 
						sqlCmd.Parameters.AddWithValue("@userId", tmpObj.CmdParameters[2]);
					}
                    sqlCmd.CommandText = _strSql;
					break;
				case 9999:
					_strSql = "  truncate table t_wmsinRequest;  ";
					_strSql += " truncate table t_wmsinRequestDetail;   ";
					_strSql += "  truncate table t_wmsstockrecord;   ";
					_strSql += "  update t_wmsstock set count =count+ countin ,countin=0  ;  ";
					_strSql += "update t_wmsstock set countOut =0,countin=0,countouting =0;";
					_strSql += "truncate table t_wmsStockpre;";
					
					_strSql +="truncate table [t_wmsOutPickRequest];";
					_strSql += "  truncate table  [t_wmsOutPickDetail];";
					_strSql +=" truncate table t_wmsOutRequestDetail;";
					_strSql +="truncate table t_wmsOutRequest; ";
					_strSql +="truncate table t_wmsOutDetail;";
                    _strSql +=" truncate table [t_wmsOutPickPort];";
					_strSql +="truncate table t_tmsStock;";
					_strSql +="truncate table t_tmsTranRequest;";
					_strSql +="truncate table t_tmsTranRequestDetail;";

					_strSql +="truncate table t_wmsOutPickDetail_tmp;";
					_strSql +="truncate table t_wmsOutPickLable;";
					_strSql +="truncate table t_wmsOutPickLable_tmp;";
					_strSql +="truncate table t_wmsOutLog;";
					_strSql +="truncate table t_wmsInUpPort;";
					_strSql +=" truncate table t_wmsflow;   \t";
                    _strSql +=" truncate table t_wmsWave;";


					_strSql +=" truncate table t_wmsOrderRequest;   \t";
					_strSql +=" truncate table t_wmsOrderDetail;";

					_strSql +=" update [custErp].[dbo].[t_erp_sale] set wms_state =0;"; 
					_strSql +="update [custErp].[dbo].[t_erp_purch] set wms_state =0;"; 
					_strSql +=" update [custErp].[dbo].[t_erp_purch_d] set wms_state =0,receiveCount =0,rejectCount =0,validCount =0,arriveCount=0;"; 
					_strSql +="truncate table [custErp].[dbo].[t_erp_receiveValidDetail];"; 
					_strSql +="  truncate table [custErp].[dbo].[t_erp_purch_receive_log];"; 
					_strSql +=" truncate table  [custErp].[dbo].t_erp_purch_receive_pre;"; 
					_strSql += "  update [custErp].[dbo].[t_erp_sale] set dueDate =GETDATE()+2,orderDate = getdate()-2;";
					_strSql += "  update [custErp].[dbo].[t_erp_purch] set [deliveryDate] =GETDATE()-2, [shipDate]  = getdate()+2, [endDate]  = getdate()+10;";

					_strSql = "";
					sqlCmd.CommandText = _strSql;
					break;
				default:
					break;
			}
		}


    }
}
