using System;
using System.Data;
using Xunit;
using ZalviRo.wms.Data.Model;

namespace ZalviRo.Wms.Data.Tests
{
    /// <summary>J11: locations.</summary>
    public class J11LocationTests : IClassFixture<Database>
    {
        [Fact]
        public void Locations_load_by_id_and_free_ones_are_found()
        {
            new Wmslocation { locationId = "A01.01.01.11", part = 7, goodsType = 3, volType = 0, whType = 1 }.Add();
            new Wmslocation { locationId = "A01.01.01.12", part = 8, goodsType = 3, volType = 0, whType = 1 }.Add();
            new WmsStock { goodsId = "G1", locationId = "A01.01.01.12", count = 5 }.Add();

            var loc = new Wmslocation("A01.01.01.11");
            Assert.Equal((3, 7), (loc.goodsType, loc.partion));
            Assert.True(loc.isFree("A01.01.01.11"));
            Assert.False(loc.isFree("A01.01.01.12"));
        }
    }
}
