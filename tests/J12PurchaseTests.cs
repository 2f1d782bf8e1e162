/*
 * Runs the ERP purchase-receiving models against a database that the Database fixture builds. The
 * fixture is built once per test class, so both tests here share it. Each test uses its own
 * vendors and order numbers, which keeps the vendor- and order-filtered queries of one test apart
 * from the other's rows. The Purchases helpers seed a vendor, an order with numbered lines and
 * pre-arrival rows. Each test then moves an order through pre-arrival posting, receipt, validation
 * and put-away, and checks the rows each call writes or returns.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using ZalviRo.Utils;
using ZalviRo.wms.Data.Model;

namespace ZalviRo.Wms.Data.Tests
{
    /// <summary>Purchase orders as the ERP side stores them: a vendor, an order and its lines.</summary>
    static class Purchases
    {
        /// <summary>
        /// businessCode holds a pinyin code that the tests search by prefix ("hx" finds "hxyy").
        /// businessName is id + " Pharma", the name QueryByName looks up.
        /// </summary>
        public static void Vendor(string id, string pinyin) =>
            new Erp_bussinessDoc { businessId = id, businessCode = pinyin, businessName = id + " Pharma", contact = "Li", phone = "0571" }.Add();

        // an order of vendor with one line per goods (batch B-<goods>, count 10, 20, 30...); returns the line IDs
        public static int[] Order(string orderNo, string vendor, bool canInstore = true, params string[] goods)
        {
            // wms_state 10 on the header is the state the second test passes to
            // getRequestByVenderPinyin to find these orders. A filter on 20 finds none of them.
            new Erp_purch { pur_order = orderNo, vender = vendor, venderName = vendor + " Pharma", order_typeName = "purchase",
                wms_state = 10, canValid = true, canInstore = canInstore, entid = "OWN1" }.Add();
            // The Select index gives each line a 1-based sn and a rising count: goods G1, G2, G3
            // become sn 1, 2, 3 with counts 10, 20 and 30. ToArray runs every Add at once, because
            // Select is lazy. Without it, the inserts would repeat each time the result was
            // enumerated. The returned IDs are in goods order, so lines[0] is G1.
            return goods.Select((g, i) => new Erp_purch_d { pur_order = orderNo, pur_order_sn = i + 1, goods_id = g, batch = "B-" + g,
                count = 10 * (i + 1), storeType = 1, productDate = "2025-01-01", validDate = "2027-01-01" }.Add()).ToArray();
        }

        // one pre-arrival row (no pre-arrival number yet) per line
        public static void Arrive(string orderNo, int[] lines, decimal count) =>
            Array.ForEach(lines, id => new Erp_purch_receive_pre { pur_order = orderNo, purch_d_id = id, arriveCount = count }.Add());

        /// <summary>
        /// The IDs are sorted so that tests compare sets of IDs whatever row order a query returns.
        /// Convert.ToInt32 accepts whichever numeric type the column comes back as.
        /// </summary>
        public static int[] Ids(DataTable t, string column = "ID") =>
            t.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[column])).OrderBy(i => i).ToArray();
    }

    /// <summary>J12: ERP purchase receiving, from the order to pre-arrival, receipt, validation and put-away counts.</summary>
    public class J12PurchaseTests : IClassFixture<Database>
    {
        [Fact]
        public void Purchase_order_is_pre_arrived_shipped_received_validated_and_shelved()
        {
            Purchases.Vendor("V01", "hxyy");
            int[] lines = Purchases.Order("PO1", "V01", true, "G1", "G2", "G3");
            new GoodsBarCode { goodsId = "G1", barcode = "6901" }.Add();
            // The order is loaded back by number, and the vendor is found by its name, V01 Pharma.
            var purch = new Erp_purch("PO1");
            Assert.Equal("V01", purch.vender);
            Assert.Equal("V01", new Erp_bussinessDoc().QueryByName("V01 Pharma").Tables[0].Rows.Cast<DataRow>().Single()["businessId"]);
            Assert.Equal(3, purch.queryPurchDetail("PO1").Rows.Count);

            // pre-arrival of two lines, posted under one pre-arrival number and shipment
            Purchases.Arrive("PO1", lines.Take(2).ToArray(), 8);
            // Pre-arrival rows exist now for lines[0] and lines[1] with arriveCount 8. After that,
            // queryPurchDetail lists only lines[2], the one line without such a row.
            // getReceivePreSumByVender gives one row per arrived line.
            var pre = new Erp_purch_receive_pre();
            pre.getNewDetailByOrderDetailId(lines[0]);
            Assert.Equal(8m, pre.arriveCount);
            Assert.Equal(2, purch.getReceivePreSumByVender("V01").Rows.Count);
            Assert.Equal(new[] { lines[2] }, Purchases.Ids(purch.queryPurchDetail("PO1")));
            int shipId = new Erp_purch_ship { shipOrder = "S1", driverName = "Wang" }.Add();
            // The first post numbers every unposted row of V01 as PRE1 and ties it to the
            // shipment. The second post finds nothing left to number and returns false.
            Assert.True(pre.postPreIn("V01", "PRE1", shipId));
            Assert.False(pre.postPreIn("V01", "PRE2", shipId));
            Assert.Equal(shipId, new Erp_purch_receive_pre("PRE1", lines[1]).shipId);
            Assert.Equal("S1", new Erp_purch_ship().queryByPurOrder("PO1").Rows[0]["shipOrder"]);
            Assert.Equal(lines.Take(2), Purchases.Ids(pre.getPreInDetailWindows("PRE1")));
            Assert.Equal(2, pre.getPreInDetailWince("PRE1").Rows.Count);
            Assert.Equal(2, pre.getDetailByOrder("PRE1").Rows.Count);
            // The second argument picks the order kind: 0 here finds PRE1, while the second test
            // passes 1 for its order of type 1. Tables[0] holds pre-arrival headers and Tables[1]
            // their lines.
            DataSet vendors = pre.getPreInVendDetailsWindows("hx", 0);
            Assert.Equal("PRE1", vendors.Tables[0].Rows[0]["preInOrderNo"]);
            Assert.Equal(2, vendors.Tables[1].Rows.Count);

            // receipt: counts add up per line; an unknown pre-arrival number changes nothing
            Assert.Equal(1, pre.receive("PRE1", lines[0], 5, 7));
            Assert.Equal(1, pre.receive("PRE1", lines[0], 3, 7));
            Assert.Equal(0, pre.receive("PRE9", lines[0], 3, 7));
            Assert.Equal(8m, new Erp_purch_receive_pre("PRE1", lines[0]).receiveCount);
            Assert.Equal("G1", pre.getReceiveDetailByBarcode("PRE1", "6901").Rows[0]["goods_id"]);
            // Only lines[0] has a receipt, so there is a single row, and its newCount4Valid is the
            // 8 received and not yet validated.
            DataTable sums = purch.getReceivePreSumByVenderNotValided("V01");
            Assert.Equal(8m, Convert.ToDecimal(sums.Rows.Cast<DataRow>().Single()["newCount4Valid"]));
            // Both lines of PRE1 are listed, including lines[1], which has nothing received.
            Assert.Equal(2, purch.getReceivePreSumByPreNo("PRE1").Rows.Count);
            new Erp_purch_receive_log { preInOrder = "PRE1", pur_order = "PO1", purch_d_id = lines[0], shipId = shipId, receiveCount = 8 }.Add();
            Assert.Equal("PO1", Assert.Single(new Erp_purch_receive_log().QueryByName("PRE1").Tables[0].Rows.Cast<DataRow>())["pur_order"]);
            var ship = new Erp_purch_ship();
            Assert.Equal("G1", ship.getShipReceiveDetail("S1").Rows[0]["goods_id"]);
            // The same shipment is found both by its shipOrder text and by its numeric id.
            Assert.Single(ship.getShipReceiveDetail(shipId).Rows);
            Assert.Single(ship.getShipDetail("S1").Rows);
            Assert.Equal("PRE1", ship.QueryPages("", 1, 10).Tables[0].Rows[0]["preInOrderNo"]);
            Assert.Single(purch.getReceiveRecs("", 1, 10).Tables[0].Rows);

            // validation of the received line, then order state and put-away count
            int validId = new Erp_receiveValidDetail { receive_order = "PO1", purch_d_id = lines[0], preInOrder = "PRE1", flowNo = "F1",
                goods_id = "G1", batch = "B-G1", valid_count = 8, validResult = 1, wms_state = 1 }.Add();
            Assert.Single(new Erp_receiveValidDetail().getDetailByFlowNo("PRE1", "F1").Rows);
            Assert.Equal("G1", new Erp_receiveValidDetail().getRequestValidInDetail(validId).Rows[0]["goods_id"]);
            Assert.Single(purch.queryValidationLog("", 1, 10).Tables[0].Rows);
            Assert.Single(purch.getValidedInDetail("PO1", 1).Rows);
            // get4ValidDetail lists all three lines of PO1, not only the validated one.
            Assert.Equal(3, purch.get4ValidDetail("PO1").Rows.Count);
            Assert.Single(purch.queryValidation("pur_order = 'PO1'", 1, 10).Tables[0].Rows);
            // 20 and 2 are cast into enums that declare no members. The header state becomes 20,
            // and the line state 2 lets queryPurchDetailByVender("V01", 2) return all three lines.
            Assert.True(purch.updateStockStatus("PO1", (enumInStockOrderStatus)20, (enumReceiveStockDetailStatus)2, 7));
            Assert.Equal(20, new Erp_purch("PO1").wms_state);
            Assert.Equal(3, purch.queryPurchDetailByVender("V01", 2).Rows.Count);
            // Putting away 8 shows up as onShelfCount 8 in the receive history. DataTable.Select
            // picks that row out by ID.
            Assert.Equal(1, pre.upShelfCount("PRE1", lines[0], 8, 7));
            DataTable history = purch.getReceiveHistory("PO1");
            Assert.Equal(8m, Convert.ToDecimal(history.Select("ID = " + lines[0])[0]["onShelfCount"]));
        }

        [Fact]
        public void Orders_and_lines_are_found_by_vendor_pinyin_order_type_and_state()
        {
            Purchases.Vendor("V03", "kdyy");
            Purchases.Vendor("V04", "rmyy");
            int[] lines = Purchases.Order("PO3", "V03", true, "G1", "G2");
            int[] other = Purchases.Order("PO4", "V04", true, "G3");
            // RT1 has orderType 1, and its one line is the only line in this test with wms_state
            // 2.
            new Erp_purch { pur_order = "RT1", vender = "V04", venderName = "V04 Pharma", orderType = 1, wms_state = 10 }.Add();
            int rtLine = new Erp_purch_d { pur_order = "RT1", goods_id = "G3", count = 2, wms_state = 2 }.Add();
            var purch = new Erp_purch();

            // Tables[0] holds the page rows, PO4 before PO3. Tables[1] holds the total of 3, which
            // counts PO3, PO4 and RT1, since RT1 also belongs to V04.
            DataSet page = new Erp_purch().queryReceiveNos("vender in ('V03','V04')", 2, 3);
            Assert.Equal(new[] { "PO4", "PO3" }, page.Tables[0].Rows.Cast<DataRow>().Select(r => r["pur_order"]));
            Assert.Equal(3, Convert.ToInt32(page.Tables[1].Rows[0][0]));
            // Prefix, state and order type must all match. kd with type 0 finds PO3. With state 20
            // it finds nothing, and with type 1 it finds nothing either. rm with type 1 finds RT1
            // of V04.
            Assert.Equal("V03", purch.getRequestByVenderPinyin("kd", (enumInStockOrderStatus)10, 0).Rows.Cast<DataRow>().Single()["vender"]);
            Assert.Empty(purch.getRequestByVenderPinyin("kd", (enumInStockOrderStatus)20, 0).Rows);
            Assert.Empty(purch.getRequestByVenderPinyin("kd", (enumInStockOrderStatus)10, 1).Rows);
            Assert.Equal("V04", purch.getRequestByVenderPinyin("rm", (enumInStockOrderStatus)10, 1).Rows[0]["vender"]);

            // line state filters only when a state above 0 is given
            Assert.Equal(new[] { other[0], rtLine }, Purchases.Ids(purch.queryPurchDetailByVender("V04")));
            // State 2 leaves only rtLine. PO3's lines carry no state 2, so the next query is
            // empty.
            Assert.Equal(new[] { rtLine }, Purchases.Ids(purch.queryPurchDetailByVender("V04", 2)));
            Assert.Empty(purch.queryPurchDetail("PO3", 2).Rows);
            Assert.Equal(lines, Purchases.Ids(purch.getOrderDetail("PO3")));
            Assert.Equal(lines, Purchases.Ids(new Erp_purch_d().queryByNo("PO3").Tables[0]));
            Assert.Equal(lines, Purchases.Ids(new Erp_purch_d().Query(" and pur_order = 'PO3'").Tables[0]));
            // The vendor here is matched by a name prefix, "V04 Ph". PO4 and RT1 both count for
            // V04, which is why the next query returns 2 rows.
            Assert.Equal(new[] { other[0], rtLine }, Purchases.Ids(purch.getRequestDetailByVender("V04 Ph", 0)));
            Assert.Equal(2, new Erp_purch().queryReceivesByVender("vender = 'V04'", 1, 10).Tables[0].Rows.Count);

            // posting a pre-arrival takes only the given vendor's unposted rows; return lines are found through their order
            Purchases.Arrive("PO3", lines, 1);
            Purchases.Arrive("RT1", new[] { rtLine }, 2);
            var pre = new Erp_purch_receive_pre();
            // Posting for V04 with ship 0 numbers only RT1's row. V03's two unposted rows are
            // still listed afterwards.
            Assert.True(pre.postPreIn("V04", "PRE4", 0));
            Assert.Equal(2, purch.getReceivePreSumByVender("V03").Rows.Count);
            DataSet returns = pre.getPreInVendDetailsWindows("rm", 1);
            Assert.Equal("PRE4", returns.Tables[0].Rows.Cast<DataRow>().Single()["preInOrderNo"]);
            Assert.Equal(new[] { rtLine }, Purchases.Ids(returns.Tables[1]));

            // an approved order is dated a day back, with its lines
            new Erp_purch("PO3").updateCreatetime();
            // The check uses 23 hours rather than 24, leaving a margin for the time that passes
            // between the update and the check.
            Assert.True(DateTime.Parse(new Erp_purch("PO3").createtime) < DateTime.Now.AddHours(-23));
            Assert.True(DateTime.Parse(new Erp_purch_d(lines[1]).createtime) < DateTime.Now.AddHours(-23));
        }
    }
}
