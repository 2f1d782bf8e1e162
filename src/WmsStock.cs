/*
 * Extends WmsStock_base with stock lookups by goods, SKU, batch, location and barcode, paged
 * reports, a cached location object and the logic that removes or updates stock after goods leave.
 * Every helper writes positional values into the shared cmdParameters array and then runs a
 * numbered custom query or operation, so the slots must be filled in the same call right before
 * CustQuery or CustOper. Where an id and a code are both accepted, a positive skuId wins, then a
 * non-empty code, then the goods-level query.
 */
namespace ZalviRo.wms.Data.Model
{
	using System;
	using System.Data;
	using System.Collections.Generic;
	using System.Data.SqlClient;
	using Utils;
	using Model;
	using ZalviRo.Data;

	
[Serializable]
public class WmsStock : WmsStock_base
{
	/// <summary>
	/// Cache behind the location property, replaced when its locationId no longer matches this
	/// record's.
	/// </summary>
	private Wmslocation _location;
	public WmsStock() : base() {}
	public WmsStock(int id) : base(id) {}
	public WmsStock(DataRow dr) : base(dr) {}
	/// <summary>
	/// Loads a stock record by location and SKU through getModel(103); slot 0 holds locationId and
	/// slot 1 skuId before the load.
	/// </summary>
	public WmsStock(string locationId,int skuId)
	{
		 this.cmdParameters[1] = skuId;
		 this.cmdParameters[0] = locationId;
		 this.getModel(103);
	}

	protected override void getImp () {
		model_imp = new WmsStock_Imp();
	}

	/// <summary>
	/// A positive skuId ignores goodsId and batch and delegates to queryBySku. Otherwise a
	/// non-empty batch selects query 200 with goods, batch and warehouse type, and a null or empty
	/// batch selects query 203 with goods and type only.
	/// </summary>
	public DataTable querySameGoodsLocations(string goodsId,int skuId = 0,string batch="",enumWhType whType = enumWhType.NORMAL,int recommandWareHouse=0) {
		if (skuId > 0) return this.queryBySku(skuId,whType);
		this.cmdParameters[0] = goodsId;
		if (!String.IsNullOrEmpty(batch)) {
			this.cmdParameters[1] = batch;
			this.cmdParameters[2] = (int)whType;
			return this.CustQuery(200).Tables[0];
		} else {
			this.cmdParameters[1] = (int)whType;
			return this.CustQuery(203).Tables[0];
		}
	}

	public DataTable queryOtherSharingLocations(WmsGoods goods,int volType,int locCnt ,enumWhType whType = enumWhType.NORMAL) {
		// The WmsGoods object itself, not an id, goes into slot 1.
		this.cmdParameters[1] = goods;
		this.cmdParameters[3] = volType;
		this.cmdParameters[4] = locCnt;
		this.cmdParameters[5] = (int)whType;
		return this.CustQuery(204).Tables[0];
	}

	/// <summary>
	/// The numeric SKU id uses query 2011; the string overload below uses 202.
	/// </summary>
	public DataTable queryBySku(int skuId,enumWhType whType = enumWhType.NORMAL) {
		this.cmdParameters[0] = skuId;
		this.cmdParameters[1] = (int)whType;
		return this.CustQuery(2011).Tables[0];
	}
	public DataTable queryBySku(string skuCode, enumWhType whType = enumWhType.NORMAL) {
		this.cmdParameters[0] = skuCode;
		this.cmdParameters[1] = (int)whType;
		return this.CustQuery(202).Tables[0];
	}

	/// <summary>
	/// Resolution order is a positive skuId, then a non-empty skuCode, then goodsId with batch
	/// through query 500; e.g. skuId 0 and a null skuCode fall through to the goods query.
	/// </summary>
	public DataTable queryByGoodsIdVolType(int skuId,string skuCode,string goodsId,string batch,enumWhLocVol locVolType,enumWhType whType) {
		if (skuId >0) return this.queryBySkuVolType(skuId,locVolType,whType);
		if (!String.IsNullOrEmpty(skuCode)) return this.queryBySkuVolType(skuCode,locVolType,whType);
		this.cmdParameters[0] = goodsId;
		this.cmdParameters[1] = (int)locVolType;
		this.cmdParameters[2] = batch;
		this.cmdParameters[3] = (int)whType;
		return this.CustQuery(500).Tables[0];
	}

