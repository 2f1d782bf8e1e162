/*
 * Tests Wmslocation: loading by code or ID, finding free locations near a location, bulk updates
 * on parenthesized ID lists, sharing a rail label, rewriting names and deleting. The first test
 * builds five locations that differ only in code and state, puts stock on two of them and checks
 * the free search and used percent. The second test changes two of three locations and checks that
 * the third is untouched.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using ZalviRo.Utils;
using ZalviRo.wms.Data.Model;

namespace ZalviRo.Wms.Data.Tests
{
    /// <summary>J11: locations: add, load, free-location search, bulk updates, used percent, names.</summary>
    public class J11LocationTests : IClassFixture<Database>
    {
        /// <summary>
        /// Only id and state vary between locations built here: part 7, goodsType 3, volType 0,
        /// whType 1, layer 1.
        /// </summary>
        static Wmslocation Loc(string id, int state = 0) =>
            new Wmslocation { locationId = id, part = 7, goodsType = 3, volType = 0, whType = 1, layer = 1, state = state };

        [Fact]
        public void Locations_are_loaded_and_free_ones_found_near_a_location()
        {
            foreach (string id in new[] { "A01.01.01.10", "A01.01.01.11", "A01.01.01.12", "A01.01.01.13" }) Loc(id).Add();
            Loc("A01.01.01.14", state: 1).Add();
            // A stock row makes .12 occupied, and a row with count 0 still makes .13 occupied
            // until released.
            new WmsStock { goodsId = "G1", locationId = "A01.01.01.12", count = 5 }.Add();
            new WmsStock { goodsId = "G1", locationId = "A01.01.01.13", count = 0 }.Add();

            var near = new Wmslocation("A01.01.01.11");
            // partion reads back the part value 7, and locationId128 is the Code128 form of the
            // code.
            Assert.Equal((3, 7, Util.getCode128("A01.01.01.11")), (near.goodsType, near.partion, near.locationId128));
            Assert.Equal(7, new Wmslocation(near.ID).partion);
            Assert.Equal(7, Convert.ToInt32(near.getLocations("A01.01.01.11").Rows[0]["partion"]));
            // An unknown code loads with ID 0 instead of throwing.
            Assert.Equal(0, new Wmslocation("Z99").ID);
            // .11 is free. .12 and .13 have stock rows, and .14 has state 1.
            Assert.Equal(new[] { true, false, false, false }, new[] { "A01.01.01.11", "A01.01.01.12", "A01.01.01.13", "A01.01.01.14" }.Select(near.isFree));

            // nothing free above A01.01.01.11 until the empty stock row of A01.01.01.13 is released
            var free = near.getFreeLocation(near, enumWhType.CENTER, 3);
            // Three were asked for and two are returned. .12 keeps its stock, and the zero-count
            // row of .13 is released during the search.
            Assert.Equal(new[] { "A01.01.01.10", "A01.01.01.13" }, free.Select(l => l.locationId));
            Assert.True(near.isFree("A01.01.01.13"));
            // A search from a location with no code throws ZalviRoException.
            Assert.Throws<ZalviRoException>(() => near.getFreeLocation(new Wmslocation(), enumWhType.CENTER));

            // Asks for two locations of warehouse type CENTER (whType 1). Both come back with
            // state 0.
            var two = near.geLocations(enumWhType.CENTER, 2);
            Assert.Equal(2, two.Count);
            Assert.All(two, l => Assert.Equal((1, 0), (l.whType, l.state)));
            // Table 1 holds the total: .10 to .13 have state 0 in part 7, so 4. .14 has state 1.
            Assert.Equal(4, Convert.ToInt32(near.Query(" and part = 7 and state = 0").Tables[1].Rows[0][0]));

            DataRow used = near.getLocationsUsedPercent().Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["goodsType"]) == 3);
            // Trace for goodsType 3: 5 locations, of which only .12 still holds stock, so 1 used,
            // and 1 of 5 is 20 percent.
            Assert.Equal((5, 1, 20), (Convert.ToInt32(used["totalCnt"]), Convert.ToInt32(used["usedCnt"]), Convert.ToInt32(used["usedPercent"])));
        }

        [Fact]
        public void Bulk_updates_change_only_the_listed_locations()
        {
            // Three locations B01-1..3 share channel 1, shelf 2, layer 3 and warehouse 115, with
            // col 1..3. Add returns their IDs.
            int[] ids = Enumerable.Range(1, 3).Select(i =>
                new Wmslocation { locationId = "B01-" + i, goodsType = 5, whType = 2, channel = 1, shelf = 2, layer = 3, col = i, warehouse = 115 }.Add()).ToArray();
            string two = $"({ids[0]},{ids[1]})";
            var loc = new Wmslocation();
            // Each bulk update takes the ID list, a Structs carrying only the fields it sets, and
            // operator 11. It returns true when rows changed.
            Assert.True(loc.updateWhLocations(two, new Structs { whType = 3, whVoltype = 1, goodsType = 6, volType = 1, part = 9 }, 11));
            Assert.True(loc.updateSizeLocations(two, new Structs { length = 1.5m, width = 2.5m, height = 3.5m, weight = 4.5m }, 11));
            Assert.True(loc.updateLocationStatus(two, 1, 11));
            Assert.True(loc.updateLocationTranLines(two, new Structs { transLine = 4 }, 11));
            Assert.True(loc.updateLocationABC(two, new Structs { ABC = 2 }, 11));
            Assert.True(loc.updateLocationLabelId(two, new Structs { elabId = 70, elabAddress = 71 }, 11));
            Assert.True(loc.updateLocationOwner(two, new Structs { ownerCode = "E1" }, 11));
            Assert.True(loc.updateLocationStoreType(two, new Structs { storeType = 2 }, 11));
            // A list matching no row returns false.
            Assert.False(loc.updateLocationStatus("(999)", 1, 11));

            var a = new Wmslocation(ids[1]);
            Assert.Equal((3, 1, 6, 1, 9), (a.whType, a.whVolType, a.goodsType, a.volType, a.part));
            Assert.Equal((1.5m, 2.5m, 3.5m, 4.5m), (a.length, a.width, a.height, a.weight));
            Assert.Equal((1, 4, 2, 70, 71, "E1", 2), (a.state, a.transLine, a.ABC, a.elabId, a.elabAddress, a.ownerCode, a.storeType));
            var c = new Wmslocation(ids[2]);
            // The third location was not in the list and keeps its initial or default values.
            Assert.Equal((2, 5, 0, 0m, 0, ""), (c.whType, c.goodsType, c.state, c.length, c.ABC, c.ownerCode));

            // the label of a rail goes to the bulk (volType 0) locations of its channel and shelf
            Assert.Equal(1, loc.locationEleIdCombine(2, 1, 80));
            c = new Wmslocation(ids[2]);
            Assert.Equal((80, 33), (c.elabId, c.elabAddress));

            loc.formatLocName();
            // The expected names are built from channel 01, shelf 02, then layer 3 followed by col
            // 1 to 3.
            Assert.Equal(new[] { "B01.01.02.31", "B01.01.02.32", "B01.01.02.33" }, ids.Select(id => new Wmslocation(id).locationId));
            // Rewriting the name also recomputes the Code128 form.
            Assert.Equal(Util.getCode128("B01.01.02.33"), new Wmslocation(ids[2]).locationId128);

            // Returns the number of rows deleted. Afterwards the lookup by the new name finds no
            // row.
            Assert.Equal(1, loc.deleteLocations($"({ids[2]})"));
            Assert.Empty(loc.getLocations("B01.01.02.33").Rows);
        }
    }
}
