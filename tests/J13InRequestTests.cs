/*
 * Tests the inbound flow. Purchase orders written by the Purchases helper are imported by
 * syncInRequest as a WmsInRequest with its lines, and a WmsInUpPort put-away task is added per
 * line. Each task is then marked done, and finishUpShelf closes the request once its last line is
 * on the shelf. The second test checks which orders are imported, how an order that repeats goods
 * and batch is held back as invalid, and how deleting a request removes its lines and tasks so a
 * later sync imports it again.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using ZalviRo.wms.Data.Model;

namespace ZalviRo.Wms.Data.Tests
{
    /// <summary>J13: purchase lines imported into inbound requests, put away through tasks (ports), closed.</summary>
    public class J13InRequestTests : IClassFixture<Database>
    {
        [Fact]
        public void Purchase_lines_become_an_inbound_request_that_is_put_away_and_closed()
        {
            Purchases.Vendor("V01", "hxyy");
            Purchases.Order("PO1", "V01", true, "G1", "G2", "G3");
            new ErpGoods_base { goodsId = "G1", goodsName = "Aspirin", barCode = "6901", regeditCode = "H001", manufacturer = "Bayer" }.Add();
            var request = new WmsInRequest();
            // The count is the request row plus its lines: 1 + 3 = 4.
            Assert.Equal(4, request.syncInRequest());

            request = new WmsInRequest("PO1");
            // A newly imported request has state 10 and stays there until the close sets it to 8.
            Assert.Equal(new object[] { 10, "V01", "OWN1" }, new object[] { request.state, request.vender, request.owner });
            var details = request.inDetails;
            Assert.Equal(new[] { "G1", "G2", "G3" }, details.Select(d => d.goodsId));
            Assert.Equal(new[] { 10m, 20m, 30m }, details.Select(d => d.validCount));
            // Barcode, registration code and manufacturer on the line come from the ErpGoods_base
            // row added before the sync.
            Assert.Equal(new object[] { "B-G1", 1, "6901", "H001", "Bayer" },
                new object[] { details[0].batch, details[0].whType, details[0].barcode, details[0].regeditCode, details[0].manufacturer });
            DataTable inLines = new Erp_purch().getRequestIn("PO1");
            Assert.Equal(3, inLines.Rows.Count);
            Assert.Equal("Aspirin", inLines.Rows.Cast<DataRow>().Single(r => r["goodsId"].ToString() == "G1")["goodsName"]);

            // one put-away task per line, all under flow F1 of pre-arrival PRE1
            int[] ports = details.Select(d => new WmsInUpPort { orderNo = "PO1", detailId = d.ID, flowNo = "F1", jobNo = "J" + d.ID, inPreOrder = "PRE1",
                goodsId = d.goodsId, count = d.validCount, locationId = "A-01-" + d.ID, state = 1, operater = 7 }.Add()).ToArray();
            var port = new WmsInUpPort(ports[0]);
            // id128 is filled when a task is added.
            Assert.False(string.IsNullOrEmpty(port.id128));
            Assert.Equal("PO1", port.getDetail(ports[0]).Rows[0]["orderNo"]);
            Assert.Equal(ports[1], Convert.ToInt32(port.getTaskDetail("J" + details[1].ID).Rows[0]["ID"]));
            // getInPortDetails with a flow number returns every task of that flow. Called with a
            // detail ID, it returns the task of that line.
            Assert.Equal(3, request.getInPortDetails("F1").Rows.Count);
            Assert.Equal(ports[2], Convert.ToInt32(request.getInPortDetails(details[2].ID).Rows[0]["ID"]));
            DataRow firstPort = request.getInPortDetail(ports[0]).Rows[0];
            Assert.Equal((10m, "Aspirin"), (Convert.ToDecimal(firstPort["validCount"]), firstPort["goodsName"]));
            // Selects tasks by pre-arrival order, flow and operator 7. The result has Chinese
            // column labels for location and goods name.
            DataTable onShelf = request.getPreValidResult4Wince("PRE1", "F1", 7);
            Assert.Equal(3, onShelf.Rows.Count);
            Assert.Equal("Aspirin", onShelf.Rows.Cast<DataRow>().Single(r => r["货位"].ToString() == "A-01-" + details[0].ID)["商品名称"]);
            // Operator 8 with no flow matches no task.
            Assert.Empty(request.getPreValidResult4Wince("PRE1", "", 8).Rows);
            // No task has state 6 yet.
            Assert.False(port.isDoneByOrderNo("PO1"));

            // tasks done one by one: the request closes (8) with the last line only
            for (int i = 0; i < 3; i++)
            {
                // State 6 with upCount equal to the line's valid count marks the task done.
                port = new WmsInUpPort(ports[i]) { state = 6, upCount = details[i].validCount };
                port.Update();
                // isDoneByFlow becomes true only when all three tasks of F1 are done.
                Assert.Equal(i == 2, port.isDoneByFlow("F1"));
                Assert.True(port.isDoneByDetailId(details[i].ID));
                Assert.True(request.finishUpShelf("PO1", details[i].ID, 7));
                // The request stays at 10 until the third line finishes, then becomes 8. Each line
                // becomes 6 as it finishes.
                Assert.Equal(i == 2 ? 8 : 10, new WmsInRequest("PO1").state);
                Assert.Equal(6, new WmsInRequestDetail(details[i].ID).state);
            }
            Assert.True(port.isDoneByOrderNo("PO1"));
            // An unknown order and line return false rather than throwing.
            Assert.False(request.finishUpShelf("PO9", 999, 7));

            new WmsStockRecord { orderNo = "PO1", goodsId = "G1", batch = "B-G1", count = 10 }.Add();
            // A stock record written under the order number is returned as that request's stock
            // detail.
            Assert.Equal("G1", request.getRequestInStockDetail("PO1").Tables[0].Rows[0]["goodsId"]);
        }

        [Fact]
        public void Sync_imports_each_ready_order_once_and_holds_back_repeated_goods_and_batch()
        {
            // PO6 is marked not ready, and PO7 repeats G1 with the same batch.
            Purchases.Order("PO5", "V02", true, "G1", "G2");
            Purchases.Order("PO6", "V02", false, "G1");
            Purchases.Order("PO7", "V02", true, "G1", "G1", "G2");
            var request = new WmsInRequest();
            // Only PO5 is imported, giving 1 request plus 2 lines = 3. PO6 is skipped, and PO7 is
            // held back.
            Assert.Equal(3, request.syncInRequest());
            Assert.Equal(0, request.syncInRequest());
            // An order that was not imported loads with an empty orderNo.
            Assert.Equal("", new WmsInRequest("PO6").orderNo);
            Assert.Equal(new[] { "PO7" }, request.getInvalidInRequest().Tables[0].Rows.Cast<DataRow>().Select(r => r["orderNo"]));
            // All three lines of PO7 are listed as invalid, not only the repeated ones.
            Assert.Equal(3, request.getInvalidInRequestDetail("PO7").Tables[0].Rows.Count);
            Assert.Empty(request.getInvalidInRequestDetail("PO5").Tables[0].Rows);

            // a deleted request goes with its lines and its put-away tasks, and is imported again
            new WmsInUpPort { orderNo = "PO5", flowNo = "F5", state = 1 }.Add();
            // Deleting the request also removes its lines and the F5 task. A second delete finds
            // nothing and returns false. The next sync imports PO5 again, 1 + 2 = 3.
            Assert.True(request.deleteRequest("PO5"));
            Assert.Empty(request.getRequestDetail("PO5").Tables[0].Rows);
            Assert.Empty(request.getInPortDetails("F5").Rows);
            Assert.False(request.deleteRequest("PO5"));
            Assert.Equal(3, request.syncInRequest());
        }
    }
}
