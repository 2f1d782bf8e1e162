/*
 * Tests how customers are copied from ERP customer rows by synCustomer and how bulk updates set a
 * pick group and a pick start hour for a parenthesized list of IDs. The second test calls
 * QueryByName on each model against the empty schema, so it checks only that the SQL runs.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using ZalviRo.wms.Data.Model;

namespace ZalviRo.Wms.Data.Tests
{
    /// <summary>J10: customers synced from the ERP, their pick group and start hour; ERP partners.</summary>
    public class J10CustomerTests : IClassFixture<Database>
    {
        [Fact]
        public void Customers_are_synced_from_the_erp_and_given_pick_groups_and_start_hours()
        {
            new Erp_customer { custId = "C1", custName = "仁济医院", custType = 1 }.Add();
            new Erp_customer { custId = "C2", custName = "华山药房", custType = 2 }.Add();
            new Erp_customer { custId = "C3", custName = "中山医院", custType = 1 }.Add();
            // C1 already has a Customer row before syncing, so only C2 and C3 are added.
            int first = new Customer { customerId = "C1", pickGroup = 9 }.Add();

            var customer = new Customer();
            Assert.Equal("C1", new Erp_customer().QueryByName("仁济医院").Tables[0].Rows.Cast<DataRow>().Single()["custId"]);
            // The first sync adds C2 and C3 and returns 2. A repeat finds nothing new and returns
            // 0.
            Assert.Equal(2, customer.synCustomer());
            Assert.Equal(0, customer.synCustomer());
            DataRow[] rows = customer.Query(" and custName like '%医院%'").Tables[0].Rows.Cast<DataRow>().ToArray();
            // The filter is appended after the base query, so it starts with " and". The rows
            // carry custName and custType from the ERP row and come newest first, C3 before C1.
            Assert.Equal(new[] { "C3", "C1" }, rows.Select(r => (string)r["custId"]));
            int third = Convert.ToInt32(rows[0]["ID"]);
            Assert.Equal(1, Convert.ToInt32(rows[0]["custType"]));

            // The ID list is a parenthesized, comma-separated list. The return value is the number
            // of rows changed.
            Assert.Equal(2, customer.updateJdGroup($"({first},{third})", 4));
            Assert.Equal(1, customer.updateJdHourPoint($"({third})", 14));
            // An unknown ID changes nothing and returns 0 rather than throwing.
            Assert.Equal(0, customer.updateJdHourPoint("(999)", 14));
            // Only the third customer got hour 14, so the first keeps start hour 0.
            Assert.Equal((4, 0), (new Customer(first).pickGroup, new Customer(first).pickStartOn));
            Assert.Equal((4, 14), (new Customer(third).pickGroup, new Customer(third).pickStartOn));
            // A nonexistent ID loads with default values, here pickGroup 0.
            Assert.Equal(0, new Customer(third + 1).pickGroup);
        }

        [Fact]
        public void Lookups_by_name_run_on_each_table()
        {
            // QueryByName filters on a NAME column that no model writes (Erp_bussinessDoc and Lot: on their
            // own name column, and no such row is here): it runs, and finds nothing.
            Assert.Empty(new Customer().QueryByName("仁济医院").Tables[0].Rows);
            Assert.Empty(new Erp_bussinessDoc().QueryByName("华东医药").Tables[0].Rows);
            Assert.Empty(new Lot().QueryByName("GSP").Tables[0].Rows);
            Assert.Empty(new SkuValue().QueryByName("B1").Tables[0].Rows);
            Assert.Empty(new WmsGoods().QueryByName("G1").Tables[0].Rows);
            Assert.Empty(new GoodsBarCode().QueryByName("6901").Tables[0].Rows);
            Assert.Empty(new GoodsUnit().QueryByName("盒").Tables[0].Rows);
            Assert.Empty(new Erp_packing().QueryByName("盒").Tables[0].Rows);
            Assert.Empty(new WmsDealLocation().QueryByName("A01").Tables[0].Rows);
            Assert.Empty(new WmsOrderDetail().QueryByName("O1").Tables[0].Rows);
        }
    }
}
