/*
 * Tests WmsStockMaintain and the maintenance writes on WmsStock over the StockData set, seeding it
 * when no stock exists. One test lists stock due for maintenance, records maintenance on A-01 and
 * an issue on SKU 2, and checks the stock, location and issue lists. The other lists near-expiry
 * and expired stock by days left.
 */
using System;
using System.Data;
using Xunit;
using ZalviRo.Utils;
using ZalviRo.wms.Data.Model;

namespace ZalviRo.Wms.Data.Tests
{
    /// <summary>J20: stock due for maintenance (next date = last maintenance or arrival + the goods' cycle),
    /// maintenance records and issues, near-expiry and expired stock.</summary>
    public class J20MaintainTests : IClassFixture<Database>
    {
        public J20MaintainTests() { if (new WmsStock().QueryCount() == 0) StockData.Seed(); }

        [Fact]
        public void Stock_due_for_maintenance_is_listed_recorded_and_its_issues_reported()
        {
            var maintain = new WmsStockMaintain();
            // G1 (30-day cycle) falls in the 60-day look-ahead, G2 (90 days) does not
            DataSet due = maintain.getData4Maintain();
            Assert.Equal(new[] { "A-01", "A-02" }, StockData.Column(due.Tables[0], "货位"));
            Assert.Equal("2", due.Tables[1].Rows[0][0].ToString());
            Assert.Equal(new[] { "A-02" }, StockData.Column(maintain.getData4Maintain("A-02").Tables[0], "货位"));
            Assert.Empty(maintain.getData4Maintain("A-03").Tables[0].Rows);
            DataSet waiting = maintain.getDataWaiting4Maintain("goodsId='G1'", 1, 10);
            Assert.Equal(new[] { "A-01", "A-02" }, StockData.Column(waiting.Tables[0], "locationId"));
            Assert.Equal("2", waiting.Tables[1].Rows[0][0].ToString());

            // recordMaintain stamps A-01 with today's date and operator 5, while A-02 keeps an
            // empty date.
            new WmsStock().recordMaintain("A-01", 5);
            new WmsStockMaintain { goodsId = "G1", skuId = 1, batch = "B1", locationId = "A-01", count = 8, mcount = 8, operater = 5 }.Add();
            var a01 = new WmsStock("A-01", 1);
            Assert.Equal(DateTime.Today, DateTime.Parse(a01.maintainDate).Date);
            Assert.Equal(5, a01.operater);
            Assert.Equal("", new WmsStock("A-02", 1).maintainDate);
            // The record added separately is what getDataMaintainRecords lists, with mcount read
            // as 8.00.
            Assert.Equal(new[] { "8.00" }, StockData.Column(maintain.getDataMaintainRecords("locationId='A-01'", 1, 10).Tables[0], "mcount"));
            Assert.Empty(maintain.getDataMaintainRecords("locationId='A-02'", 1, 10).Tables[0].Rows);

            // The issue on SKU 2 sets its stock and location A-03 to state 3 and appends to the
            // seeded description; A-01 stays in state 0.
            Assert.True(new WmsStock().maintainIssue(2, (enumStockLocationState)3, 5) > 0);
            Assert.Equal(new[] { "C1" }, StockData.Column(maintain.getIssueData(2), "批号"));
            Assert.Single(maintain.getIssueData().Rows);
            Assert.Empty(maintain.getIssueData(1).Rows);
            var issued = new WmsStock("A-03", 2);
            Assert.Equal(3, issued.state);
            Assert.Contains("入库\n养护异常操作:3", issued.description);
            Assert.Equal(3, new Wmslocation("A-03").state);
            Assert.Equal(0, new WmsStock("A-01", 1).state);
        }

        [Fact]
        public void Near_expiry_and_expired_stock_are_listed_by_days_left()
        {
            var maintain = new WmsStockMaintain();
            // C1 expires in 10 days, inside 30 but not 5; C0 has already expired and appears only
            // in the expired list.
            DataSet near = maintain.getDataNearValid(30, 1, 10);
            Assert.Equal(new[] { "C1" }, StockData.Column(near.Tables[0], "batch"));
            Assert.Equal("1", near.Tables[1].Rows[0][0].ToString());
            Assert.Empty(maintain.getDataNearValid(5, 1, 10).Tables[0].Rows);
            Assert.Equal(new[] { "C0" }, StockData.Column(maintain.getDataInvaild(1, 10).Tables[0], "batch"));
        }
    }
}
