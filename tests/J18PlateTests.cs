/*
 * Tests plates over the shared Database fixture. Two plates of wave W9 are added and found by id,
 * wave and pick order. Plate 2001 is then loaded with SKUs 11 and 12 through plate stock,
 * temporary plate stock and stock rows. Writing countOut on a stock row is expected to reduce or
 * remove the plate's stock row, and clearing the last one empties the stock row's goods. setFree
 * empties wave and order while keeping load, and deleteByPlateId succeeds once.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using ZalviRo.wms.Data.Model;

namespace ZalviRo.Wms.Data.Tests
{
    /// <summary>J18: plates, their stock and temporary stock, loading and emptying.</summary>
    public class J18PlateTests : IClassFixture<Database>
    {
        [Fact]
        public void A_plate_is_loaded_found_by_wave_and_order_emptied_and_freed()
        {
            new WmsPlate { plateId = "2001", color = 1, waveNo = "W9", pickOrderNo = "P9", partion = 2, terminal = 1, load = 10, state = 1 }.Add();
            new WmsPlate { plateId = "2002", color = 2, waveNo = "W9", pickOrderNo = "P8", terminal = 2, state = 1 }.Add();
            var plate = new WmsPlate("2001");
            Assert.Equal(("W9", "P9", 10), (plate.waveNo, plate.pickOrderNo, plate.load));
            Assert.Single(plate.getPlateById("2001").Rows);
            // With 0 both plates come back, 2002 first; with 2 only 2002.
            Assert.Equal(new[] { "2002", "2001" }, plate.getPlatesByWave("W9", 0).Rows.Cast<DataRow>().Select(r => r["plateId"].ToString()));
            Assert.Equal("2002", plate.getPlatesByWave("W9", 2).Rows[0]["plateId"]);
            Assert.Equal("2001", plate.getPlatesByPickOrder("P9").Rows[0]["plateId"]);
            Assert.Equal("P9", plate.getPartionPickDetailByPlateId("2001").Rows[0]["pickOrderNo"]);
            Assert.Equal(2, Convert.ToInt32(plate.Query(" and waveNo = 'W9'").Tables[1].Rows[0][0]));

            // loaded: stock rows on the plate and the plate's stock per SKU
            var stocks = new[] { (sku: 11, count: 5m), (sku: 12, count: 3m) }.Select(s =>
            {
                new WmsPlateStock { plateId = "2001", skuId = s.sku, goodsId = "G" + s.sku, count = s.count }.Add();
                new WmsPlateStock_tmp { plateId = "2001", skuId = s.sku, goodsId = "G" + s.sku, barcode = "69" + s.sku, count = s.count }.Add();
                // Each WmsStock is reloaded by the id Add returns, so updateCountOut works on
                // stored rows.
                return new WmsStock(new WmsStock { plateId = "2001", skuId = s.sku, goodsId = "G" + s.sku, locationId = "L1", count = s.count }.Add());
            }).ToList();
            Assert.Equal(5m, new WmsPlateStock(11, "2001").count);
            Assert.Equal(0, new WmsPlateStock(11, "2002").ID);
            Assert.Equal(2, new WmsPlateStock().getPlateStock("2001").Rows.Count);
            Assert.Equal(3m, new WmsPlateStock_tmp("2001", 12).count);
            Assert.Equal(2, new WmsPlateStock_tmp().QueryByName("200").Tables[0].Rows.Count);
            // Barcodes are sorted before comparing, so row order does not matter.
            Assert.Equal(new[] { "6911", "6912" }, new WmsPlateStock_tmp().getPlateStockDetail("2001").Rows.Cast<DataRow>().Select(r => r["barcode"].ToString()).OrderBy(x => x));

            // emptied: a part out is written to the plate's stock; all out removes it, the last one clears the plate
            stocks[0].countOut = 2;
            // An out count of 2 of 5 is written to plate stock; an out count of 5 of 5 removes SKU
            // 11's row.
            stocks[0].updateCountOut();
            Assert.Equal(2m, new WmsPlateStock(11, "2001").countOut);
            stocks[0].countOut = 5;
            stocks[0].updateCountOut();
            Assert.Single(new WmsPlateStock().getPlateStock("2001").Rows);
            Assert.Equal("G12", new WmsStock(stocks[1].ID).goodsId);
            stocks[1].countOut = 3;
            stocks[1].updateCountOut();
            Assert.Empty(new WmsPlateStock().getPlateStock("2001").Rows);
            // Emptying the last SKU clears the stock row's goods to an empty string.
            Assert.Equal("", new WmsStock(stocks[1].ID).goodsId);

            plate.setFree();
            var freed = new WmsPlate("2001");
            Assert.Equal(("", "", 0, 10), (freed.waveNo, freed.pickOrderNo, freed.state, freed.load));
            Assert.Single(plate.getPlatesByWave("W9", 0).Rows);
            // The first delete succeeds; the second finds no plate and returns false.
            Assert.True(plate.deleteByPlateId("2002"));
            Assert.False(plate.deleteByPlateId("2002"));
        }
    }
}