	public DataTable queryBySkuVolType(int skuId,enumWhLocVol locVolType,enumWhType whType) {
		this.cmdParameters[0] = skuId;
		this.cmdParameters[1] = (int)locVolType;
		this.cmdParameters[2] = (int)whType;
		return this.CustQuery(501).Tables[0];

	}
	public DataTable queryBySkuVolType(string skuCode,enumWhLocVol locVolType,enumWhType whType) {
		this.cmdParameters[0] = skuCode;
		this.cmdParameters[1] = (int)locVolType;
		this.cmdParameters[2] = (int)whType;
		return this.CustQuery(502).Tables[0];
	}
	public DataSet QueryByName(string namelike, enumWhType whType) {
		this.cmdParameters[0] = namelike;
		this.cmdParameters[1] = (int)whType;
		return this.CustQuery(300);
	}
	public DataTable getStockRecord(string orderNo) {
		this.cmdParameters[0] = orderNo;
		return this.CustQuery(400).Tables[0];
	}

	/// <summary>
	/// Loaded lazily from locationId and rebuilt on the next read after locationId changes, so the
	/// cached object follows the current value.
	/// </summary>
	public Wmslocation location {
		get {
			if (this._location == null || this._location.locationId != this._locationId) {
				this._location = new Wmslocation(this.locationId);
			}
			return this._location;
		}
	}

	/// <summary>
	/// A record counts as used up when countIn &lt;= 0, count - countOut &lt;= 0 and countOuting
	/// &lt;= 0; e.g. count 10, countOut 10, countIn 0, countOuting 0 qualifies, while countOuting 1
	/// keeps it. Without a plateId this WmsStock row is deleted or updated and that call's result
	/// is returned.
	/// </summary>
	public int updateCountOut() {
		if (String.IsNullOrEmpty(this.plateId)) {
			if (this.countIn <=0 && (this.count - this.countOut) <= 0 && this.countOuting <= 0) {
				LogHelper.debug(typeof(WmsStock),String.Format("{0} 库存扣完删除库存记录,countIn: {1} ,count: {2},countOut: {3} ,countIn: {4}",this.goodsId,this.countIn,this.count,this.countOut,this.countIn));
				return this.Delete();
			} else {
				return this.Update();
			}

		} else {
			// Pallet stock is handled through the WmsPlateStock row for this skuId and plateId; in
			// this branch this WmsStock record is neither updated nor deleted.
			WmsPlateStock plateStock = new WmsPlateStock(this.skuId,this.plateId);
			if (this.countIn <=0 && (this.count - this.countOut) <= 0 && this.countOuting <= 0) {
				LogHelper.debug(typeof(WmsStock),String.Format("{0} 库存扣完删除库存记录,countIn: {1} ,count: {2},countOut: {3} ,countIn: {4}",this.goodsId,this.countIn,this.count,this.countOut,this.countIn));
				// After the pallet row is deleted, the pallet is cleared only if getPlateStock
				// finds no stock left on it; the delete result is returned, not the clear.
				int ret = plateStock.Delete();
				DataTable dt = plateStock.getPlateStock(this.plateId);
				if (dt.Rows.Count == 0) {
					plateStock.clearPlate(this.plateId);
				}
				return ret;
			} else {
				// Only countOut and countOuting are copied to the pallet row before it is saved.
				plateStock.countOut = this.countOut;
				plateStock.countOuting = this.countOuting;
				return plateStock.Update();
			}
		}
	}

