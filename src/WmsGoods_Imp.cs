/*
 * Builds the SQL text and parameters for one data operation on a SqlCommand that the base class
 * has already prepared, choosing the query by the operation code in _cust_op_flag. Inputs come
 * from the CmdParameters array of the model object, cast to WmsGoods, and paging uses _rownumStart
 * and _rownumEnd, so these must be set before the command is prepared. A code that matches no case
 * leaves the command as the base class left it.
 */
using System;
using System.Data.SqlClient;
using ZalviRo.wms.Data.Model;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
	[Serializable]
	internal class WmsGoods_Imp:WmsGoods_base_Imp
	{
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            WmsGoods wmsObj = (WmsGoods)modelObj;
            switch (_cust_op_flag)
            {
                case (Int32)CustOp.Cnt:		//分页查询及计数
                    // The filter text in CmdParameters[0] is appended verbatim after DR = 1 in
                    // both the paged query and the count, so both cover the same rows; a null
                    // entry throws on ToString.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM V_WMSGOODS WHERE DR = 1 " + wmsObj.CmdParameters[0].ToString();
                    // BETWEEN is inclusive, so a start of 11 and an end of 20 return ten rows, the
                    // second page of ten ordered by ID descending.
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END";
                    // The batch yields two result sets: first the page rows, then the total
                    // matching count.
                    _strSql = _strSql + ";"+ "SELECT COUNT(*) FROM V_WMSGOODS WHERE DR = 1 " + wmsObj.CmdParameters[0].ToString();
                
                    sqlCmd.CommandText = _strSql;

                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    
                    break;
                    
                case (Int32)CustOp.One:		//查询一条记录
                    // Matches by NAME against the t_wmsGoods table rather than the view used by
                    // the other lookups.
                    _strSql = "SELECT * FROM t_wmsGoods WHERE NAME = @NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", wmsObj.CmdParameters[0]);
                    
                    break;
                case (Int32)CustOp.Get:		//查询一条记录
                    _strSql = "SELECT * FROM v_wmsGoods WHERE GOODSID = @GOODSID";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@GOODSID", wmsObj.CmdParameters[0]);

                    break;
                case (Int32)CustOp.getGoodsDetail:		//查询商品详情
                    // Issues the same query text as the Get case.
                    _strSql = "SELECT * FROM v_wmsGoods WHERE GOODSID = @GOODSID";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@GOODSID", wmsObj.CmdParameters[0]);

                    break;
                case (Int32)CustOp.syncErpGoods:		//同步ERP商品
                    // Copies into t_wmsGoods every row of v_erpGoodLocType whose goodsId is not
                    // yet present, so running it again adds only new goods; entid maps to
                    // ownercode and locType to goodsType.
                    _strSql =" insert into [t_wmsGoods] (goodsid,ownercode,length,width,height,weight,bigCount,goodsType) select  " +
                             "goodsid,entid,chang,kuan,gao,weight,bigCount,locType from v_erpGoodLocType v where not exists(select 1 from t_wmsGoods where goodsId = v.goodsId ) ;";  
                  

                    sqlCmd.CommandText = _strSql;


                    break;
                case (Int32)CustOp.GetGoodsAttribute:		//查询商品属性
                    // CmdParameters supplies skuId at index 0, attName at 1 and lotId at 2; rows
                    // are kept when their attID is the id of a t_LotAtt row with that lot and
                    // attribute name.
                    _strSql = " SELECT *  FROM  [t_SkuValue]   where skuid = @skuId  and exists(select 1 from t_LotAtt where lotid =@lotId and attname =@attName  and [t_SkuValue].attID =id)";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@skuId", wmsObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@attName", wmsObj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@lotId", wmsObj.CmdParameters[2]);
                    break;
                case (Int32)CustOp.GetOutStockData:		//出库作业


                    // Sums bulkCount per goods, sku and batch for state 2 details created within
                    // the last day, leaving out any sku that still has a recent detail with no
                    // customer and a state below 3.
                    _strSql = " SELECT  goodsId,skuId,batch,sum(bulkCount) as count FROM [t_wmsOutPickDetail] a where state =2 and createtime +1 >getdate() and not exists(select 1 from  [t_wmsOutPickDetail] where skuid =a.skuid and customerid is null and state <3 and createtime +1 >getdate()) group by goodsId,skuId,batch;";
               
        



                    sqlCmd.CommandText = _strSql;
					
					

                    break;
                case (Int32)CustOp.getGoodsPackings:		//查询商品包装
                    _strSql = "SELECT * FROM v_erpGoodsPacking WHERE GOODSID = @GOODSID";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@GOODSID", wmsObj.CmdParameters[0]);

                    break;
                case (Int32)CustOp.getGoodsBarCode:		//按条码查询
                    _strSql = "SELECT distinct * FROM  v_erpGoodsBarcods WHERE barcode = @barcode";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@barcode", wmsObj.CmdParameters[0]);

                    break;
                case (Int32)CustOp.GetGoodsNoLoc:		//查询无库位类型的商品
                    // Takes no parameters and lists each distinct code whose location type is
                    // null.
                    _strSql = "SELECT distinct  [drug_code] ,[locType]  ,[locTypeName] FROM  [v_erpGoodLocType] where loctype is null";
                    sqlCmd.CommandText = _strSql;

                    break;
                case (Int32)CustOp.GetGoodsLocType:		//查询商品库位类型
                    _strSql = "select * from [v_erpGoodLocType] where drug_code =@drugCode;";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@drugCode", wmsObj.CmdParameters[0]);
                    break;


                case (Int32)CustOp.GetSkuRepOrdCnt:
                     // Returns two single-value result sets for the sku created within the last
                     // day: repCnt sums count for details below state 5 whose pick request has
                     // ordertype 3, and bulkCnt sums bulkCount for details with a customer and no
                     // t_wmsOutPickPort row. ISNULL turns an empty sum into 0.
                     _strSql = "SELECT  isnull(sum(count),0) as repCnt"+
                              "  FROM"+
                             "  [t_wmsOutPickDetail] a where createtime +1>GETDATE() and skuid =@skuId and exists (select 1 from t_wmsoutpickrequest where pickorderno =a.pickorderno and ordertype=3"+
                                ") and state<5"+
                              "  ;"+
                              "SELECT  isnull(sum(bulkCount),0) as bulkCnt "+
                              "FROM [t_wmsOutPickDetail] a where    createtime +1>GETDATE() and skuid =@skuId and customerId >0  and not exists(select 1 from t_wmsOutPickPort"+
                              " where pickDetailId =a.id"+
                              ")";
                    sqlCmd.CommandText = _strSql;
                    // One parameter serves both uses of @skuId in the batch.
                    sqlCmd.Parameters.AddWithValue("@skuId", wmsObj.CmdParameters[0]);

					
                    break;

			}
		} 
	}
}
