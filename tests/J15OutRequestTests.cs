/*
 * Tests the outbound flow. ERP sales are staged, synced into out requests and details, approved,
 * checked against location stock, grouped into pick orders, moved between pick states and read
 * back in reports. The J15 helpers seed sales, one-row stock locations and out requests with
 * details. Each class gets its own fresh Database through IClassFixture and holds a single test,
 * so no test sees another's rows. The assertions trace exact counts through the seeded numbers.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using ZalviRo.Utils;
using ZalviRo.wms.Data.Model;

namespace ZalviRo.Wms.Data.Tests
{
    /// <summary>Seeds shared by the J15 tests: ERP sales, stock on locations.</summary>
    static class J15
    {
        /// <summary>
        /// Lines get sale_order_sn 1, 2, 3 in argument order and all use batch B1. Called with no
        /// lines, it writes only the header; the pick-group test needs that so updatePickStatus has
        /// sales to update.
        /// </summary>
        public static void Sale(string orderNo, string custId, params (string goodsId, int skuId, decimal count)[] lines)
        {
            new Erp_sale { sale_order = orderNo, custor_id = custId, custor_name = "cust " + custId, send_address = "addr " + custId,
                salse_people = "sales " + custId, dueDate = "2030-01-02", order_type = 1 }.Add();
            int sn = 1;
            foreach (var l in lines)
                new Erp_sale_d { sale_order = orderNo, sale_order_sn = sn++, goods_id = l.goodsId, skuId = l.skuId, batch = "B1", count = l.count }.Add();
        }

        /// <summary>
        /// Stock is always batch B1, so a detail of another batch finds none of it. The location's
        /// volType defaults to 0, the value getGoodsStockCnt is checked against.
        /// </summary>
        public static void Stock(string locationId, string goodsId, int skuId, decimal count, int volType = 0)
        {
            new Wmslocation { locationId = locationId, volType = volType }.Add();
            new WmsStock { locationId = locationId, goodsId = goodsId, skuId = skuId, batch = "B1", count = count }.Add();
        }

        /// <summary>
        /// Every detail is written as cSowing (2), whatever state the request gets. pickgroup 3 and
        /// pickStartOn 8 are the group key that getSeedsSumDetail(3, 8, ...) and groupPickStart(3,
        /// 8, ...) are called with.
        /// </summary>
        public static void Request(string orderNo, string custId, enumOutStockRequestStatus state, string dueDate, params (string goodsId, int skuId, decimal count)[] lines)
        {
            new WmsOutRequest { orderNo = orderNo, customerId = custId, customerName = "n" + custId, custAddress = "a" + custId, state = (int)state,
                pickgroup = 3, pickStartOn = 8, dueDate = dueDate }.Add();
            foreach (var l in lines)
                new WmsOutDetail { orderNo = orderNo, goodsId = l.goodsId, skuId = l.skuId, batch = "B1", count = l.count, bulkCount = 1,
                    state = (int)enumOutStockDetailStatus.cSowing }.Add();
        }

        /// <summary>
        /// Single throws unless exactly one row matches. Values are compared as strings so that a
        /// number column matches either an int or a string argument.
        /// </summary>
        public static DataRow Row(DataTable t, string column, object value) =>
            t.Rows.Cast<DataRow>().Single(r => r[column].ToString() == value.ToString());
    }

    /// <summary>J15: ERP sales staged, copied into out requests and details, approved, checked against stock.</summary>
    public class J15SyncTests : IClassFixture<Database>
    {
        [Fact]
        public void Erp_sales_become_out_requests_and_a_line_without_stock_is_listed()
        {
            // bigCount 4 means the G1 line of 6 later splits into one box of 4 (boxcnt 1,
            // batch1Count 4) and a remainder of 2 in bulkCount.
            new WmsGoods { goodsId = "G1", bigCount = 4 }.Add();
            // G1 has 10 in stock and G2 exactly 3. G3 has no stock, which makes S1 short. C1's
            // Customer row supplies the pick type, group and start time that S1 takes on; C2 has
            // no Customer row.
            J15.Stock("L1", "G1", 11, 10);
            J15.Stock("L2", "G2", 12, 3);
            new Customer { customerId = "C1", pickType = 1, pickGroup = 5, pickStartOn = 9 }.Add();
            J15.Sale("S1", "C1", ("G1", 11, 6), ("G2", 12, 3), ("G3", 13, 2));
            J15.Sale("S2", "C2", ("G1", 11, 2));

            var erp = new Erp_sale();
            erp.prepareSaleInTmpData();
            var req = new WmsOutRequest { operater = 7 };
            Assert.Equal(new[] { "S1", "S2" }, req.getLastSyncOrders().Rows.Cast<DataRow>().Select(r => r["orderNo"].ToString()).OrderBy(s => s));
            // S1 and S2 have 4 lines and 2 headers between them, and the expected count of
            // affected rows is written as 4 + 4 + 2.
            Assert.Equal(4 + 4 + 2, req.syncOutRequest());
            Assert.Equal(2, req.getNewRequests().Tables[0].Rows.Count);
            // Writing cStockingOut back sets the ERP sale's wms_state to 1.
            Assert.Equal(2, erp.syncSaleOrdersAfter(enumOutStockRequestStatus.cStockingOut));
            Assert.Equal(1, new Erp_sale("S1").wms_state);
            Assert.Equal(2, req.autoApproveOutRequest(enumOutStockRequestStatus.cStockingOut));
            Assert.Equal(2, req.autoPickPrepare());
            Assert.Equal(2, req.getLastSynOrders().Rows.Count);
            // After the stock check, S1 becomes OP_NO_STOCK because G3 has no stock, while S2
            // stays at cStockingOut.
            req.preparePick();

            var s1 = new WmsOutRequest("S1");
            Assert.Equal((int)OutOrderState.OP_NO_STOCK, s1.state);
            Assert.Equal(("cust C1", "addr C1", 7), (s1.customerName, s1.custAddress, s1.operater));
            Assert.Equal((1, 5, 9), (s1.pickType, s1.pickgroup, s1.pickStartOn));
            Assert.Equal((int)enumOutStockRequestStatus.cStockingOut, new WmsOutRequest("S2").state);
            // orderSn carries over the ERP sale_order_sn values 1 to 3.
            Assert.Equal(new[] { 1, 2, 3 }, s1.getRequestDetail().Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["orderSn"])).OrderBy(n => n));

            var details = s1.outDetails.ToDictionary(d => d.goodsId);
            Assert.Equal(3, details.Count);
            // G3 is marked state 1 with the short-of-stock text and the operator. G2 needs 3 and
            // has exactly 3, so it stays at state 0.
            Assert.Equal((1, "库存不足", 7), (details["G3"].state, details["G3"].description, details["G3"].operater));
            Assert.Equal(0, details["G2"].state);
            Assert.Equal((6m, 2m, 4m, 1), (details["G1"].count, details["G1"].bulkCount, details["G1"].batch1Count, details["G1"].boxcnt));
            Assert.Equal(13, Convert.ToInt32(Assert.Single(req.getStockLack4Out().Rows.Cast<DataRow>())["skuId"]));
            // An unknown order leaves outDetails null rather than empty.
            Assert.Null(new WmsOutRequest("NOPE").outDetails);

            // stock that comes in puts the request and its short line back
            J15.Stock("L3", "G3", 13, 2);
            // Two of G3 now on L3 are enough: S1 goes back to state 1, and G3's state and
            // description are cleared.
            req.preparePick();
            WmsOutDetail g3 = new WmsOutRequest("S1").outDetails.Single(d => d.goodsId == "G3");
            Assert.Equal((1, 0, ""), (new WmsOutRequest("S1").state, g3.state, g3.description));
            Assert.Empty(req.getStockLack4Out().Rows);

            // a second sync finds nothing new
            erp.prepareSaleInTmpData();
            Assert.Equal(0, req.syncOutRequest());
            Assert.Equal(0, req.autoApproveOutRequest(enumOutStockRequestStatus.cReserved));
        }
    }

    /// <summary>J15: the requests of a pick group summed per goods and started as one pick order, written back to ERP.</summary>
    public class J15PickGroupTests : IClassFixture<Database>
    {
        [Fact]
        public void A_pick_group_is_summed_per_goods_and_started_as_one_pick_order_written_back_to_erp()
        {
            var sowing = enumOutStockRequestStatus.cSowing;
            J15.Request("P1", "C1", sowing, "2030-01-02", ("G1", 11, 5), ("G2", 12, 1));
            J15.Request("P2", "C2", sowing, "2030-01-02", ("G1", 11, 3));
            J15.Request("P3", "C3", sowing, "2030-01-03", ("G1", 11, 9));
            foreach (var no in new[] { "P1", "P2", "P3" }) J15.Sale(no, "C");

            var req = new WmsOutRequest();
            // The sum covers only the due date 2030-01-02, so P3 is left out. G1 sums P1 and P2:
            // count 5 + 3 = 8, bulkCount 1 + 1 = 2 and 2 customers. G2 adds a second row.
            DataTable sum = req.getSeedsSumDetail(3, 8, "2030-01-02", sowing, enumOutStockDetailStatus.cSowing);
            Assert.Equal(2, sum.Rows.Count);
            DataRow g1 = J15.Row(sum, "goodsId", "G1");
            Assert.Equal((8m, 2m, 2), (Convert.ToDecimal(g1["count"]), Convert.ToDecimal(g1["bulkCount"]), Convert.ToInt32(g1["custcount"])));
            DataSet page = req.getSeedsSumDetail(" and goodsId = 'G1'", 1, 10);
            Assert.Equal((2, 2), (page.Tables[0].Rows.Count, Convert.ToInt32(page.Tables[1].Rows[0][0])));
            // All three details of sku 11 are found: those of P1, P2 and P3.
            Assert.Equal(3, req.getSeedsDetail(11).Rows.Count);
            Assert.Equal("P1", Assert.Single(req.getSeedsDetailByGoods("G2").Rows.Cast<DataRow>())["orderNo"]);

            // a request of the group not yet on the wall stays out of the pick order
            J15.Request("P4", "C4", enumOutStockRequestStatus.cStockingOut, "2030-01-02", ("G1", 11, 2));
            J15.Sale("P4", "C");
            // The expected count, written 2 + 2, matches the two requests started (P1 and P2) and
            // the two summed goods (G1 and G2). P4 is in the group with the same date but is
            // cStockingOut, so it is not taken.
            Assert.Equal(2 + 2, req.groupPickStart(3, 8, "2030-01-02", "PK1", 9));
            DataTable picks = new WmsOutPickDetail().Query().Tables[0];
            // The G1 pick detail holds the summed 8, the pick order number and the operator 9
            // passed last.
            Assert.Equal((8m, "PK1", 9), (Convert.ToDecimal(J15.Row(picks, "goodsId", "G1")["count"]), J15.Row(picks, "goodsId", "G1")["pickOrderNo"], Convert.ToInt32(J15.Row(picks, "goodsId", "G1")["operater"])));
            DataTable started = req.getRequestByPickOrder("PK1");
            Assert.Equal(new[] { "P1", "P2" }, started.Rows.Cast<DataRow>().Select(r => r["orderNo"].ToString()).OrderBy(s => s));
            Assert.All(started.Rows.Cast<DataRow>(), r => Assert.Equal((int)OutOrderState.OP_PICK_PROC, Convert.ToInt32(r["state"])));
            // P3 keeps cSowing because of its other due date. P4 keeps its state and an empty
            // pickOrderNo.
            Assert.Equal(sowing, (enumOutStockRequestStatus)new WmsOutRequest("P3").state);
            Assert.Equal((enumOutStockRequestStatus.cStockingOut, ""), ((enumOutStockRequestStatus)new WmsOutRequest("P4").state, new WmsOutRequest("P4").pickOrderNo));

            // the ERP sales of the pick order's requests get its number and state
            Assert.Equal(2, new Erp_sale().updatePickStatus("PK1", enumOutStockRequestStatus.拣货完成));
            Assert.Equal(0, new Erp_sale().updatePickStatus("PK9", enumOutStockRequestStatus.拣货完成));
            var p1 = new Erp_sale("P1");
            Assert.Equal(("PK1", 3), (p1.pickOrder, p1.wms_state));
            Assert.Equal("", new Erp_sale("P3").pickOrder);
            var byPick = new Erp_sale();
            byPick.getByPickOrder("PK1");
            // Both sales carry PK1, so either one may be the one loaded.
            Assert.Contains(byPick.sale_order, new[] { "P1", "P2" });
        }
    }

    /// <summary>J15: pick states written to requests and details, moving only what is in the old state.</summary>
    public class J15PickStateTests : IClassFixture<Database>
    {
        [Fact]
        public void Pick_states_move_only_the_requests_in_the_old_state()
        {
            var ready = enumOutStockRequestStatus.cStockingOut;
            var sowing = enumOutStockRequestStatus.cSowing;
            // T1 and T2 differ only in their due date. T3 belongs to another customer, and T4 is
            // in the old state cReserved.
            J15.Request("T1", "C1", ready, "2000-01-01", ("G1", 11, 2));
            J15.Request("T2", "C1", ready, "2099-01-01", ("G1", 11, 2));
            J15.Request("T3", "C2", ready, "2000-01-01", ("G2", 12, 2));
            J15.Request("T4", "C1", enumOutStockRequestStatus.cReserved, "2000-01-01", ("G1", 11, 2));
            var req = new WmsOutRequest { operater = 4 };
            Func<string, WmsOutRequest> load = no => new WmsOutRequest(no);

            // Only C1's requests in the old state move. T1 and T2 both get PA, state 2 and
            // operator 4, so the due date plays no part here. T3 (customer C2) and T4 (state 0)
            // stay as they were.
            req.updatePickState("C1", "nC1", "aC1", "PA", sowing, ready);
            Assert.Equal(("PA", 2, 4), (load("T1").pickOrderNo, load("T2").state, load("T2").operater));
            Assert.Equal((1, 0), (load("T3").state, load("T4").state));
            // This overload moves by pick order. PA's two requests go from sowing back to ready.
            req.updatePickState("PA", ready, sowing);
            Assert.Equal((1, 1), (load("T1").state, load("T2").state));

            req.insertTmp("T3");
            // T1's detail keeps state 2 while T3's becomes 0, so the detail update reaches only
            // the requests put in the temp table. It runs before deleteTmp empties that table.
            req.updateTmpPickState("PB", sowing, ready);
            new WmsOutDetail { operater = 4 }.updatePickState((enumOutStockDetailStatus)0);
            req.deleteTmp("");
            Assert.Equal(("PB", 2, 0), (load("T3").pickOrderNo, load("T3").state, load("T3").outDetails.Single().state));
            Assert.Equal((1, 2), (load("T1").state, load("T1").outDetails.Single().state));
            DataRow t3 = Assert.Single(req.getRequests((enumOutOrderType)0, sowing).Tables[0].Rows.Cast<DataRow>());
            Assert.Equal(("T3", "C2"), (t3["orderNo"], t3["customerId"]));

            // T2 is also ready but is due in 2099, so only T1 is listed. T3 is sowing and T4 is
            // reserved.
            Assert.Equal(new[] { "T1" }, req.QueryByStateForPick(ready).Tables[0].Rows.Cast<DataRow>().Select(r => r["orderNo"]));
            Assert.Single(req.getRequest4pick(1, ready).Rows);
            // A shortage of 1.5 on sku 11 sets T1's detail to state 1, with the amount added to
            // the description.
            Assert.Equal(1, req.updateDetailStockShortage("T1", 11, 1.5m));
            WmsOutDetail lack = load("T1").outDetails.Single();
            Assert.Equal((1, "库存不足，缺货 1.5"), (lack.state, lack.description));

            Assert.Equal("T4", Assert.Single(req.getNewRequests().Tables[0].Rows.Cast<DataRow>())["orderNo"]);
            // T4 is the only request still at state 0. Deleting it also removes its details.
            req.deleteBadData();
            Assert.Empty(req.getNewRequests().Tables[0].Rows);
            Assert.DoesNotContain(new WmsOutDetail().Query().Tables[0].Rows.Cast<DataRow>(), r => r["orderNo"].ToString() == "T4");
        }
    }

    /// <summary>J15: ERP sales not yet synced, lines without a sku, and synced details per customer and per order.</summary>
    public class J15NewOrderTests : IClassFixture<Database>
    {
        [Fact]
        public void Erp_orders_not_yet_synced_are_listed_and_synced_details_grouped_per_customer()
        {
            // K1's G2 line has skuId 0, which makes it the one line listed by
            // getAvErpDetailNoSkuId after staging.
            J15.Sale("K1", "C2", ("G1", 11, 2), ("G2", 0, 1));
            J15.Sale("K2", "C1", ("G1", 11, 4));
            var req = new WmsOutRequest();
            Assert.Equal(new[] { "K2", "K1" }, req.getNewOrders().Rows.Cast<DataRow>().Select(r => r["orderNo"].ToString()));

            req.prepareSaleInTmpData();
            DataRow noSku = Assert.Single(req.getAvErpDetailNoSkuId().Rows.Cast<DataRow>());
            Assert.Equal(("K1", "G2"), (noSku["orderNo"], noSku["goodsId"]));
            req.syncOutRequest();
            // Once synced, the sales no longer count as new orders.
            Assert.Empty(req.getNewOrders().Rows);
            Assert.Equal(new[] { "sales C1", "sales C2" }, req.getSalesMen().Rows.Cast<DataRow>().Select(r => r["salesperson"].ToString()).OrderBy(s => s));

            // J15.Row needs a single C1 row; it holds C1's one line of 4.
            DataTable byCust = req.getNewRequestPickDetails().Tables[0];
            Assert.Equal(3, byCust.Rows.Count);
            Assert.Equal(4m, Convert.ToDecimal(J15.Row(byCust, "customerId", "C1")["count"]));
            // Both K1 details carry K1's customer, C2.
            DataTable k1 = new WmsOutRequest("K1").getOutDetailForPick();
            Assert.Equal(2, k1.Rows.Count);
            Assert.All(k1.Rows.Cast<DataRow>(), r => Assert.Equal("C2", r["customerId"]));
            Assert.Empty(req.getErroredPickDetails().Tables[0].Rows);
        }
    }

    /// <summary>J15: the shortage lists, by sku first, then by batch, then by goods; the stock count of a detail.</summary>
    public class J15OverStockTests : IClassFixture<Database>
    {
        [Fact]
        public void Over_stock_falls_back_from_sku_to_batch_to_goods()
        {
            J15.Stock("L5", "G5", 51, 5);
            var req = new WmsOutRequest();
            // With no out details there is nothing to report.
            Assert.Empty(req.getOverStock().Rows);

            new WmsOutRequest { orderNo = "R1" }.Add();
            new WmsOutDetail { orderNo = "R1", goodsId = "G5", skuId = 51, batch = "B2", count = 3 }.Add();
            // B2 needs 3 and has no stock, so a batch row with lackCount 3 appears, even though
            // sku 51 holds 5 in B1. getStockLack4Out does not list this detail.
            DataRow batch = Assert.Single(req.getOverStock().Rows.Cast<DataRow>());
            Assert.Equal(("B2", 3m), (batch["batch"], Convert.ToDecimal(batch["lackCount"])));
            Assert.Empty(req.getStockLack4Out().Rows);

            new WmsOutDetail { orderNo = "R1", goodsId = "G5", skuId = 51, batch = "B1", count = 4 }.Add();
            // Adding 4 from B1 makes sku 51 need 7 against 5 in stock. The sku row with lackCount
            // 2 is then the only row, and the batch row is gone.
            DataRow sku = Assert.Single(req.getOverStock().Rows.Cast<DataRow>());
            Assert.Equal((51, 2m), (Convert.ToInt32(sku["skuId"]), Convert.ToDecimal(sku["lackCount"])));

            // The default volume (None, -1) counts all 5. Volume 1 finds nothing, because L5 has
            // volType 0. Batch B2 has no stock.
            Assert.Equal(5m, new WmsOutDetail { goodsId = "G5", batch = "B1" }.getGoodsStockCnt());
            Assert.Equal(0m, new WmsOutDetail { goodsId = "G5", batch = "B1" }.getGoodsStockCnt((enumWhLocVol)1));
            Assert.Equal(0m, new WmsOutDetail { goodsId = "G5", batch = "B2" }.getGoodsStockCnt());
        }
    }

    /// <summary>J15: kanban figures, out logs by order and by pick order, stock lacks, ERP sale updates.</summary>
    public class J15ReportTests : IClassFixture<Database>
    {
        [Fact]
        public void Kanban_logs_and_stock_lacks_are_read_back()
        {
            J15.Sale("K1", "C1", ("G1", 11, 2), ("G2", 12, 1));
            J15.Sale("K2", "C2", ("G1", 11, 4));
            var erp = new Erp_sale("K1");
            // K1 has two lines, and the expected count is written as 2 + 1. The ERP sale's
            // wms_state becomes 2, the cSowing value.
            Assert.Equal(2 + 1, erp.updateWhType("K1", 2, enumOutStockRequestStatus.cSowing));
            Assert.Equal(2, Convert.ToInt32(Assert.Single(erp.QueryByName("K1").Tables[0].Rows.Cast<DataRow>())["wms_state"]));
            erp.updateCreatetime();
            Assert.True(DateTime.Parse(new Erp_sale("K1").createtime) < DateTime.Now.AddHours(-23));
            new WmsOutPickRequest { state = 1 }.Add();
            new WmsOutPickRequest { state = 1 }.Add();
            new WmsOutPickDetail { state = 0, count = 3 }.Add();

            // Tables[0] gives 2, the number of pick requests at state 1. Tables[1] shows K2 at
            // state 0 and K1 at 2. Tables[2] matches K2's single line of 4, and Tables[3] the one
            // pick detail of 3.
            DataSet k = erp.getKanBanOrdersByState();
            Assert.Equal(2, Convert.ToInt32(Assert.Single(k.Tables[0].Rows.Cast<DataRow>())["orderCount"]));
            Assert.Equal(new[] { "0:1", "2:1" }, k.Tables[1].Rows.Cast<DataRow>().Select(r => r["state"] + ":" + r["orderCount"]).OrderBy(x => x));
            Assert.Equal(4m, Convert.ToDecimal(Assert.Single(k.Tables[2].Rows.Cast<DataRow>())["count"]));
            Assert.Equal(3m, Convert.ToDecimal(Assert.Single(k.Tables[3].Rows.Cast<DataRow>())["count"]));

            new WmsOutLog { orderNo = "K1", pickOrderNo = "PK", orderState = 1 }.Add();
            new WmsOutLog { orderNo = "K1", orderState = 2 }.Add();
            new WmsOutLog { pickOrderNo = "PK", pickState = 2 }.Add();
            var log = new WmsOutLog();
            // The pair of K1 and PK gives two rows. With an empty order number, PK gives a single
            // row, the one with pickState 2.
            Assert.Equal(2, log.getOrderLogs("K1", "PK").Rows.Count);
            Assert.Equal(2, Convert.ToInt32(Assert.Single(log.getOrderLogs("", "PK").Rows.Cast<DataRow>())["pickState"]));

            new WmsStockLack { orderNo = "K1", pickOrderNo = "PK", goodsId = "G1", skuId = 11, lackCount = 2 }.Add();
            new WmsStockLack { orderNo = "K1", pickOrderNo = "PK", goodsId = "G1", skuId = 12, lackCount = 1 }.Add();
            var lack = new WmsStockLack();
            // The skuId picks between the two lack rows of K1 and G1: sku 12 gives 1 and sku 11
            // gives 2.
            lack.getBySaleOrder("K1", "G1", 12);
            Assert.Equal(1m, lack.lackCount);
            lack.getByPickOrder("PK", "G1", 11);
            Assert.Equal(2m, lack.lackCount);
            var anySku = new WmsStockLack();
            // With sku 0 a row is still loaded. Both lack rows belong to K1, so orderNo is K1
            // either way.
            anySku.getByPickOrder("PK", "G1", 0);
            Assert.Equal("K1", anySku.orderNo);
        }
    }
}