	public DataTable getStockLocation(string locId) {
		this.cmdParameters[0] = locId;
		return this.CustQuery(600).Tables[0];
	}
	public DataTable getStocks(string locId) {
		this.cmdParameters[0] = locId;
		return this.CustQuery(620).Tables[0];
	}
	public DataSet queryByGoodsBarcode(string barcode) {
		this.cmdParameters[0] = barcode;
		return this.CustQuery(605);
	}
	public DataTable getGoodsStockLocations(string barcode) {
		this.cmdParameters[0] = barcode;
		return this.CustQuery(610).Tables[0];
	}
	public DataTable getStockLocationCompareErp(string goodsId,string barcode) {
		this.cmdParameters[0] = goodsId;
		this.cmdParameters[1] = barcode;
		return this.CustQuery(700).Tables[0];
	}
	public DataTable getLocationDownList4Up(int operId) {
		this.cmdParameters[0] = operId;
		return this.CustQuery(800).Tables[0];
	}
	public DataTable getGoodsERPStoreByBarcode(string barcode) {
		this.cmdParameters[0] = barcode;
		return this.CustQuery(900).Tables[0];
	}
	public int maintainIssue(int skuId ,enumStockLocationState state,int operId) {
		this.cmdParameters[0] = skuId;
		this.cmdParameters[1] = (int)state;
		this.cmdParameters[2] = operId;
		return this.CustOper(1000);
	}
	public void recordMaintain(string locId,int operId) {
		this.cmdParameters[0] = locId;
		this.cmdParameters[1] = operId;
		this.CustOper(1100);
	}
	/// <summary>
	/// Paging bounds change only when rownumStart &gt; 0 and rownumEnd &gt; rownumStart, e.g. 1 and
	/// 20; otherwise the bounds the instance already holds stay. A null or empty querystr is passed
	/// as is, anything else goes through getCondition first, and both paths run query 199.
	/// </summary>
	public DataSet getStockDiff(string querystr,int rownumStart,int rownumEnd) {
		if (rownumEnd > rownumStart && rownumStart >0) {
			this.rownumStart = rownumStart;
			this.rownumEnd = rownumEnd;
		}
		if (String.IsNullOrEmpty(querystr)) {
			this.cmdParameters[0] = querystr;
			return this.CustQuery(199);
		}
		this.cmdParameters[0] = this.getCondition(querystr);
		return this.CustQuery(199);
	}

	public DataTable getWmsStockDetails(int skuId, string extrQuery) {
		this.cmdParameters[0] = skuId;
		this.cmdParameters[1] =  this.getCondition(extrQuery);
		return this.CustQuery(1200).Tables[0];
	}
	public DataTable getFreeStockLocations(string goodsId, int count) {
		this.cmdParameters[0] = goodsId;
		this.cmdParameters[1] = count;
		return this.CustQuery(1300).Tables[0];
	}
	/// <summary>
	/// These paged reports pass the range to getCondition, put its result in slot 0 and differ only
	/// in query number.
	/// </summary>
	public DataSet QuerySum(string querystr,int rownumStart,int rownumEnd) {
		this.cmdParameters[0] = this.getCondition(querystr, rownumStart, rownumEnd);
		return this.CustQuery(101);
	}
	public DataSet QuerySumNoBatch(string querystr,int rownumStart,int rownumEnd) {
		this.cmdParameters[0] = this.getCondition(querystr, rownumStart, rownumEnd);
		return this.CustQuery(98);
	}
	public DataSet QueryBulkRep(string querystr,int rownumStart,int rownumEnd) {
		this.cmdParameters[0] = this.getCondition(querystr, rownumStart, rownumEnd);
		return this.CustQuery(102);
	}
	public DataSet queryStockRecords(string querystr,int rownumStart,int rownumEnd) {
		this.cmdParameters[0] = this.getCondition(querystr, rownumStart, rownumEnd);
		return this.CustQuery(1400);
	}

	public DataTable getStockInfo(string goodsId,int skuId = 0,string batch="",enumWhType whType = enumWhType.NORMAL) {
		this.cmdParameters[0] = goodsId;
		this.cmdParameters[1] = skuId;
		this.cmdParameters[2] = batch;
		this.cmdParameters[3] = (int)whType;
		return this.CustQuery(401).Tables[0];
	}


	/// <summary>
	/// Parses the first cell of query 1500 as a decimal, e.g. "0.75" gives 0.75; no rows or a value
	/// Convert cannot parse yields 0.
	/// </summary>
	public decimal getUsedPercent(string locationId) {
		cmdParameters[0] = locationId;
		DataTable dt = this.CustQuery(1500).Tables[0];
		try {
			if (dt.Rows.Count>0) return Convert.ToDecimal(dt.Rows[0][0].ToString());
		} catch (Exception) {
			
		}
		return 0;
	}

	/// <summary>
	/// Wraps each row of query 620, returned by getStocks, in its own WmsStock.
	/// </summary>
	public List<WmsStock> getStockObjs(string locationId) {
		DataTable dt = getStocks(locationId);
		List<WmsStock> stocks = new List<WmsStock>();

		foreach (DataRow dr in dt.Rows) {
			stocks.Add(new WmsStock(dr));
		}
		return stocks;
	}

   

}

}
