/*
 * Exercises the wave-picking models against a test database: wave rules and the single active rule
 * per type, wave paging, seeding desks, and the lit labels of a wave. It then follows those labels
 * through picking, seeding at a desk and closing into the archive by wave, by partition and by
 * force. The Wave helper builds pick orders, detail lines, validation copies and temporary labels
 * in that order, because each label takes its pickDetailId from the validation copy written just
 * before. Two tests set the static WmsConstants.OUT_STOCK_PDA_SCAN flag and reset it in finally so
 * that later tests see it off.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using ZalviRo.Utils;
using ZalviRo.wms.Data.Model;

namespace ZalviRo.Wms.Data.Tests
{
    /// <summary>J17: wave rules, waves and seeding desks.</summary>
    public class J17WaveRulesTests : IClassFixture<Database>
    {
        [Fact]
        public void One_rule_of_a_type_is_active_waves_page_by_state_and_a_free_desk_is_drawn()
        {
            // Rule a starts active; making b current must clear it, which the read of new
            // WaveRule(a).active confirms.
            int a = new WaveRule { ruleName = "线路3", lineId = 3, type = (int)enumWaveRuleType.积货分拣, active = true }.Add();
            int b = new WaveRule { ruleName = "业务员", sales = "张三", type = (int)enumWaveRuleType.积货分拣 }.Add();
            new WaveRule { ruleName = "出库", type = (int)enumWaveRuleType.cWaveRuleOut }.Add();
            var rules = new WaveRule();
            Assert.Equal(a, Convert.ToInt32(rules.QueryByName("线路3").Tables[0].Rows.Cast<DataRow>().Single()["ID"]));
            // Interval 15 and operator 7 given here are read back from the active rule just after.
            Assert.True(rules.setCurrentRule(b, 15, (int)enumWaveRuleType.积货分拣, 7));
            WaveRule current = rules.getCurrentActiveRule(enumWaveRuleType.积货分拣);
            Assert.Equal((b, 15, "张三", 7), (current.ID, current.interval, current.sales, current.operater));
            Assert.False(new WaveRule(a).active);
            // an unknown rule is refused and the active one stays
            Assert.False(rules.setCurrentRule(999, 5, (int)enumWaveRuleType.积货分拣, 7));
            Assert.Equal(b, rules.getCurrentActiveRule(enumWaveRuleType.积货分拣).ID);
            // no active rule of the type: a new, unsaved rule of that type
            Assert.Equal(0, rules.getCurrentActiveRule(enumWaveRuleType.cWaveRuleOut).ID);
            // Only the two rules of this type are listed; the cWaveRuleOut rule is not.
            Assert.Equal(2, rules.queryByType(enumWaveRuleType.积货分拣).Rows.Count);
            DataSet page = rules.Query(" and type = " + (int)enumWaveRuleType.积货分拣);
            // Query returns the newest rule first (b before a), and Tables[1] holds the total, 2.
            Assert.Equal(new[] { b, a }, page.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["ID"])));
            Assert.Equal(2, Convert.ToInt32(page.Tables[1].Rows[0][0]));

            foreach (var (no, state) in new[] { ("W1", 1), ("W2", 0), ("W3", 1), ("W4", 1) })
                new WmsWave { waveNo = no, type = 1, typeName = "积货分拣", state = state }.Add();
            // rows 2..3 of the waves in state 1, newest first, given back oldest first, and their count
            DataSet waves = new WmsWave().queryPages(1, 2, 3);
            // Waves in state 1 are W1, W3 and W4; newest first that is W4, W3, W1, so rows 2..3
            // are W3 and W1, returned as W1, W3.
            Assert.Equal(new[] { "W1", "W3" }, waves.Tables[0].Rows.Cast<DataRow>().Select(r => r["waveNo"].ToString()));
            // The count is every wave in state 1 (3), not the size of the page.
            Assert.Equal(3, Convert.ToInt32(waves.Tables[1].Rows[0][0]));

            new WmsOutDesk { color = 1, deskName = "播种台1", available = true }.Add();
            new WmsOutDesk { color = 2, deskName = "播种台2", available = true, state = 2 }.Add();
            new WmsOutDesk { color = 3, deskName = "播种台3", available = false }.Add();
            var desks = new WmsOutDesk();
            // Desk 1 is the only available desk in state 0 (desk 2 is in state 2, desk 3
            // unavailable), so the draw has one outcome.
            Assert.Equal(1, desks.getRandomDesk((enumDeskState)0).color);
            // No desk is in state 1 yet, so an empty desk with ID 0 comes back.
            Assert.Equal(0, desks.getRandomDesk((enumDeskState)1).ID);
            // every desk of the type takes the state, but a desk in state 2
            desks.restDeskStatus((enumDeskState)1);
            // Read in order, desks 1 and 3 show state 1 and desk 2 keeps 2; desk 3 takes the state
            // although it is unavailable.
            Assert.Equal(new[] { 1, 2, 1 }, desks.getDeskList(enumDeskType.默认工作台).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["state"])));
            Assert.Equal("播种台2", desks.getDeskObjByColor(2).deskName);
            Assert.Equal("播种台3", desks.getDeskByColor(3).Rows[0]["deskName"]);
            Assert.Single(desks.QueryByName("播种台1").Tables[0].Rows);
        }
    }

    /// <summary>J17: a wave of pick orders lit on labels, picked, seeded at a desk, validated and boxed.</summary>
    public class J17WaveSeedingTests : IClassFixture<Database>
    {
        /// <summary>
        /// Desk is both the pick orders' desk and the labels' color, which the press and packing
        /// calls look up by; Part is the labels' partition.
        /// </summary>
        const int Desk = 4, Part = 1;

        // The pick orders of a wave, seeded at the desk (seeding label = order's place), their bulk details copied
        // for validation, and a lit label (elabId) per bulk detail.
        static void Wave(string wave, string seeds, params (string order, string goods, decimal bulk, int elab)[] lines)
        {
            // Each order of the wave gets its own seeding label in group order, so P1 gets 1 and
            // P2 gets 2.
            int seedsLabel = 0;
            foreach (var g in lines.GroupBy(l => l.order))
            {
                new WmsOutPickRequest { pickOrderNo = g.Key, waveOrder = wave, desk = Desk, seedsPickNo = seeds, seedsPort = 1, seedsLabelId = ++seedsLabel, bulkPickState = 2, state = 4 }.Add();
                new WmsOutPickDetail { pickOrderNo = g.Key, goodsId = "G-BATCH", count = 6 }.Add();   // no bulk part: not copied
                foreach (var l in g)
                    new WmsOutPickDetail { pickOrderNo = g.Key, goodsId = l.goods, batch = "B1", count = l.bulk + 1, bulkCount = l.bulk, locationId = "L-" + l.goods }.Add();
                // The count returned is the order's bulk details only (P1: 1, P2: 2); the G-BATCH
                // line without bulk is not copied.
                Assert.Equal(g.Count(), new WmsOutPickRequest().saveTempData4Validation(wave, g.Key));
            }
            foreach (var l in lines)
            {
                // The label links to the copied detail through pickDetailId, and its count equals
                // the bulk amount so a press with that count is accepted.
                DataRow tmp = new WmsOutPickRequest().getValidationDetail(l.order).Rows.Cast<DataRow>().Single(r => r["goodsId"].ToString() == l.goods);
                new WmsOutPickLable_tmp
                {
                    pickOrderNo = l.order, dpsOrder = wave, color = Desk, orderDetailId = Convert.ToInt32(tmp["pickDetailId"]), count = l.bulk,
                    locationId = "L-" + l.goods, elabId = l.elab, elabAddress = 1, port = 1, partion = Part, plate = "1001"
                }.Add();
            }
        }

        [Fact]
        public void A_wave_of_pick_orders_is_lit_picked_seeded_at_a_desk_and_validated()
        {
            // Only G1 gets a goods record, so the G2 label shows an empty goods name in the plate
            // task list.
            new ErpGoods_base { goodsId = "G1", goodsName = "阿莫西林" }.Add();
            // Three labels result: P1/G1 bulk 2 on label 1, P2/G1 bulk 3 on label 2, P2/G2 bulk 1
            // on label 3.
            Wave("W1", "S1", ("P1", "G1", 2m, 1), ("P2", "G1", 3m, 2), ("P2", "G2", 1m, 3));
            var tmp = new WmsOutPickDetail_tmp();
            var req = new WmsOutPickRequest();
            var lable = new WmsOutPickLable();
            DataRow copied = req.getValidationDetail("P1").Rows[0];
            // The copied row carries the wave, the seeding run, desk 4, seeding label 1, the
            // location and the bulk count read as 2.00.
            Assert.Equal("W1/S1/4/1/L-G1/2.00", string.Join("/", new[] { "waveOrder", "seedsPickNo", "desk", "seedsLabelId", "locationId", "bulkCount" }.Select(c => copied[c])));

            Assert.Equal(3, lable.getCurrentPickList().Tables[0].Rows.Count);
            Assert.Equal(3, lable.getCurrentWavePick().Tables[0].Rows.Count);
            Assert.Equal(3, lable.getNewPickList().Tables[0].Rows.Count);
            Assert.Equal(new[] { 1, 2, 3 }, lable.getData4Pick("W1").Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["ele_lab_id"])).OrderBy(x => x));
            // The partition's requested amount is the sum of its labels: 2 + 3 + 1 = 6.
            Assert.Equal(6m, Convert.ToDecimal(lable.getPartionRequests(Part).Rows[0]["数量"]));
            Assert.Equal(3, lable.getPlateTaskPickList("1001", Part).Rows.Count);
            DataTable plateTasks = lable.getPlatePickTaskList4wince("1001", Part);
            // Ordinal sorting puts the empty name of the G2 label first.
            Assert.Equal(new[] { "", "阿莫西林", "阿莫西林" }, plateTasks.Rows.Cast<DataRow>().Select(r => r["货品"].ToString()).OrderBy(x => x, StringComparer.Ordinal));
            Assert.Equal(3, req.getPartionBulkDetailInCurrentWave().Rows.Count);
            Assert.Equal(3, lable.getPartsPickList(new[] { Part }, enumPickState.拣货任务未授权).Rows.Count);
            // No new wave may start while W1's labels are lit; after the forced finish below the
            // same call returns true.
            Assert.False(req.canNewWave());
            DataRow plateWave = new WmsPlate().getPlateWaves().Tables[1].Rows[0];   // waves on the labels
            Assert.Equal("W1/4", plateWave["waveOrder"] + "/" + plateWave["desk"]);
            // The W9 plate is added so the next lookup shows that a plate of another wave adds no
            // entry to the unplated list.
            int otherPlate = new WmsPlate { plateId = "3009", waveNo = "W9" }.Add();   // a plate of another wave
            DataRow unplated = new WmsPlate().getPlateWaves().Tables[2].Rows.Cast<DataRow>().Single();   // waves with no plate yet
            Assert.Equal("W1/4", unplated["waveOrder"] + "/" + unplated["desk"]);
            // The extra plate is removed so later reads see only W1's data.
            new WmsPlate(otherPlate).Delete();

            // a label pressed with a count other than its own is not taken
            Assert.Equal(0, lable.updatePickingStatus(Desk, 1, 1, 5m));
            // Label 1 was lit with count 2, so this press matches and one row changes.
            Assert.Equal(1, lable.updatePickingStatus(Desk, 1, 1, 2m));
            Assert.Equal(1, lable.updateValidPickingStatus(Desk, 1, 1));
            // The label is loaded by desk, label and address, and shows the press: state 1 and
            // pickCount 2.
            var pressed = new WmsOutPickLable_tmp(Desk, 1, 1);
            Assert.Equal((1, 2m), (pressed.state, pressed.pickCount));
            Assert.Equal("P2", new WmsOutPickLable_tmp(Desk, 2, 1, 3).pickOrderNo);
            // Only the pressed label is in state 1, and the two P2 labels are still unpicked in
            // the partition.
            Assert.Single(lable.getPickedData((enumPickState)1).Tables[0].Rows);
            Assert.Equal(new[] { "P2", "P2" }, lable.getPartUnPickList(Part).Rows.Cast<DataRow>().Select(r => r["pickOrderNo"].ToString()));

            // seeding at the desk: P1's G1 on seeding label 1, then goods G1 of the run, then the run
            Assert.Equal(3, req.getUnSeedsCnt("S1"));
            // P1's G1 line is seeded with its whole bulk count 2; the 7 passed here is read back
            // as checkedBy.
            Assert.Equal(1, tmp.updateSeedingPickStatus("S1", "G1", "B1", 1, 1, 2m, 7, 8));
            // Seeding label 1 (P1) had one line and is now complete; label 2 (P2) still has two.
            Assert.True(tmp.pkIscompleted(1, "S1"));
            Assert.False(tmp.pkIscompleted(2, "S1"));
            Assert.Equal(2, req.getUnSeedsCnt("S1", 2));
            // Of G1 batch B1 only P2's line is left, and its light is label 2 with send count 3.
            Assert.Equal(1, req.getUnSeedsCnt("S1", "G1", "B1"));
            DataRow light = req.getSeedsLightData("S1", "G1", "B1").Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal((2, 3m), (Convert.ToInt32(light["ele_lab_id"]), Convert.ToDecimal(light["send_count"])));
            Assert.Equal(7, Convert.ToInt32(req.getSeedsData("S1", 1).Rows[0]["checkedBy"]));
            // Completing G1/B1 reports 2 rows, leaving P2's G2 line as the one unseeded detail.
            Assert.Equal(2, tmp.completeSeeding("S1", "G1", "B1"));
            Assert.Equal(1, req.getUnSeedsCnt("S1"));
            // Nothing is ready for packing until the whole run is completed.
            Assert.Empty(tmp.getPackingData(Desk).Rows);
            Assert.Equal(3, tmp.completeSeeding("S1"));
            Assert.Equal(3, tmp.getPackingData(Desk).Rows.Count);
            // Desk 0 returns the rows of every desk here, and another desk returns none.
            Assert.Equal(3, tmp.getPackingData(0).Rows.Count);
            Assert.Empty(tmp.getPackingData(Desk + 1).Rows);

            // picking is closed: the pressed label goes to the archive, then the others by force
            Assert.True(req.completeWaveBulkPickStatus("W1", 7));
            // After the wave's bulk picking is closed by operator 7, P2 reads bulkPickState 2.
            Assert.Equal(2, new WmsOutPickRequest("P2").bulkPickState);
            // Without force only pressed label 1 moves to the archive, so two labels stay lit.
            lable.finishCurrentPickingData(false);
            Assert.Equal(2, lable.getCurrentPickList().Tables[0].Rows.Count);
            Assert.Single(lable.getPickListByWave("W1", false, (enumPickState)1).Tables[0].Rows);
            Assert.Single(lable.getPickListByOrder("P1").Tables[0].Rows);
            // With force the other two are archived with the forced-finish description; the
            // pressed one keeps an empty description, sorted first.
            lable.finishCurrentPickingData(true);
            Assert.Empty(lable.getCurrentPickList().Tables[0].Rows);
            Assert.Equal(new[] { "", "强制结束", "强制结束" }, lable.getPickList((enumPickState)1).Tables[0].Rows.Cast<DataRow>().Select(r => r["description"].ToString()).OrderBy(x => x, StringComparer.Ordinal));
            Assert.Equal(2, lable.getUnMaintainLocations().Rows.Count);   // L-G1, L-G2 are no locations
            // With no labels lit a new wave may start again.
            Assert.True(req.canNewWave());

            int box = new WmsOutBox_base { boxid = "BX1", color = Desk, waveNo = "W1", pickOrderNo = "P1", load = 2 }.Add();
            Assert.Equal(2, new WmsOutBox_base(box).load);
        }
    }

    /// <summary>J17: closing the lit labels by partition, by force, and a wave kept in the archive.</summary>
    public class J17LabelFinishTests : IClassFixture<Database>
    {
        [Fact]
        public void A_partition_is_closed_alone_and_a_pda_pick_moves_the_stock_out()
        {
            // Four labels of P9/W9 on color 5: 11 and 12 in partition 1, 13 and 14 in partition 2,
            // each with its own count.
            var labels = new (int part, int elab, decimal count)[] { (1, 11, 1m), (1, 12, 2m), (2, 13, 3m), (2, 14, 4m) };
            foreach (var (part, elab, count) in labels)
                new WmsOutPickLable_tmp { pickOrderNo = "P9", dpsOrder = "W9", color = 5, count = count, locationId = "L-" + elab, elabId = elab, elabAddress = 1, partion = part }.Add();
            // The stock on L-14 has 4 outgoing, the same amount as label 14.
            int stock = new WmsStock { goodsId = "G9", locationId = "L-14", count = 4, countOuting = 4 }.Add();
            var lable = new WmsOutPickLable();
            lable.updatePickingStatus(5, 11, 1, 1m);
            // Label 14 is pressed with its full count and true, and the 4 outgoing on L-14 become
            // 4 out.
            lable.updatePickingStatus(5, 14, 1, 4m, true);
            var moved = new WmsStock(stock);
            Assert.Equal((0m, 4m), (moved.countOuting, moved.countOut));

            lable.finishPartPickingData(1, false);   // the played label of partition 1
            lable.finishPartPickingData(2, true);    // all of partition 2, the unplayed one forced
            // Only label 12 stays lit: it is in partition 1, was not pressed and that partition
            // was closed without force.
            Assert.Equal(new[] { 12 }, lable.getCurrentPickList().Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["elabId"])));
            // Pressed labels 11 and 14 are archived with no description, and only unpressed 13
            // gets the forced one.
            Assert.Equal("11:,13:强制结束,14:", string.Join(",", lable.getPickList((enumPickState)1).Tables[0].Rows.Cast<DataRow>()
                .Select(r => r["elabId"] + ":" + r["description"]).OrderBy(x => x)));

            // a wave whose labels wait in the archive is closed there, and the lit labels are dropped
            new WmsOutPickLable { pickOrderNo = "P8", dpsOrder = "W8", color = 5, count = 1m, elabId = 15, state = 0 }.Add();
            // Besides closing W8 in the archive, this call leaves the lit table empty, which also
            // removes label 12.
            lable.finishCurrentPickingData("W8", true);
            Assert.Equal("强制结束", lable.getPickListByWave("W8", false, (enumPickState)1).Tables[0].Rows[0]["description"]);
            Assert.Empty(lable.getCurrentPickList().Tables[0].Rows);
        }
    }

    /// <summary>J17: a forced finish while the handhelds scan the outgoing stock.</summary>
    public class J17PdaFinishTests : IClassFixture<Database>
    {
        [Fact]
        public void A_forced_finish_writes_the_outgoing_stock_record_frees_the_plate_and_moves_the_stock()
        {
            // Label 1 points at this record; label 2 points at rec + 1, the order-less record,
            // which relies on consecutive IDs.
            int rec = new WmsStockRecord { orderNo = "P1", goodsId = "G1", locationId = "L1", countOuting = 3 }.Add();
            new WmsStockRecord { goodsId = "G2", locationId = "L2", countOuting = 1 }.Add();   // no order: no record written
            // The plate holds wave W1 in state 1 so the forced finish can be seen to free it.
            int plate = new WmsPlate { plateId = "3001", waveNo = "W1", state = 1 }.Add();
            int stock = new WmsStock { goodsId = "G1", locationId = "L1", count = 3, countOuting = 3 }.Add();
            new WmsOutPickLable_tmp { pickOrderNo = "P1", dpsOrder = "W1", color = 6, recordId = rec, count = 3, locationId = "L1", elabId = 1, elabAddress = 1, plate = "3001" }.Add();
            new WmsOutPickLable_tmp { pickOrderNo = "P1", dpsOrder = "W1", color = 6, recordId = rec + 1, count = 1, locationId = "L2", elabId = 2, elabAddress = 1 }.Add();
            // partly picked: the loop leaves it unplayed, the forced finish closes it as picked (state 1)
            new WmsOutPickLable_tmp { pickOrderNo = "P1", dpsOrder = "W1", color = 6, count = 2, pickCount = 1, locationId = "L3", elabId = 3, elabAddress = 1 }.Add();
            // The flag is static, so finally turns it off again even if the finish throws.
            WmsConstants.OUT_STOCK_PDA_SCAN = true;
            try { new WmsOutPickLable { operater = 9 }.finishCurrentPickingData(true); }
            finally { WmsConstants.OUT_STOCK_PDA_SCAN = false; }

            // One new record is written for P1: count 3, nothing outgoing, operator 9 from the
            // label model.
            DataRow written = new WmsStockRecord().Query().Tables[0].Rows.Cast<DataRow>().Single(r => r["description"].ToString() == "强制波次完成");
            Assert.Equal(("P1", 3m, 0m, 9), (written["orderNo"].ToString(), Convert.ToDecimal(written["count"]), Convert.ToDecimal(written["countOuting"]), Convert.ToInt32(written["operater"])));
            // Two seeded records plus that one make 3; the order-less record produced none.
            Assert.Equal(3, new WmsStockRecord().QueryCount());
            Assert.Equal(("", 0), (new WmsPlate(plate).waveNo, new WmsPlate(plate).state));
            // The 3 outgoing on L1 have been moved to out.
            Assert.Equal((0m, 3m), (new WmsStock(stock).countOuting, new WmsStock(stock).countOut));
            // Labels 1 and 2 end with pickCount 3 and 1, while partly picked label 3 keeps its 1
            // of 2, giving 1, 1, 3.
            Assert.Equal(new[] { 1m, 1m, 3m }, new WmsOutPickLable().getPickList((enumPickState)1).Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["pickCount"])).OrderBy(x => x));

            // partition 4: the picked labels are listed alone, then the partition is closed by force into the archive
            new WmsOutPickLable_tmp { pickOrderNo = "P2", dpsOrder = "W2", color = 6, count = 2, locationId = "L4", elabId = 4, elabAddress = 1, partion = 4 }.Add();
            // Label 5 is already picked (state 1), unlike label 4, so it alone is listed as picked
            // in partition 4.
            new WmsOutPickLable_tmp { pickOrderNo = "P2", dpsOrder = "W2", color = 6, count = 1, pickCount = 1, state = 1, locationId = "L5", elabId = 5, elabAddress = 1, partion = 4 }.Add();
            var part = new WmsOutPickLable { operater = 9 };
            Assert.Equal(5, Convert.ToInt32(Assert.Single(part.getPartPickedData((enumPickState)1).Tables[0].Rows.Cast<DataRow>())["ele_lab_id"]));
            WmsConstants.OUT_STOCK_PDA_SCAN = true;
            try { part.finishPartPickingData(4, true); }
            finally { WmsConstants.OUT_STOCK_PDA_SCAN = false; }
            // The forced partition finish empties the lit table, and both P2 labels are found in
            // the archive.
            Assert.Empty(new WmsOutPickLable_tmp().Query().Tables[0].Rows);
            Assert.Equal(2, part.getPickListByOrder("P2").Tables[0].Rows.Count);
        }
    }
}
