/*
 * Runs the transport models against the Seed fixture, which one test class shares across all its
 * tests. Seed inserts customers, a line holding two of them, three pick requests with their orders
 * and detail lines, locations, staging stock, two transport requests and two vehicles. The tests
 * read that data and, in places, change it: they assign a vehicle, clear P3's staged stock and
 * reorder the line. Rows are compared through helpers borrowed from J23FlowTests, so column lists
 * are checked in query order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Xunit;
using ZalviRo.Data.DataAccess;
using ZalviRo.Utils;
using ZalviRo.wms.Data.Model;

namespace ZalviRo.Wms.Data.Tests
{
    /// <summary>J22: transport requests and their details, vehicles, lines, staging stock.</summary>
    public class J22TransportTests : IClassFixture<J22TransportTests.Seed>
    {
        /// <summary>Line 7 serves C1 and C2; C3 is on no line. Pick orders P1 (C1) and P2 (C2) go on
        /// transport T001, P3 (C3) is on none; T002 has no staged goods. L1/L2/L3 and L5 belong to line 7.</summary>
        public class Seed : Database
        {
            public Seed()
            {
                // Each customer gets both a Customer and an Erp_customer row with the same ID. C1
                // and C2 share a leading name part that C3 lacks, and the name searches later
                // depend on it.
                foreach (var (id, name) in new[] { ("C1", "客户甲"), ("C2", "客户乙"), ("C3", "商店丙") })
                {
                    new Customer { customerId = id }.Add();
                    new Erp_customer { custId = id, custName = name }.Add();
                }
                new TmsLineDetail { lineId = 7, custId = "C1", lineOrder = 1 }.Add();
                new TmsLineDetail { lineId = 7, custId = "C2", lineOrder = 2 }.Add();
                foreach (var (no, cust, box) in new[] { ("P1", "C1", 2), ("P2", "C2", 3), ("P3", "C3", 4) })
                {
                    // Box counts 2, 3 and 4 add up to 9 over all requests and to 5 over P1 and P2
                    // on the line, and the volumes add up to 3 × 1.5 = 4.5. customerName is the
                    // customer ID with a suffix, which the handheld detail list shows.
                    new WmsOutPickRequest { pickOrderNo = no, customerId = cust, customerName = cust + "名", boxCnt = box, bulkBox = 1, bulkBag = 1, volume = 1.5m, weight = 10m }.Add();
                    // Each order number is S plus the pick number, which the report query reads
                    // back.
                    new WmsOutRequest { orderNo = "S" + no, pickOrderNo = no, customerId = cust }.Add();
                }
                new WmsOutPickDetail { pickOrderNo = "P1", goodsId = "G1", count = 5 }.Add();
                new WmsOutPickDetail { pickOrderNo = "P1", goodsId = "G2", count = 3 }.Add();
                // L4 is on no line. L1 and L2 have volume types 4 and 5, the bulk places, while
                // L3, L4 and L5 are type 6.
                foreach (var (loc, line, vol) in new[] { ("L1", 7, 4), ("L2", 7, 5), ("L3", 7, 6), ("L4", 0, 6), ("L5", 7, 6) })
                    new Wmslocation { locationId = loc, transLine = line, volType = vol }.Add();
                // P1 is staged on L1, P2 on L2 and L5, and P3 on L1 and L2.
                new TmsStock { locationId = "L1", pickOrderNo = "P1", count = 2 }.Add();
                new TmsStock { locationId = "L2", pickOrderNo = "P2", count = 1 }.Add();
                new TmsStock { locationId = "L5", pickOrderNo = "P2", count = 1 }.Add();
                new TmsStock { locationId = "L1", pickOrderNo = "P3", count = 1 }.Add();
                new TmsStock { locationId = "L2", pickOrderNo = "P3", count = 1 }.Add();
                new TmsTranRequest { transNo = "T001", lineId = 7, contact = "王" }.Add();
                new TmsTranRequest { transNo = "T002", lineId = 7 }.Add();
                new TmsTranRequestDetail { transNo = "T001", pickOrderNo = "P1" }.Add();
                new TmsTranRequestDetail { transNo = "T001", pickOrderNo = "P2" }.Add();
                // Only the first vehicle has air conditioning.
                new TmsViechle { viechleId = "沪A001", airCondition = 1 }.Add();
                new TmsViechle { viechleId = "沪B002" }.Add();
            }
        }

        static DataRow One(DataTable t) => J23FlowTests.One(t);
        static string[] Col(DataTable t, string c) => J23FlowTests.Col(t, c);

        [Fact]
        public void Transport_request_with_several_details_is_loaded_onto_a_vehicle()
        {
            // The vehicle is written on the request and the request on the vehicle, with
            // transState 1; each side is updated on its own.
            var req = new TmsTranRequest("T001");
            req.viechleNo = "沪A001";
            req.Update();
            var car = new TmsViechle("沪A001");
            car.transOrder = "T001";
            car.transState = 1;
            car.Update();

            Assert.Equal("沪A001", new TmsTranRequest("T001").viechleNo);
            Assert.Equal(new[] { "P1", "P2" }, Col(req.getTranRequestDetail("T001"), "pickOrderNo"));
            Assert.Equal(new[] { "P1", "P2" }, Col(new TmsTranRequestDetail().QueryByName("T001").Tables[0], "pickOrderNo"));
            // Customer names come from the pick requests. Detail status 0 counts both of T001's
            // lines and status 1 counts none.
            Assert.Equal(new[] { "C1名", "C2名" }, Col(req.getTransRequestsDetail4Wince("T001", 0), "客户"));
            Assert.Equal(2, req.getTransRequestsDetailCount("T001", 0));
            Assert.Equal(0, req.getTransRequestsDetailCount("T001", (enumTranDetailStatus)1));
            // Both seeded requests have this status, T001 first, and T001's row shows the
            // air-conditioned vehicle just assigned.
            DataTable heads = req.getTransRequestsByStatus4Wince(enumTranStatus.新建);
            Assert.Equal(new[] { "T001", "T002" }, Col(heads, "运单"));
            Assert.Equal("1", heads.Select("运单 = 'T001'")[0]["温控"].ToString());
            Assert.Equal(2, req.getTransRequests(enumTranStatus.新建).Rows.Count);
            // One row per staging stock row of T001's picks: P1 once (L1) and P2 twice (L2, L5).
            // That matches P2's count of 2.
            Assert.Equal(new[] { "P1", "P2", "P2" }, Col(req.getTransRequestsBulks4Wince("T001"), "分拣单"));
            Assert.Equal(2, req.getPickRequestBulksCount("P2"));

            // With state 1 only the loaded vehicle comes back; with no state given, both do.
            DataTable loaded = car.queryByStatus(0, (enumViechleTransStatus)1);
            Assert.Equal("T001", One(loaded)["transOrder"].ToString());
            Assert.Equal(2, car.queryByStatus(0).Rows.Count);
            Assert.Equal(new[] { "沪A001" }, Col(car.Query(" and transState = 1").Tables[0], "viechleId"));
            Assert.Equal(2, Convert.ToInt32(req.Query(" and lineId = 7").Tables[1].Rows[0][0]));

            // an unknown transport number loads nothing
            Assert.Equal(0, new TmsTranRequest("T999").ID);
            Assert.Equal(0, req.getPickRequestBulksCount("P9"));
        }

        [Fact]
        public void Handheld_list_of_requests_with_staged_goods_leaves_out_those_without()
        {
            DataTable t = new TmsTranRequest().getTransRequestsWithBulks4Wince();
            Assert.Equal("T001", One(t)["运单"].ToString());
        }

        [Fact]
        public void Pick_requests_are_paged_with_lines_and_sums_then_read_for_the_report()
        {
            var req = new TmsTranRequest();
            // Page 1 of size 10 returns rows, a count table and a sum table: 3 requests, 2 + 3 + 4
            // = 9 boxes and 4.5 volume.
            DataSet all = req.queryPickRequests("", 1, 10);
            Assert.Equal(new[] { "P1", "P2", "P3" }, Col(all.Tables[0], "pickOrderNo"));
            Assert.Equal(3, Convert.ToInt32(all.Tables[1].Rows[0][0]));
            Assert.Equal(9, Convert.ToInt32(all.Tables[2].Rows[0]["boxCnt"]));
            Assert.Equal(4.5m, Convert.ToDecimal(all.Tables[2].Rows[0]["sumVol"]));

            // The line condition keeps P1 and P2 only: 2 + 3 = 5 boxes.
            DataSet line = req.queryPickRequests("LINEID = 7", 1, 10);
            Assert.Equal(new[] { "P1", "P2" }, Col(line.Tables[0], "pickOrderNo"));
            Assert.Equal(5, Convert.ToInt32(line.Tables[2].Rows[0]["boxCnt"]));

            // a deleted request (DR = 0) is neither counted nor summed
            int gone = new WmsOutPickRequest { pickOrderNo = "P0", boxCnt = 5 }.Add();
            // The dr flag is set directly on the table, so that a row exists but is marked
            // deleted.
            using (var conn = new SqlConnection(Connection.wmsConString()))
            {
                conn.Open();
                var drop = new SqlCommand("UPDATE t_wmsOutPickRequest SET dr = 0 WHERE ID = @id", conn);
                drop.Parameters.AddWithValue("@id", gone);
                drop.ExecuteNonQuery();
            }
            // The totals stay at 3 and 9. The row is then removed so it does not touch the other
            // tests' counts.
            all = req.queryPickRequests("", 1, 10);
            Assert.Equal((3, 9), (Convert.ToInt32(all.Tables[1].Rows[0][0]), Convert.ToInt32(all.Tables[2].Rows[0]["boxCnt"])));
            new WmsOutPickRequest(gone).Delete();

            // the same object runs the report query after the paging one
            Assert.Equal("SP1", One(req.queryPickRequests4Report("P1"))["orderNo"].ToString());

            // The first table holds P1's pick lines and the second its staged stock, one row on
            // L1.
            DataSet detail = req.getPickRequestDetail("P1");
            Assert.Equal(new[] { "G1", "G2" }, Col(detail.Tables[0], "goodsId"));
            Assert.Equal("L1", One(detail.Tables[1])["locationId"].ToString());
        }

        [Fact]
        public void Staging_stock_finds_free_and_line_locations_and_is_cleared()
        {
            var stock = new TmsStock();
            // L5 holds stock, L1/L2 are of other volume types: L4 (no line) and L3 (line 7) remain
            var free = stock.getFreeLocation(7, (enumWhLocVol)6, enumWhType.NORMAL, 3);
            Assert.Equal(new[] { "L4", "L3" }, free.Select(l => l.locationId).ToArray());
            Assert.Equal("L4", Assert.Single(stock.getFreeLocation(0, (enumWhLocVol)6, enumWhType.NORMAL, 3)).locationId);

            Assert.Contains(stock.getTranLocation("C1"), new[] { "L3", "L5" });
            Assert.Equal("L4", stock.getTranLocation("C3"));   // no line: a location of no line

            // bulks are the staged goods on locations of volume type 4 or 5
            Assert.Equal("L2", One(stock.getTmsStockBulkDetail("P2"))["locationId"].ToString());
            // Both of P3's staged rows sit on bulk places. deleteRec removes them and returns 2,
            // after which P3's bulk count is 0.
            Assert.Equal(2, stock.getTmsStockBulkDetail("P3").Rows.Count);
            Assert.Equal(2, stock.deleteRec("P3"));
            Assert.Equal(0, new TmsTranRequest().getPickRequestBulksCount("P3"));
        }

        [Fact]
        public void Lines_list_their_customers_in_order_and_offer_the_others()
        {
            var line = new TmsLineDetail();
            // The line's customers come back in lineOrder.
            Assert.Equal(new[] { "C1", "C2" }, line.queryByLineID(7).Rows.Cast<DataRow>().Select(r => r["custId"].ToString()));
            // The name search matches the part shared by C1 and C2.
            Assert.Equal(2, line.getLinesByCust("客户").Rows.Count);
            Assert.Equal(7, line.getLineDetailByCustId("C2").lineId);
            // A customer on no line yields a detail with lineId 0.
            Assert.Equal(0, line.getLineDetailByCustId("C3").lineId);

            DataSet free = line.getAvailableCustomers(7, "", 1, 10);
            Assert.Equal("C3", One(free.Tables[0])["custId"].ToString());
            Assert.Empty(line.getAvailableCustomers(7, "客户", 1, 10).Tables[0].Rows);

            // C1 moves from first to last: orders 1..1 shift by 5
            Assert.Equal(1, line.updateCustOrders(7, 1, 1, 5));
            // C1's order becomes 1 + 5 = 6, which puts it after C2 at 2.
            Assert.Equal(new[] { "C2", "C1" }, line.queryByLineID(7).Rows.Cast<DataRow>().Select(r => r["custId"].ToString()));
            Assert.Equal(2, line.getLineDetailCount(7));
        }
    }
}
