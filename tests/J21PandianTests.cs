/*
 * Runs the count-order life cycle on the seeded stock, then checks how orders are looked up. The
 * order's condition string drives two calls: createDetailMirror snapshots and locks the matching
 * stock, and finishPandian unlocks it. Count results, the difference and balance queries, and
 * adjustments come between those two calls, so their order matters. PD2 results are added without
 * an order, to show that result lookups go by order number and location.
 */
using System.Data;
using Xunit;
using ZalviRo.wms.Data.Model;

namespace ZalviRo.Wms.Data.Tests
{
    /// <summary>J21: a count order snapshots and locks the stock it covers, the count results show the
    /// difference, an adjustment is recorded and the stock corrected, and finishing unlocks it.</summary>
    public class J21PandianTests : IClassFixture<Database>
    {
        [Fact]
        public void A_count_locks_the_stock_finds_a_difference_and_adjusts_it()
        {
            // The amounts asserted below come from this seed: 8 on A-01 and 40 on A-02 for SKU 1,
            // plus the SKU 2 stock on A-03. It must run first.
            StockData.Seed();
            var order = new WmsStockPandian { orderNo = "PD1", ownerId = 1, status = 1, condition = "goodsId='G1'", operater = 5 };
            order.Add();
            // Snapshots the stock matched by the condition; the rows are read back by orderNo PD1
            // on the next line.
            order.createDetailMirror();
            Assert.Equal(new[] { 8m, 40m }, StockData.Amounts(new WmsStockPandianStockMirror().Query(" and orderNo='PD1'").Tables[0], "avCount"));
            // the counted stock and its locations are locked (2) and no longer offered; G2 is untouched
            Assert.Empty(new WmsStock().queryBySku(1).Rows);
            Assert.Equal((2, 2, 2), (new WmsStock("A-01", 1).state, new Wmslocation("A-01").state, new Wmslocation("A-02").state));
            Assert.Equal((0, 0), (new WmsStock("A-03", 2).state, new Wmslocation("A-03").state));

            // A-01 is counted at 7 against a snapshot of 8, and A-02 matches its 40, so only A-01
            // should show a difference.
            new WmsStockPandianResult { orderNo = "PD1", locationId = "A-01", skuId = 1, skuCode = "SKU1", goodsId = "G1", batch = "B1", avCount = 7 }.Add();
            new WmsStockPandianResult { orderNo = "PD1", locationId = "A-02", skuId = 1, skuCode = "SKU1", goodsId = "G1", batch = "B1", avCount = 40 }.Add();
            var item = new WmsStockPandianResult("PD1", "A-01", 1);
            Assert.Equal(7m, item.avCount);
            // every SKU counted on the location, on a new object and on one loaded by its SKU
            new WmsStockPandianResult { orderNo = "PD2", locationId = "A-03", skuId = 2, goodsId = "G2", avCount = 15 }.Add();
            new WmsStockPandianResult { orderNo = "PD2", locationId = "A-03", skuId = 3, goodsId = "G2", avCount = 5 }.Add();
            Assert.Equal(2, new WmsStockPandianResult().getPandianItem("PD2", "A-03").Rows.Count);
            // The query goes only by its arguments, so an object loaded for PD1 returns the same
            // two PD2 rows.
            Assert.Equal(2, item.getPandianItem("PD2", "A-03").Rows.Count);

            DataRow diff = (DataRow)Assert.Single(order.getPandianBanlanceDetail("PD1").Rows);
            Assert.Equal(("A-01", -1m), (diff["locationId"].ToString(), System.Convert.ToDecimal(diff["diffCount"])));
            // Totals over the order: stockCount 8 + 40 = 48 and pandianCount 7 + 40 = 47.
            DataRow balance = (DataRow)Assert.Single(order.getPandianBanlance("PD1").Rows);
            Assert.Equal((48m, 47m), (System.Convert.ToDecimal(balance["stockCount"]), System.Convert.ToDecimal(balance["pandianCount"])));
            // Paged form with page 1, size 10 and goods G1: table 0 holds the rows, table 1 the
            // total count and table 2 the order header.
            DataSet page = order.getPandianBanlanceDetail("PD1", 1, 10, "G1");
            Assert.Equal((1, "1", "PD1"), (page.Tables[0].Rows.Count, page.Tables[1].Rows[0][0].ToString(), page.Tables[2].Rows[0]["orderNo"].ToString()));
            Assert.Empty(order.getPandianBanlanceDetail("PD1", 1, 10, "G2").Tables[0].Rows);

            // The test applies the -1 to the stock itself, taking A-01 from 8 to 7.
            new WmsStockPandianAdjust { orderNo = "PD1", locationId = "A-01", skuId = 1, goodsId = "G1", batch = "B1", count = -1 }.Add();
            var stock = new WmsStock("A-01", 1);
            stock.count += -1;
            stock.Update();
            // A fresh object with no order loaded returns false and leaves the stock locked, as
            // the next line shows; only the loaded order unlocks it.
            Assert.False(new WmsStockPandian().finishPandian("PD1", "goodsId='G1'"));
            Assert.Empty(new WmsStock().queryBySku(1).Rows);
            Assert.True(order.finishPandian("PD1", "goodsId='G1'"));
            Assert.Equal(new[] { 7m, 40m }, StockData.Amounts(new WmsStock().queryBySku(1), "avCount"));
            // Returns the number of adjustment rows removed: the one for A-01, then none.
            Assert.Equal(1, order.deleteAdjust("PD1"));
            Assert.Equal(0, order.deleteAdjust("PD1"));
        }

        [Fact]
        public void Count_orders_are_found_by_number_and_by_owner_and_state()
        {
            // Two orders of owner 3 in states 0 and 1, so the lookup by owner and state can tell
            // them apart.
            new WmsStockPandian { orderNo = "PD7", ownerId = 3, status = 0 }.Add();
            new WmsStockPandian { orderNo = "PD8", ownerId = 3, status = 1 }.Add();
            var pandian = new WmsStockPandian("PD8");
            Assert.Equal((3, 1), (pandian.ownerId, pandian.status));
            Assert.Equal(0, new WmsStockPandian("PD9").ID);
            Assert.Equal(new[] { "PD7" }, StockData.Column(pandian.getPandianOrders(3, 0), "orderNo"));
            Assert.Single(pandian.getPandianOrder("PD7").Rows);
            Assert.Single(pandian.QueryByName("PD8").Tables[0].Rows);
            Assert.Empty(new WmsStockPandianAdjust().QueryByName("PD8").Tables[0].Rows);
            Assert.Empty(new WmsStockPandianStockMirror().QueryByName("PD8").Tables[0].Rows);
        }
    }
}
