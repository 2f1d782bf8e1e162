/*
 * Checks that an internal order request is stored with its detail lines, read back by number,
 * listed with goods names joined in, and deleted together with its lines. Orders O1 and O2 each
 * get one line for G1, which has a goods record, and one for G2, which has none. That shows both a
 * joined name and a missing one, and lets the test check that deleting O1 leaves O2's lines in
 * place.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using ZalviRo.wms.Data.Model;

namespace ZalviRo.Wms.Data.Tests
{
    /// <summary>J14: internal order requests and their lines.</summary>
    public class J14OrderRequestTests : IClassFixture<Database>
    {
        [Fact]
        public void Order_requests_are_loaded_with_their_lines_and_deleted_with_them()
        {
            new ErpGoods_base { goodsId = "G1", goodsName = "阿莫西林" }.Add();
            foreach (string no in new[] { "O1", "O2" })
            {
                new WmsOrderRequest { orderNo = no, orderType = 1, state = 0, orderDate = "2024-03-01", requestBy = 5 }.Add();
                new WmsOrderDetail { orderNo = no, goodsId = "G1", batch = "B1", count = 10 }.Add();
                new WmsOrderDetail { orderNo = no, goodsId = "G2", batch = "B2", count = 4.5m }.Add();
            }

            var order = new WmsOrderRequest("O1");
            Assert.Equal(("O1", 1, 5, new DateTime(2024, 3, 1)), (order.orderNo, order.orderType, order.requestBy, DateTime.Parse(order.orderDate)));
            // An unknown order number gives an object with ID 0, not an exception.
            Assert.Equal(0, new WmsOrderRequest("O9").ID);
            Assert.Single(order.QueryByName("O2").Tables[0].Rows);

            DataRow[] lines = order.getDetail("O1").Rows.Cast<DataRow>().OrderBy(r => r["batch"]).ToArray();
            // Sorted by batch, B1 (G1) comes first; G2 has no goods record, so its name comes back
            // as DBNull.
            Assert.Equal(new object[] { "阿莫西林", DBNull.Value }, lines.Select(r => r["goodsName"]));
            Assert.Equal(new[] { 10m, 4.5m }, lines.Select(r => (decimal)r["count"]));
            // Tables[1] of Query holds the count of matching lines: O2 has 2.
            Assert.Equal(2, Convert.ToInt32(new WmsOrderDetail().Query(" and orderNo = 'O2'").Tables[1].Rows[0][0]));

            // O1 has one order row and two detail lines, and the test expects 3 from DeleteOrder.
            Assert.Equal(3, order.DeleteOrder("O1"));
            Assert.Empty(order.getDetail("O1").Rows);
            Assert.Equal(0, new WmsOrderRequest("O1").ID);
            Assert.Equal(2, order.getDetail("O2").Rows.Count);
            Assert.Equal(0, order.DeleteOrder("O9"));
        }
    }
}
