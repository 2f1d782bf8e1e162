/*
 * Tests the stock queries of WmsStock and related models over the StockData set: lookups by SKU,
 * location, goods, batch and barcode, per-goods sums and ERP comparison, fill levels and free or
 * shared locations, stock records and out counts. Each test class's constructor seeds the data
 * only when no stock row exists, so it runs once per empty database. Tests that add stock to a
 * seeded location delete it again, and the out-count test uses its own location and goods, so the
 * seeded amounts other tests assert stay as seeded.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using ZalviRo.Utils;
using ZalviRo.wms.Data.Model;

namespace ZalviRo.Wms.Data.Tests
{
    /// <summary>Goods, locations and stock shared by the stock tests (J19-J21), stored through the models:
    /// G1 (SKU1, batch B1) on bulk location A-01 (8) and batch location A-02 (50, 10 out); G2 on A-03
    /// as SKU2 (15, expires in 10 days) and SKU3 (5, expired); B-01 is free.</summary>
    static class StockData
    {
        public static void Seed()
        {
            new ErpGoods_base { goodsId = "G1", goodsName = "阿莫西林", barCode = "6901", curCycle = 30 }.Add();
            new ErpGoods_base { goodsId = "G2", goodsName = "维生素C", barCode = "6902", curCycle = 90 }.Add();
            new WmsGoods { goodsId = "G1", goodsType = 1, ownerCode = "O1", bulkMax = 10, batchMax1 = 100, lowStore = 60 }.Add();
            new WmsGoods { goodsId = "G2", goodsType = 1, ownerCode = "O1", bulkMax = 40 }.Add();
            // A-02 is the only location with volume type 1; A-01, A-02 are in part 1, A-03 in part
            // 2, B-01 in part 3.
            foreach (var (loc, vol, part) in new[] { ("A-01", 0, 1), ("A-02", 1, 1), ("A-03", 0, 2), ("B-01", 0, 3) })
                new Wmslocation { locationId = loc, volType = vol, part = part, goodsType = 1, storeType = 1 }.Add();
            string now = DateTime.Now.ToString("yyyy-MM-dd");
            // Validity dates are relative to today, so C1 is always 10 days from expiry and C0
            // already 5 days past it whenever the tests run.
            Stock(1, "G1", "B1", "A-01", 8, 0, DateTime.Now.AddDays(400));
            Stock(1, "G1", "B1", "A-02", 50, 10, DateTime.Now.AddDays(400));
            Stock(2, "G2", "C1", "A-03", 15, 0, DateTime.Now.AddDays(10));
            Stock(3, "G2", "C0", "A-03", 5, 0, DateTime.Now.AddDays(-5));
        }

        /// <summary>
        /// The SKU code is built from the number, so SKU 1 becomes SKU1; the description set here
        /// is the prefix the maintenance tests find later.
        /// </summary>
        static void Stock(int sku, string goods, string batch, string loc, decimal count, decimal countOut, DateTime valid) =>
            new WmsStock
            {
                skuId = sku, skuCode = "SKU" + sku, goodsId = goods, batch = batch, locationId = loc, count = count, countOut = countOut,
                productDate = "2024-01-01", validDate = valid.ToString("yyyy-MM-dd"), description = "入库"
            }.Add();

        /// <summary>
        /// Both helpers sort their values so assertions do not depend on the row order a query
        /// returns.
        /// </summary>
        public static string[] Column(DataTable t, string name) => t.Rows.Cast<DataRow>().Select(r => r[name].ToString()).OrderBy(s => s).ToArray();
        public static decimal[] Amounts(DataTable t, string name) => t.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r[name])).OrderBy(d => d).ToArray();
    }

    /// <summary>J19: stock by SKU, location, goods, batch and barcode; sums, alerts, ERP comparison, records.</summary>
    public class J19StockTests : IClassFixture<Database>
    {
        public J19StockTests() { if (new WmsStock().QueryCount() == 0) StockData.Seed(); }

        [Fact]
        public void Stock_on_several_locations_is_found_by_sku_location_goods_and_barcode()
        {
            var stock = new WmsStock();
            Assert.Equal(new[] { "A-01", "A-02" }, StockData.Column(stock.queryBySku(1), "locationId"));
            // Available is count minus out: A-01 8 - 0 = 8, A-02 50 - 10 = 40.
            Assert.Equal(new[] { 8m, 40m }, StockData.Amounts(stock.queryBySku("SKU1"), "avCount"));
            Assert.Empty(stock.queryBySku("SKU9").Rows);
            Assert.Equal(2, stock.querySameGoodsLocations("G1", 0, "B1").Rows.Count);
            Assert.Empty(stock.querySameGoodsLocations("G1", 0, "B9").Rows);
            Assert.Equal(2, stock.querySameGoodsLocations("G1").Rows.Count);
            Assert.Equal(new[] { "C0", "C1" }, StockData.Column(stock.getStockLocation("A-03"), "batch"));
            Assert.Equal(2, stock.getStockObjs("A-03").Count);
            Assert.Equal(new[] { "A-02" }, StockData.Column(stock.getWmsStockDetails(1, "volType=1"), "locationId"));

            // The constructor takes a location and a SKU id; there is no SKU 2 on A-02, so that
            // lookup gives ID 0.
            var onA02 = new WmsStock("A-02", 1);
            Assert.Equal(50m, onA02.count);
            Assert.Equal(1, onA02.location.volType);
            Assert.Equal(0, new WmsStock("A-02", 2).ID);

            Assert.Equal(new[] { "阿莫西林", "阿莫西林" }, StockData.Column(stock.queryByGoodsBarcode("6901").Tables[0], "goodsName"));
            Assert.Equal(new[] { "A-01", "A-02" }, StockData.Column(stock.getGoodsStockLocations("6901"), "货位"));
            // Distinct is needed because G1 appears once per stock row.
            Assert.Equal(new[] { "G1" }, StockData.Column(stock.QueryByName("阿莫", enumWhType.NORMAL).Tables[0], "goodsId").Distinct());

            var goods = new WmsGoods();
            goods.getStockInfo("G1", 0, "", enumWhType.NORMAL);
            // The sum 48 is 8 + 40, split into 8 on volume type 0 (A-01) and 40 on volume type 1
            // (A-02).
            Assert.Equal((48m, 8m, 40m), (goods.stockSumCount, goods.stockBulkCount, goods.stockBatch1Count));
        }

        [Fact]
        public void Volume_type_lookups_read_the_warehouse_type_they_are_given()
        {
            var stock = new WmsStock();
            // the goods path leaves the warehouse type CENTER in slot 3; the SKU code path must not read it
            Assert.Empty(stock.queryByGoodsIdVolType(0, "", "G1", "B1", (enumWhLocVol)1, enumWhType.CENTER).Rows);
            Assert.Equal(new[] { "A-02" }, StockData.Column(stock.queryByGoodsIdVolType(0, "SKU1", "", "", (enumWhLocVol)1, enumWhType.NORMAL), "locationId"));
            Assert.Equal(new[] { "A-01" }, StockData.Column(stock.queryBySkuVolType(1, (enumWhLocVol)0, enumWhType.NORMAL), "locationId"));
            Assert.Single(stock.queryByGoodsIdVolType(0, "", "G1", "B1", (enumWhLocVol)0, enumWhType.NORMAL).Rows);
        }

        [Fact]
        public void Sums_alerts_and_the_erp_comparison_are_reported_per_goods()
        {
            // ERP purchases 50 and sales 3 give an ERP count of 47 against 48 available in WMS, a
            // difference of 1.
            new Erp_purch_d { goods_id = "G1", batch = "B1", validCount = 50, productDate = "2024-01-01" }.Add();
            new Erp_sale_d { goods_id = "G1", batch = "B1", count = 3 }.Add();
            var stock = new WmsStock();

            DataSet sum = stock.QuerySum("goodsId='G2'", 1, 10);
            Assert.Equal(new[] { "C0", "C1" }, StockData.Column(sum.Tables[0], "batch"));
            Assert.Equal("2", sum.Tables[1].Rows[0][0].ToString());
            DataRow g1 = stock.QuerySumNoBatch("", 1, 10).Tables[0].Select("goodsId='G1'")[0];
            // lowStore 60 comes from G1's WmsGoods record.
            Assert.Equal((48m, 60m), (Convert.ToDecimal(g1["avCount"]), Convert.ToDecimal(g1["lowStore"])));
            DataRow bulk = stock.QueryBulkRep("goodsId='G1'", 1, 10).Tables[0].Rows[0];
            Assert.Equal((8m, 40m), (Convert.ToDecimal(bulk["avCount"]), Convert.ToDecimal(bulk["batchAvCount"])));

            DataRow diff = stock.getStockDiff("goodsId='G1'", 1, 10).Tables[0].Rows[0];
            Assert.Equal((48m, 47m, 1m), (Convert.ToDecimal(diff["wmsCount"]), Convert.ToDecimal(diff["erpCount"]), Convert.ToDecimal(diff["diffCount"])));
            Assert.Equal(new[] { "ERP", "WMS", "WMS" }, StockData.Column(stock.getStockLocationCompareErp("", "6901"), "来源"));
            // G2 has no ERP rows, so only a WMS source is listed, and its barcode returns no ERP
            // stock.
            Assert.Equal(new[] { "WMS" }, StockData.Column(stock.getStockLocationCompareErp("G2", ""), "来源"));
            Assert.Equal(new[] { 47m }, StockData.Amounts(stock.getGoodsERPStoreByBarcode("6901"), "count"));
            Assert.Empty(stock.getGoodsERPStoreByBarcode("6902").Rows);

            // Rows 1 to 2 are returned while Tables[1] still counts all 4 seeded stocks.
            stock.rownumStart = 1; stock.rownumEnd = 2;
            DataSet page = stock.Query(" and whType=0");
            Assert.Equal((2, "4"), (page.Tables[0].Rows.Count, page.Tables[1].Rows[0][0].ToString()));
        }

        [Fact]
        public void Free_locations_fill_level_and_sharing_locations_follow_the_goods_limits()
        {
            var stock = new WmsStock();
            // A-01 holds 8 against G1's bulk limit of 10, giving 0.8; empty B-01 gives 0.
            Assert.Equal(0.8m, stock.getUsedPercent("A-01"));
            Assert.Equal(0m, stock.getUsedPercent("B-01"));
            DataTable free = stock.getFreeStockLocations("G1", 4);
            Assert.Equal(new[] { "B-01" }, StockData.Column(free, "locationId"));
            // B-01 is the one empty location, and its type name is read from the locType column.
            Assert.Equal("零货位", free.Rows[0]["locType"]);
            // A-03 holds two G2 stocks below G2's bulk limit; G1's own A-01 is left out
            var g1 = new WmsGoods { goodsId = "G1", goodsType = 1, ownerCode = "O1" };
            Assert.Equal(new[] { "A-03", "A-03" }, StockData.Column(stock.queryOtherSharingLocations(g1, 0, 5), "locationId"));
            g1.goodsType = 2;
            // A goods type of 2 matches none of the stocks on A-03 (type 1), so no location is
            // shared.
            Assert.Empty(stock.queryOtherSharingLocations(g1, 0, 5).Rows);
            // a location's use is the sum of its stocks: A-03 holds 15/40 + 5/40; 20/40 more fills it
            Assert.Equal(0.5m, stock.getUsedPercent("A-03"));
            // Adding 20 brings A-03 to 40 of 40, so it no longer offers room; the row is deleted
            // again afterwards.
            int more = new WmsStock { skuId = 2, goodsId = "G2", batch = "C2", locationId = "A-03", count = 20 }.Add();
            g1.goodsType = 1;
            Assert.Empty(stock.queryOtherSharingLocations(g1, 0, 5).Rows);
            new WmsStock(more).Delete();
        }

        [Fact]
        public void Stock_records_are_found_by_order_paged_and_listed_per_operator()
        {
            new WmsStockRecord { orderNo = "IN1", goodsId = "G1", batch = "B1", locationId = "A-01", count = 8, operater = 7 }.Add();
            new WmsStockRecord { orderNo = "IN1", goodsId = "G1", batch = "B1", locationId = "A-02", count = 50, operater = 7 }.Add();
            new WmsStockRecord { orderNo = "OUT1", goodsId = "G2", batch = "C1", locationId = "A-03", count = 2, operater = 8 }.Add();
            var stock = new WmsStock();
            Assert.Equal(new[] { "A-01", "A-02" }, StockData.Column(stock.getStockRecord("IN1"), "locationId"));
            Assert.Empty(stock.getStockRecord("NONE").Rows);
            // Of G1's two records, the range 2 to 3 holds one row while the count stays 2.
            DataSet page = stock.queryStockRecords("goodsId='G1'", 2, 3);
            Assert.Equal((1, "2"), (page.Tables[0].Rows.Count, page.Tables[1].Rows[0][0].ToString()));
            Assert.Equal(new[] { "OUT1" }, StockData.Column(stock.getLocationDownList4Up(8), "orderNo"));
            // Operator 8 has only OUT1; 0 lists all three records.
            Assert.Equal(3, stock.getLocationDownList4Up(0).Rows.Count);
            Assert.Equal(new[] { "A-01", "A-02" }, StockData.Column(new WmsInRequest().getRequestInStockDetail("IN1").Tables[0], "locationId"));
            Assert.Empty(new WmsStockRecord().QueryByName("IN1").Tables[0].Rows);
            Assert.Empty(new WmsStockPre().QueryByName("IN1").Tables[0].Rows);
        }

        [Fact]
        public void Out_counts_are_written_until_nothing_is_left_and_then_the_row_is_deleted()
        {
            // C-01 and G4 belong to this test alone, so the seeded totals are untouched.
            new Wmslocation { locationId = "C-01", volType = 3 }.Add();
            new WmsStock { skuId = 4, goodsId = "G4", locationId = "C-01", count = 10, countOut = 4 }.Add();
            var stock = new WmsStock("C-01", 4);
            // With out equal to count but 2 still outgoing, the row is only updated.
            stock.countOut = 10;
            stock.countOuting = 2;
            Assert.Equal(1, stock.updateCountOut());
            Assert.Equal((10m, 2m), (new WmsStock("C-01", 4).countOut, new WmsStock("C-01", 4).countOuting));
            // With nothing outgoing and out equal to count, the row is deleted and a reload gives
            // ID 0.
            stock.countOuting = 0;
            Assert.Equal(1, stock.updateCountOut());
            Assert.Equal(0, new WmsStock("C-01", 4).ID);
        }
    }
}
