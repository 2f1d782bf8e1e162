/*
 * Runs the data-access methods that models share through WmsGoods, on a fresh database built by
 * the Database fixture. The first test adds two rows, loads one by ID, updates it, queries it
 * plain, paged and with a count table, counts it and deletes it. Its row counts depend on its own
 * two inserts being the only WmsGoods rows, which holds because the second test only reads the
 * server clock.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using ZalviRo.wms.Data.Model;

namespace ZalviRo.Wms.Data.Tests
{
    /// <summary>J0: the facade every model inherits, through WmsGoods.</summary>
    public class FacadeTests : IClassFixture<Database>
    {
        [Fact]
        public void Goods_are_added_loaded_updated_listed_counted_and_deleted()
        {
            var first = new WmsGoods { goodsId = "G001", bigCount = 24, pIsDateValid = true };
            int id = first.Add();
            Assert.True(id > 0);
            // IDs returned by Add are expected to be consecutive, so the second insert returns id
            // + 1.
            Assert.Equal(id + 1, new WmsGoods { goodsId = "G002" }.Add());

            var loaded = new WmsGoods(id);
            Assert.Equal("G001", loaded.goodsId);
            Assert.Equal(24m, loaded.bigCount);
            Assert.True(loaded.pIsDateValid);

            loaded.bigCount = 12.5m;
            loaded.Update();
            Assert.Equal(12.5m, new WmsGoods(id).bigCount);

            Assert.Equal(2, loaded.Query().Tables[0].Rows.Count);
            loaded.rownumStart = 2; loaded.rownumEnd = 2;   // one page of one row, newest first
            // With bounds 2..2 and G002 as the newest row, the one row returned is the second,
            // G001.
            Assert.Equal("G001", Assert.Single(loaded.Query().Tables[0].Rows.Cast<DataRow>())["goodsId"]);
            DataSet actived = loaded.QueryActived();
            Assert.Equal(2, actived.Tables[0].Rows.Count);
            // QueryActived puts the rows in table 0 and the total count in the first cell of table
            // 1.
            Assert.Equal(2, Convert.ToInt32(actived.Tables[1].Rows[0][0]));
            Assert.Equal(2, loaded.QueryCount());

            Assert.Equal(1, loaded.Delete());
            Assert.Equal(1, loaded.QueryCount());
            // Loading a deleted ID does not throw; it leaves goodsId empty.
            Assert.Equal("", new WmsGoods(id).goodsId);
        }

        [Fact]
        public void Database_time_is_read_from_the_server()
        {
            DateTime server = DateTime.Parse(new WmsGoods().getDateTime());
            // Allows one minute between the database clock and the local clock.
            Assert.True(Math.Abs((server - DateTime.Now).TotalMinutes) < 1);
        }
    }
}
