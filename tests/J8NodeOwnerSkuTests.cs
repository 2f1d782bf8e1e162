/*
 * Checks three areas: the configuration tree of nodes and flags, owners synced from ERP goods and
 * business records, and SKU values read through a lot's named attributes. In the SKU test, goods
 * G9 belongs to owner E9, E9 uses the lot, and the lot holds the attributes. The lookup by goods
 * finds the lot's three attributes.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using ZalviRo.wms.Data.Model;

namespace ZalviRo.Wms.Data.Tests
{
    /// <summary>J8: the configuration tree, owners and their sync, lots, lot attributes and SKU values.</summary>
    public class J8NodeOwnerSkuTests : IClassFixture<Database>
    {
        /// <summary>
        /// Names sorted ordinally, so row order doesn't matter.
        /// </summary>
        static string[] Names(DataTable t) => t.Rows.Cast<DataRow>().Select(r => r["name"].ToString()).OrderBy(n => n, StringComparer.Ordinal).ToArray();

        [Fact]
        public void Nodes_are_found_by_name_and_by_the_flags_of_their_parents()
        {
            // Two flagged parents, 2005 with two children and 29 with one, plus 孤立 with neither a
            // flag nor a parent.
            var waves = new Node { name = "波次参数", flag = 2005 };
            waves.Add();
            new Node { name = "分区A", parentid = waves.ID }.Add();
            new Node { name = "分区B", parentid = waves.ID }.Add();
            var types = new Node { name = "商品类型", flag = 29 };
            types.Add();
            new Node { name = "冷藏", parentid = types.ID }.Add();
            new Node { name = "孤立" }.Add();

            var node = new Node();
            // Matches part of the name; table 1 holds the count of 2.
            DataSet byName = node.QueryByName("分区");
            Assert.Equal(new[] { "分区A", "分区B" }, Names(byName.Tables[0]));
            Assert.Equal(2, Convert.ToInt32(byName.Tables[1].Rows[0][0]));
            // Counts exact name matches only, so the partial name 分区 gives 0.
            Assert.Equal(1, node.getCntByName("分区A"));
            Assert.Equal(0, node.getCntByName("分区"));
            // QueryByFlag returns the flagged node and its children; queryChildsByFlag returns the
            // children only.
            Assert.Equal(new[] { "分区A", "分区B", "波次参数" }, Names(node.QueryByFlag(2005)));
            Assert.Equal(new[] { "分区A", "分区B" }, Names(node.queryChildsByFlag(2005)));
            // With no flags given, every node but 孤立 is listed.
            Assert.Equal(new[] { "冷藏", "分区A", "分区B", "商品类型", "波次参数" }, Names(node.QueryByFlags()));
            // Given flags, only children come back: 冷藏 under flag 29, while 7 matches nothing.
            Assert.Equal(new[] { "冷藏" }, Names(node.QueryByFlags(new[] { 29, 7 })));
            // 冷藏 was added right after types, so its ID is types.ID + 1; ToString gives its name.
            Assert.Equal("冷藏", new Node(types.ID + 1).ToString());
        }

        [Fact]
        public void Owners_are_synced_from_the_erp_goods_and_listed_with_their_erp_record()
        {
            new Owner { ownerCode = "E1" }.Add();
            foreach (var (ent, goods) in new[] { ("E1", "G1"), ("E2", "G2"), ("E2", "G3"), ("E3", "G4") })
                new ErpGoods_base { entId = ent, goodsId = goods }.Add();
            new Erp_bussinessDoc { businessId = "E2", businessName = "华东医药", status = 1 }.Add();
            new Erp_bussinessDoc { businessId = "E3", businessName = "停用货主", status = 0 }.Add();

            var owner = new Owner();
            // E2 and E3 appear in the goods but not among the owners, so two are added; a second
            // run finds none new.
            Assert.Equal(2, owner.syncOwner());
            Assert.Equal(0, owner.syncOwner());
            // Only E2 has a business record with status 1.
            Assert.Equal("E2", owner.getActiveOwners().Rows.Cast<DataRow>().Single()["ownerCode"]);
            // QueryByName matches the business name of the owner's ERP record.
            Assert.Equal("E3", owner.QueryByName("停用货主").Tables[0].Rows.Cast<DataRow>().Single()["ownerCode"]);
            Assert.Empty(owner.QueryByName("无此货主").Tables[0].Rows);
            Assert.Equal(2, owner.Query(" and ownerCode in ('E1', 'E2')").Tables[0].Rows.Count);
        }

        [Fact]
        public void Sku_values_are_read_by_the_names_of_the_lot_attributes()
        {
            int lot = new Lot { lotName = "GSP" }.Add();
            int other = new Lot { lotName = "其他" }.Add();
            Assert.Equal(lot, Convert.ToInt32(new Lot().QueryByName("GSP").Tables[0].Rows.Cast<DataRow>().Single()["ID"]));
            int made = new LotAtt { lotId = lot, attName = "生产日期" }.Add();
            int batch = new LotAtt { lotId = lot, attName = "厂家批次" }.Add();
            int owner = new LotAtt { lotId = lot, attName = "货主" }.Add();
            new LotAtt { lotId = other, attName = "颜色" }.Add();
            new Owner { ownerCode = "E9", lotId = lot }.Add();
            new WmsGoods { goodsId = "G9", ownerCode = "E9" }.Add();

            int skuId = new Sku { skuCode = "S-G9-1", goodsId = "G9", lotId = lot }.Add();
            new SkuValue { skuId = skuId, attID = made, value = "2024-03-01" }.Add();
            new SkuValue { skuId = skuId, attID = batch, value = "B240301" }.Add();
            new SkuValue { skuId = skuId, attID = owner, value = "E9" }.Add();
            // A value for another SKU, which must not reach skuId.
            new SkuValue { skuId = skuId + 1, attID = batch, value = "B999" }.Add();

            var att = new LotAtt();
            // Only the three attributes of lot, not 颜色 of the other lot.
            Assert.Equal(3, att.queryByLotId(lot).Rows.Count);
            Assert.Equal(3, att.getAttByGoodId("G9").Rows.Count);
            Assert.Empty(att.getAttByGoodId("G0").Rows);

            var sku = new Sku(skuId);
            // Each value lands on the property of its attribute; no value is stored for ValidDate,
            // so it stays null.
            Assert.Equal(("2024-03-01", "B240301", "E9", null), (sku.ProductDate, sku.batch, sku.EntId, sku.ValidDate));
            Assert.Equal(skuId, new Sku("S-G9-1").ID);
            Assert.Equal(0, new Sku("S-无").ID);
            // Looks up one attribute by lot, SKU and name; under the other lot the name matches
            // nothing.
            Assert.Equal("B240301", new WmsGoods().getSkuValues(lot, skuId, "厂家批次").Rows.Cast<DataRow>().Single()["value"]);
            Assert.Empty(new WmsGoods().getSkuValues(other, skuId, "厂家批次").Rows);
        }
    }
}
