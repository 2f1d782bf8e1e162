/*
 * Checks goods master data. It covers loading a goods item with its ERP fields, type node, owner
 * lot and stock sums; finding goods through packing and base barcodes; deciding replenishment from
 * bulk pick lines; and importing ERP goods into warehouse goods classified by type nodes. Each
 * test class inserts its own rows into its Database fixture, and expected counts and sums are
 * built only from those rows.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using ZalviRo.wms.Data.Model;

namespace ZalviRo.Wms.Data.Tests
{
    /// <summary>J9: goods master data.</summary>
    public class J9GoodsTests : IClassFixture<Database>
    {
        [Fact]
        public void Goods_load_with_their_erp_fields_type_and_lot()
        {
            // The owner ties E1's goods to the lot, so a goods item loaded for E1 carries lotId
            // and lotName.
            int lot = new Lot { lotName = "GSP" }.Add();
            new Owner { ownerCode = "E1", lotId = lot, isDateValid = true }.Add();
            int type = new Node { name = "冷藏", parentid = 29 }.Add();
            new ErpGoods_base { entId = "E1", goodsId = "G1", goodsName = "阿莫西林", spec = "10mg", barCode = "690001", isQc = true, expiryDays = 30 }.Add();
            new ErpGoods_base { entId = "E1", goodsId = "G2", goodsName = "布洛芬", barCode = "690002" }.Add();
            new WmsGoods { goodsId = "G1", ownerCode = "E1", goodsType = type, bigCount = 24 }.Add();
            new WmsGoods { goodsId = "G2", ownerCode = "E1" }.Add();

            // Loading by goods ID combines the ERP row (name, spec, barcode, QC flag, expiry days)
            // with the warehouse row's type name and bigCount.
            var g = new WmsGoods("G1");
            Assert.Equal(("阿莫西林", "10mg", "690001", "冷藏", 24m), (g.goodsName, g.spec, g.barcode, g.goodsTypeName, g.bigCount));
            Assert.Equal((lot, "GSP", true, 30), (g.lotId, g.lotName, g.isQc, g.expiryDays));
            // Only G1 passes both conditions, and the second table's count is 1.
            DataSet page = new WmsGoods().Query(" and barcode like '6900%' and goodsName <> '布洛芬'");
            Assert.Equal(("G1", 1), ((string)page.Tables[0].Rows[0]["goodsId"], Convert.ToInt32(page.Tables[1].Rows[0][0])));
            // An unknown goods ID leaves ID 0 and a null name.
            Assert.Equal((0, null), (new WmsGoods("G0").ID, new WmsGoods("G0").goodsName));
        }
        [Fact]
        public void Packings_and_barcodes_find_the_erp_goods()
        {
            int vitaminC = new ErpGoods_base { goodsId = "P1", goodsName = "维生素C", barCode = "6901" }.Add();
            Assert.Equal(0, new ErpGoods_base(vitaminC).Update());   // nothing changed, nothing written
            new ErpGoods_base { goodsId = "P2", goodsName = "维生素E", barCode = "6902" }.Add();
            // Two packings of P1 have barcodes of their own. A packing barcode finds the goods
            // with that packing's unit, the base barcode finds P2, and an unknown code finds
            // nothing.
            new Erp_packing { goodsId = "P1", barcode = "16901", packingUnit = "盒", packingQty = 10 }.Add();
            new Erp_packing { goodsId = "P1", barcode = "26901", packingUnit = "箱", packingQty = 200 }.Add();

            var goods = new WmsGoods();
            DataTable packings = goods.queryPacking("P1");
            // The quantities are sorted because the order of the packing rows is not asserted.
            Assert.Equal(new[] { 10m, 200m }, packings.Rows.Cast<DataRow>().Select(r => (decimal)r["packingQty"]).OrderBy(q => q));
            Assert.All(packings.Rows.Cast<DataRow>(), r => Assert.Equal("维生素C", r["goodsName"]));
            Assert.Equal(("P1", "箱"), goods.getGoodsBybarcod("26901").Rows.Cast<DataRow>().Select(r => ((string)r["goodsId"], (string)r["unit"])).Single());
            Assert.Equal("P2", goods.getGoodsBybarcod("6902").Rows[0]["goodsId"]);
            Assert.Empty(goods.getGoodsBybarcod("0000").Rows);
        }

        [Fact]
        public void Replenishment_compares_todays_bulk_picks_with_replenishment_orders()
        {
            // R1 has orderType 3 and K1 has orderType 1.
            new WmsOutPickRequest { pickOrderNo = "R1", orderType = 3 }.Add();
            new WmsOutPickRequest { pickOrderNo = "K1", orderType = 1 }.Add();
            new WmsOutPickDetail { pickOrderNo = "R1", skuId = 7, goodsId = "G7", count = 10 }.Add();
            new WmsOutPickDetail { pickOrderNo = "R1", skuId = 7, goodsId = "G7", count = 100, state = 5 }.Add();
            new WmsOutPickDetail { pickOrderNo = "K1", skuId = 7, goodsId = "G7", count = 50 }.Add();
            new WmsOutPickDetail { pickOrderNo = "K1", skuId = 7, goodsId = "G7", customerId = "C1", bulkCount = 6, state = 2 }.Add();
            new WmsOutPickDetail { pickOrderNo = "K1", skuId = 7, goodsId = "G7", customerId = "C2", bulkCount = 3, state = 2 }.Add();
            int ported = new WmsOutPickDetail { pickOrderNo = "K1", skuId = 7, goodsId = "G7", customerId = "C3", bulkCount = 8 }.Add();
            new WmsOutPickPort { pickOrderNo = "K1", pickDetailId = ported }.Add();
            new WmsOutPickDetail { pickOrderNo = "K2", skuId = 8, goodsId = "G8", batch = "B1", customerId = "C1", bulkCount = 4, state = 2 }.Add();
            new WmsOutPickDetail { pickOrderNo = "K2", skuId = 8, goodsId = "G8", batch = "B1", customerId = "C2", bulkCount = 5, state = 2 }.Add();

            var goods = new WmsGoods();
            // The expected 9 is 6 + 3 from K1's two state-2 customer lines. The ported line's 8
            // and R1's counts are not included.
            Assert.Equal(9m, goods.sumBulkOuting("7"));
            // canRep is false for SKU 7 with these rows and turns true once an unported bulk line
            // of 2 is added. An unknown SKU gives false.
            Assert.False(goods.canRep("7"));
            new WmsOutPickDetail { pickOrderNo = "K1", skuId = 7, goodsId = "G7", customerId = "C4", bulkCount = 2 }.Add();
            Assert.True(goods.canRep("7"));
            Assert.False(goods.canRep("99"));
            // Only G8 batch B1 is listed, with 4 + 5 = 9.
            DataRow rep = goods.getRepLst().Rows.Cast<DataRow>().Single();
            Assert.Equal(("G8", "B1", 9m), ((string)rep["goodsId"], (string)rep["batch"], Convert.ToDecimal(rep["count"])));
        }
        [Fact]
        public void Goods_stock_figures_are_summed_by_location_volume_type()
        {
            new WmsGoods { goodsId = "K1" }.Add();
            // K-BULK has volume type 0 and K-BOX type 1, both in warehouse type 1. K-OTHER is
            // warehouse type 0.
            new Wmslocation { locationId = "K-BULK", volType = 0, whType = 1 }.Add();
            new Wmslocation { locationId = "K-BOX", volType = 1, whType = 1 }.Add();
            new Wmslocation { locationId = "K-OTHER", volType = 0, whType = 0 }.Add();
            new WmsStock { goodsId = "K1", skuId = 1, batch = "B1", locationId = "K-BULK", count = 10, countOut = 2, countIn = 3, countOuting = 1, productDate = "2024-01-01" }.Add();
            new WmsStock { goodsId = "K1", skuId = 1, batch = "B1", locationId = "K-BOX", count = 20, productDate = "2024-01-01" }.Add();
            new WmsStock { goodsId = "K1", skuId = 2, batch = "B2", locationId = "K-BULK", count = 5, productDate = "2024-02-01" }.Add();
            new WmsStock { goodsId = "K1", skuId = 2, batch = "B2", locationId = "K-OTHER", count = 7 }.Add();
            new WmsStock { goodsId = "K1", skuId = 1, batch = "B1", locationId = "K-BOX", count = 4, state = 2 }.Add();   // neither in stock nor alert: left out

            var all = new WmsGoods("K1", 0, "");
            // The expected figures fit count minus countOut over the three rows on
            // warehouse-type-1 locations. Total: 8 + 20 + 5 = 33. Bulk: 8 + 5 = 13. Type-1 box:
            // 20. Bulk less countOuting: 13 − 1 = 12.
            Assert.Equal((33m, 13m, 20m, 12m), (all.stockSumCount, all.stockBulkCount, all.stockBatch1Count, all.stockBulkAvCount));
            Assert.Equal((3m, 3m, 1m, 3), (all.stockSumCountIn, all.stockBulkCountIn, all.stockBulkCountOuting, all.stocks.Count));
            // SKU 2 leaves only the 5 on K-BULK, batch B1 gives 8 + 20 = 28, and an unknown batch
            // gives no stock rows.
            Assert.Equal(5m, new WmsGoods("K1", 2, "").stockSumCount);
            Assert.Equal(28m, new WmsGoods("K1", 0, "B1").stockSumCount);
            Assert.Empty(new WmsGoods("K1", 0, "B9").stocks);
        }
    }

    /// <summary>J9: the ERP goods import, on a database of its own (it imports every ERP goods row).</summary>
    public class J9GoodsImportTests : IClassFixture<Database>
    {
        [Fact]
        public void Erp_goods_are_imported_and_classified_by_goods_type_nodes()
        {
            // S3's drug code matches this node, so the import is expected to use it rather than
            // add another.
            int needle = new Node { name = "针剂", parentid = 29 }.Add();
            foreach (var (goods, code) in new[] { ("S1", "片剂"), ("S2", "片剂"), ("S3", "针剂"), ("S4", "胶囊") })
                new ErpGoods_base { entId = "E5", goodsId = goods, drug_code = code, chang = 2, bigCount = 10 }.Add();
            new WmsGoods { goodsId = "S4", ownerCode = "E5" }.Add();

            // S1 to S3 are imported and S4 already has a warehouse row. Even so, S4 ends up
            // classified, and one node is added for the code S1 and S2 share.
            Assert.Equal(3, new WmsGoods().syncGoods());
            var node = new Node();
            int tablet = Convert.ToInt32(node.QueryByName("片剂").Tables[0].Rows.Cast<DataRow>().Single()["ID"]);
            int capsule = Convert.ToInt32(node.QueryByName("胶囊").Tables[0].Rows.Cast<DataRow>().Single()["ID"]);
            Assert.Equal(new[] { tablet, tablet, needle, capsule }, new[] { "S1", "S2", "S3", "S4" }.Select(g => new WmsGoods(g).goodsType));
            // chang comes back as length, and bigCount and owner come from the ERP row. A second
            // run imports nothing.
            Assert.Equal((2m, 10m, "E5"), (new WmsGoods("S1").length, new WmsGoods("S1").bigCount, new WmsGoods("S1").ownerCode));
            Assert.Equal(0, new WmsGoods().syncGoods());
            Assert.Equal(1, node.getCntByName("片剂"));
        }
    }
}
