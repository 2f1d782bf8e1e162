using System;
using System.Data;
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
            int lot = new Lot { lotName = "GSP" }.Add();
            new Owner { ownerCode = "E1", lotId = lot, isDateValid = true }.Add();
            int type = new Node { name = "冷藏", parentid = 29 }.Add();
            new ErpGoods_base { entId = "E1", goodsId = "G1", goodsName = "阿莫西林", spec = "10mg", barCode = "690001", isQc = true, expiryDays = 30 }.Add();
            new ErpGoods_base { entId = "E1", goodsId = "G2", goodsName = "布洛芬", barCode = "690002" }.Add();
            new WmsGoods { goodsId = "G1", ownerCode = "E1", goodsType = type, bigCount = 24 }.Add();
            new WmsGoods { goodsId = "G2", ownerCode = "E1" }.Add();

            var g = new WmsGoods("G1");
            Assert.Equal(("阿莫西林", "10mg", "690001", "冷藏", 24m), (g.goodsName, g.spec, g.barcode, g.goodsTypeName, g.bigCount));
            Assert.Equal((lot, "GSP", true, 30), (g.lotId, g.lotName, g.isQc, g.expiryDays));
            Assert.Equal(2, new WmsGoods().Query(" and goodsName like '%布洛芬%' or goodsId='G1'").Tables[1].Rows[0][0] is var n ? Convert.ToInt32(n) : 0);
        }
    }
}
