/*
 * Integration tests that build outbound requests and their pick requests through Picking.Order,
 * then drive the pick request, pick detail, port task and temporary validation models and assert
 * what their queries return. Picking.Order writes the outbound request and its lines, calls
 * newPickRequest and links the request to the pick number. It then adds a pick request with one
 * detail and one port task per line. Each fact therefore starts from the same shape, where line i
 * has goods Gi, count i and location Li, and adds only the nodes, locations, stock records,
 * labels, rules and employees its queries join on. The Rows, Int and Ids helpers flatten
 * DataTables so asserts can compare id sequences in row order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZalviRo.Utils;
using ZalviRo.wms.Data.Model;

namespace ZalviRo.Wms.Data.Tests
{
    /// <summary>Rows of an outbound request turned into a pick request with details and port tasks.</summary>
    static class Picking
    {
        /// <summary>
        /// Operator value passed to every update call; the port task tests read it back from
        /// checkBy and pickBy.
        /// </summary>
        public const int Op = 7;
        /// <summary>
        /// Pick states cast from 1 and 2; the asserts compare bulkPickState with the literals 1 and
        /// 2 after passing these, so the casts and those literals must stay in step.
        /// </summary>
        public const enumOutStockPickStatus WaveCandidate = (enumOutStockPickStatus)1, Picked = (enumOutStockPickStatus)2;

        /// <summary>An outbound request of n lines (goods G1..Gn, counts 1..n on L1..Ln) and its pick request,
        /// one pick detail and one port task (volType 1) per line; gives the pick request and its detail ids.</summary>
        public static (WmsOutPickRequest pick, List<int> details) Order(string orderNo, string pickNo, int n, int state = 1,
            int orderType = 0, string customer = "C1", string wave = null, int desk = 0, int bulkPickState = 0, int batchPickState = -1)
        {
            // Outbound lines get counts 1..n, so for n = 3 the counts are 1, 2 and 3, which lets
            // later asserts tell the lines apart by count alone.
            var request = new WmsOutRequest { orderNo = orderNo, customerId = customer, state = state };
            request.Add();
            for (int i = 1; i <= n; i++)
                new WmsOutRequestDetail { orderNo = orderNo, goodsId = "G" + i, count = i }.Add();
            // After newPickRequest the request is reloaded by orderNo before pickOrderNo is set,
            // so the update works on the stored row and not on the object built above.
            new WmsOutPick().newPickRequest(orderNo, pickNo, Op);
            request = new WmsOutRequest(orderNo);
            request.pickOrderNo = pickNo;
            request.Update();

            // The pick request row is added separately with the caller's state, type, desk and
            // bulk and batch states; orderDate is today's date as text.
            var pick = new WmsOutPickRequest
            {
                pickOrderNo = pickNo, customerId = customer, orderType = orderType, state = state, desk = desk,
                bulkPickState = bulkPickState, batchPickState = batchPickState, orderDate = DateTime.Today.ToString()
            };
            // waveOrder is set only when a wave is given; the completion tests rely on orders that
            // sit in different waves.
            if (wave != null) pick.waveOrder = wave;
            pick.Add();
            var details = new List<int>();
            for (int i = 1; i <= n; i++)
            {
                // Add returns the new detail id, which becomes the port task's pickDetailId. Every
                // detail uses batch B1 and starts with bulkCount equal to count, so for i = 2 both
                // are 2.
                int id = new WmsOutPickDetail
                {
                    pickOrderNo = pickNo, customerId = customer, goodsId = "G" + i, batch = "B1", count = i, bulkCount = i,
                    locationId = "L" + i, bulkPickState = bulkPickState
                }.Add();
                details.Add(id);
                // One port task per detail with volType 1; tests that need other values rewrite
                // the row afterwards through the task id.
                var port = new WmsOutPickPort { pickOrderNo = pickNo, pickDetailId = id, locationId = "L" + i, count = i, volType = 1 };
                // A wave sets both waveOrder and dpsOrder on the task; the completion test expects
                // dpsOrder to be emptied for desk 0 orders.
                if (wave != null) { port.waveOrder = wave; port.dpsOrder = wave; }
                port.Add();
            }
            // The pick request is reloaded by number so the caller gets stored values and loaded
            // outDetails.
            return (new WmsOutPickRequest(pickNo), details);
        }

        /// <summary>
        /// Rows keeps the table's order, so every id comparison in the asserts depends on the order
        /// in which the query returns its rows.
        /// </summary>
        public static DataRow[] Rows(DataTable t) => t.Rows.Cast<DataRow>().ToArray();
        /// <summary>
        /// Convert.ToInt32 accepts the decimal, long or string values the columns may hold; a
        /// DBNull value throws.
        /// </summary>
        public static int Int(object v) => Convert.ToInt32(v);
        public static int[] Ids(DataTable t) => Rows(t).Select(r => Int(r["ID"])).ToArray();
    }

    /// <summary>J16: pick requests from outbound requests, their details and port tasks, and the picking states.</summary>
    public class J16PickingTests : IClassFixture<Database>
    {
        const int Op = Picking.Op;

        [Fact]
        public void Outbound_request_becomes_a_pick_request_whose_tasks_and_states_move_on_to_picked()
        {
            // Three lines give outDetails counts 1, 2 and 3, and three port tasks.
            var (pick, details) = Picking.Order("SO1", "P1", 3);
            Assert.True(pick.ID > 0);
            Assert.Equal(new[] { 1m, 2m, 3m }, pick.outDetails.Select(d => d.count));
            var port = new WmsOutPickPort();
            var tasks = Picking.Rows(port.getPickDetails("P1"));
            Assert.Equal(3, tasks.Length);
            // Each task row carries id128, which is expected to equal Util.getCode128 of the task
            // ID as text.
            Assert.All(tasks, t => Assert.Equal(Util.getCode128(t["ID"].ToString()), t["id128"]));
            // Task order must match the detail ids returned by Order, one task per detail.
            Assert.Equal(details, tasks.Select(t => Picking.Int(t["pickDetailId"])));

            // Passing Picked updates the request and all of its details; both reads reload because
            // pick still holds the values read before the call.
            pick.updateBulkPickStatus("P1", Picking.Picked, Op);
            Assert.Equal(2, new WmsOutPickRequest("P1").bulkPickState);
            Assert.All(new WmsOutPickRequest("P1").outDetails, d => Assert.Equal(2, d.bulkPickState));

            // The count is 0 before any task is updated and reaches 3 only after each of the three
            // tasks is updated one by one.
            Assert.Equal(0, port.getPickDetailsCnt("P1", enumPickState.拣货完成));
            foreach (var t in tasks) port.updatePickState(Picking.Int(t["ID"]), enumPickState.拣货完成, Op);
            Assert.Equal(3, port.getPickDetailsCnt("P1", enumPickState.拣货完成));

            // The batch status update must report a positive result; SO1 then reads state 3, and
            // both getRequests and getRequestObjects list only P1 for that status.
            Assert.True(pick.updateBatchOrderStatus("P1", enumOutStockRequestStatus.拣货完成, enumOutStockDetailStatus.cSowing, Op) > 0);
            Assert.Equal(3, new WmsOutRequest("SO1").state);
            Assert.Equal("P1", Picking.Rows(pick.getRequests(enumOutStockRequestStatus.拣货完成).Tables[0]).Single()["pickOrderNo"]);
            Assert.Equal(new[] { "P1" }, pick.getRequestObjects(enumOutStockRequestStatus.拣货完成).Select(r => r.pickOrderNo));

            // an unknown pick order: nothing loaded, no priority changed
            Assert.Equal(0, new WmsOutPickRequest("NOPE").ID);
            // updatePriority takes a parenthesised list of quoted pick numbers as text; with no
            // matching order it returns false and with P1 it stores priority 9.
            Assert.False(pick.updatePriority("('NOPE')", 9, Op));
            Assert.True(pick.updatePriority("('P1')", 9, Op));
            Assert.Equal(9, new WmsOutPickRequest("P1").priority);
        }
    }
    /// <summary>Partition waves: parts are t_node children of the flag-2005 node; a part with lit labels is busy.</summary>
    public class J16PartitionWaveTests : IClassFixture<Database>
    {

        [Fact]
        public void Partition_waves_leave_out_busy_parts_and_start_only_the_details_of_one_part()
        {
            // The flag 2005 node is the parent of parts a and b; the node without a parent must
            // not show up in any of the part lists.
            int root = new Node { name = "parts", flag = 2005 }.Add();
            int a = new Node { name = "A", parentid = root, flag = 1 }.Add(), b = new Node { name = "B", parentid = root, flag = 1 }.Add();
            new Node { name = "other", flag = 1 }.Add();
            new Wmslocation { locationId = "L1", part = a }.Add();
            new Wmslocation { locationId = "L2", part = b }.Add();
            var (pick, details) = Picking.Order("SO1", "P1", 2, state: (int)enumOutStockRequestStatus.复核中);
            // Stock records tie P1 to each part through partion; their ids are what the part-wave
            // queries return.
            int r1 = new WmsStockRecord { orderNo = "P1", locationId = "L1", partion = a, goodsId = "G1", count = 1 }.Add();
            int r2 = new WmsStockRecord { orderNo = "P1", locationId = "L2", partion = b, goodsId = "G2", count = 2 }.Add();
            // With no label lit, all three part lists give a then b, and both records are wave
            // candidates for order type 0.
            Assert.Equal(new[] { a, b }, Picking.Ids(pick.getFreeParts()));
            Assert.Equal(new[] { a, b }, Picking.Ids(pick.getPartsFinishIds()));
            Assert.Equal(new[] { a, b }, Picking.Ids(pick.getLightPartions()));
            Assert.Equal(new[] { r1, r2 }, pick.getRequests4PartWave((enumOutOrderType)0).Select(r => r.ID));

            // part b lights a label for its record: b is busy
            new WmsOutPickLable_tmp { pickOrderNo = "P1", orderDetailId = details[1], recordId = r2, partion = b, count = 2, locationId = "L2" }.Add();
            // The label on r2 in part b leaves only a free. The wave candidates drop r2 whether
            // part a is passed or not, and order type 1 gives nothing.
            Assert.Equal(new[] { a }, Picking.Ids(pick.getFreeParts()));
            Assert.Equal(new[] { r1 }, pick.getRequests4PartWave((enumOutOrderType)0, a).Select(r => r.ID));
            Assert.Equal(new[] { r1 }, pick.getRequests4PartWave((enumOutOrderType)0).Select(r => r.ID));
            Assert.Empty(pick.getRequests4PartWave((enumOutOrderType)1, a));
            // getRecords4PartWave returns a list of tables; the single one holds only r1.
            Assert.Equal(new[] { r1 }, Picking.Ids(pick.getRecords4PartWave((enumOutOrderType)0).Single()));
            // getRecords4PickOrder with part 0 returns r1, and with part b nothing.
            // getOrderPickList instead follows the label, giving one row for b and none for a.
            Assert.Equal(new[] { r1 }, Picking.Ids(pick.getRecords4PickOrder("P1", 0)));
            Assert.Empty(Picking.Rows(pick.getRecords4PickOrder("P1", b)));
            Assert.Single(Picking.Rows(pick.getOrderPickList("P1", b)));
            Assert.Empty(Picking.Rows(pick.getOrderPickList("P1", a)));

            // starting part b's picking moves only the detail that has a label in b
            pick.updatePartBulkPickStatus("P1", b, Picking.WaveCandidate, Picking.Op);
            // The request's bulkPickState becomes 1, while only the second detail, the one
            // labelled in b, moves to 1 and the first stays 0.
            Assert.Equal(1, new WmsOutPickRequest("P1").bulkPickState);
            Assert.Equal(new[] { 0, 1 }, new WmsOutPickRequest("P1").outDetails.Select(d => d.bulkPickState));

            // a wave rule on line 4 lets in only the customers of that line
            new WaveRule { type = (int)enumWaveRuleType.积货分拣, active = true, lineId = 4 }.Add();
            Assert.Empty(pick.getRequests4PartWave((enumOutOrderType)0, a));
            new TmsLineDetail { lineId = 4, custId = "C1" }.Add();
            Assert.Single(pick.getRequests4PartWave((enumOutOrderType)0, a));
            Assert.Single(pick.getRecords4PartWave((enumOutOrderType)0).Single().Rows);
        }
    }
    /// <summary>Closing the bulk picking of a wave, and whether a new wave may start.</summary>
    public class J16WaveCompletionTests : IClassFixture<Database>
    {
        /// <summary>
        /// States reads one column of a pick order's port tasks as text, in task order.
        /// </summary>
        static string[] States(string pickNo, string column) =>
            Picking.Rows(new WmsOutPickPort().getPickDetails(pickNo)).Select(r => r[column].ToString()).ToArray();

        [Fact]
        public void Closing_a_wave_marks_its_orders_picked_and_resets_the_desk_0_orders()
        {
            // P1 at desk 0 and P2 at desk 1 share wave W1; P3 sits in W2 so the asserts can show
            // another wave is untouched.
            var req = enumOutStockRequestStatus.拣货完成;
            var (p1, _) = Picking.Order("SO1", "P1", 2, state: (int)req, wave: "W1", desk: 0);
            var (p2, d2) = Picking.Order("SO2", "P2", 2, state: (int)req, wave: "W1", desk: 1);
            Picking.Order("SO3", "P3", 1, state: (int)req, wave: "W2", desk: 1);
            var partly = new WmsOutPickDetail(d2[1]) { bulkCount = 1 };   // 1 of 2 in bulk
            partly.Update();
            // A lit label for W1 on P2's first detail in partion 1; while it exists, canNewWave is
            // false.
            int label = new WmsOutPickLable_tmp { dpsOrder = "W1", pickOrderNo = "P2", orderDetailId = d2[0], count = 1, partion = 1 }.Add();
            Assert.False(p1.canNewWave());
            // The current-wave bulk query returns the labelled detail, and its partition variant
            // returns one row with goods G1.
            Assert.Equal(d2[0], Picking.Int(Picking.Rows(p1.getBulkDetailInCurrentWave().Tables[0]).Single()["orderDetailId"]));
            Assert.Equal("G1", Picking.Rows(p1.getPartionBulkDetailInCurrentWave()).Single()["goodsId"]);
            // The combined wave query returns two tables, the second with one row.
            var both = p1.getPickDetailByWaveOrderWithCurrentBulks("W1");
            Assert.Equal(2, both.Tables.Count);
            Assert.Single(Picking.Rows(both.Tables[1]));

            Assert.True(p1.completeWaveBulkPickStatus("W1", Picking.Op));
            // desk 0: picked, then put out of the wave as shipped (399)
            var o1 = new WmsOutPickRequest("P1");
            // o1 is a fresh load; p1 still holds the values read before completion.
            Assert.Equal((6, 7, ""), (o1.state, o1.bulkPickState, o1.waveOrder));
            Assert.Equal(new[] { "2", "2" }, States("P1", "state"));
            Assert.Equal(new[] { "", "" }, States("P1", "dpsOrder"));
            // desk 1: picked, moving stock
            var o2 = new WmsOutPickRequest("P2");
            Assert.Equal((5, 2, "W1"), (o2.state, o2.bulkPickState, o2.waveOrder));
            // The detail with the lit label reads 5 and the partly bulked one reads 0; SO2 also
            // moves to 5.
            Assert.Equal(new[] { 5, 0 }, o2.outDetails.Select(d => d.state));
            Assert.Equal(new[] { "1.00", "2.00" }, States("P2", "pickCount"));
            Assert.Equal(5, new WmsOutRequest("SO2").state);
            // another wave is left alone
            Assert.Equal((3, 0), (new WmsOutPickRequest("P3").state, new WmsOutPickRequest("P3").bulkPickState));
            // fixMore is expected to return 0 once the wave is closed.
            Assert.Equal(0, p1.fixMore());

            // a new wave needs no lit label and an order under review
            new WmsOutPickLable_tmp { ID = label }.Delete();
            // Deleting the label is not enough: canNewWave turns true only after P3 is set to 复核中
            // through updateBatchOrderStatus.
            Assert.False(p1.canNewWave());
            Assert.True(p1.updateBatchOrderStatus("P3", enumOutStockRequestStatus.复核中, enumOutStockDetailStatus.cSowing, Picking.Op) > 0);
            Assert.True(p1.canNewWave());
            // && stops at the first false, so completePartBulkPickStatus runs only if
            // completeBulkPickStatus returned true; afterwards P3 reads state 4.
            Assert.True(p1.completeBulkPickStatus("P3", Picking.Op) && p1.completePartBulkPickStatus(1, Picking.Op));
            Assert.Equal(4, new WmsOutPickRequest("P3").state);
        }
    }
    /// <summary>Validation and seeding: the bulk details of a pick order copied to t_wmsOutPickDetail_tmp.</summary>
    public class J16ValidationTests : IClassFixture<Database>
    {
        [Fact]
        public void Bulk_details_are_copied_for_seeding_counted_until_seeded_and_kept_for_some_days()
        {
            // Three lines with bulkPickState 2 in wave W1; desk, seeds pick number, port and label
            // id are stored on the request before anything is copied.
            var (pick, d) = Picking.Order("SO1", "P1", 3, wave: "W1", bulkPickState: 2);
            pick.desk = 2; pick.seedsPickNo = "S1"; pick.seedsPort = 3; pick.seedsLabelId = 11;
            pick.Update();
            var none = new WmsOutPickDetail(d[2]) { bulkCount = 0 };   // nothing of G3 in bulk
            none.Update();

            // saveTempData4Validation returns its row count: W1 alone gives 1, W2 with P1 gives 0,
            // and W1 with P1 gives 2.
            Assert.Equal(1, pick.saveTempData4Validation("W1"));
            Assert.Equal(0, pick.saveTempData4Validation("W2", "P1"));
            Assert.Equal(2, pick.saveTempData4Validation("W1", "P1"));
            var copied = Picking.Rows(pick.getValidationDetail("P1"));
            // The listed copies hold only the first two detail ids, so the G3 detail with
            // bulkCount 0 is left out.
            Assert.Equal(d.Take(2), copied.Select(r => Picking.Int(r["pickDetailId"])));
            // The first copy carries location L1, desk 2, label 11 and orderState 2.
            Assert.Equal(new object[] { "L1", 2, 11, 2 }, new[] { copied[0]["locationId"], copied[0]["desk"], copied[0]["seedsLabelId"], copied[0]["orderState"] });

            var light = pick.getSeedsLightData("S1", "G2", "B1");
            // Light data for S1, G2 and B1 reads label 11, port 3 and pick and send counts of 2;
            // its second table has one row.
            Assert.Equal("11 3 2 2", string.Join(" ", new[] { "ele_lab_id", "port", "pick_count", "send_count" }.Select(c => light.Tables[0].Rows[0][c])));
            Assert.Single(Picking.Rows(light.Tables[1]));
            // Unseeded copies counted by goods and batch give 1 for G1, and counted by label 11
            // give 2.
            Assert.Equal(1, pick.getUnSeedsCnt("S1", "G1", "B1"));
            Assert.Equal(2, pick.getUnSeedsCnt("S1", 11));
            Assert.Equal(2, pick.getSeedsData("S1", 11).Rows.Count);
            // Passing 2 lists two orders with orderBulkPickstate 2 and one bulk row of 3; passing
            // 1 lists no orders.
            var check = pick.getPickRequest4BulkVailidate(2);
            Assert.Equal(new object[] { 2, 2 }, Picking.Rows(check.Tables[0]).Select(r => r["orderBulkPickstate"]));
            Assert.Equal(3m, Convert.ToDecimal(Picking.Rows(check.Tables[1]).Single()["bulkCount"]));
            Assert.Empty(Picking.Rows(pick.getPickRequest4BulkVailidate(1).Tables[0]));

            // G1 seeded: one left; the unconfirmed G2 is an exception, a solution once it is being seeded
            new WmsOutPickDetail_tmp().updateSeedingPickStatus("S1", "G1", "B1", 11, 0, 1, Picking.Op, Picking.Op);
            // After the call on G1, one unseeded copy is left for S1 and none for G1 and B1.
            Assert.Equal(1, pick.getUnSeedsCnt("S1"));
            Assert.Equal(0, pick.getUnSeedsCnt("S1", "G1", "B1"));
            var g2 = new WmsOutPickDetail_tmp(Picking.Int(copied[1]["ID"]));
            Assert.Equal("G2", Picking.Rows(pick.getBulkValidationException(Picking.Picked).Tables[0]).Single()["goodsId"]);
            Assert.Empty(Picking.Rows(pick.getBulkValidationExceptionSolutions(2).Tables[0]));
            // Moving the G2 copy to 播种中 makes it a solution for desk 2 but not desk 1.
            g2.bulkPickState = (int)enumBulkPickState.播种中;
            g2.Update();
            Assert.Single(Picking.Rows(pick.getBulkValidationExceptionSolutions(2).Tables[0]));
            Assert.Empty(Picking.Rows(pick.getBulkValidationExceptionSolutions(1).Tables[0]));
            Assert.Single(Picking.Rows(pick.getBulkValidationExceptionSolutions().Tables[0]));   // no desk: every desk
            // G2 seeded with one of its two: one is left to light
            new WmsOutPickDetail_tmp().updateSeedingPickStatus("S1", "G2", "B1", 11, 0, 1, Picking.Op, Picking.Op);
            Assert.Equal(1m, Convert.ToDecimal(Picking.Rows(pick.getSeedsLightData("S1", "G2", "B1").Tables[0]).Single()["send_count"]));

            // a partition copy; checked rows beyond the keeping days are dropped
            Assert.Equal(2, pick.savePartionTempData4Validation("P1"));
            // Only the first copy is given orderState 6 and a checkedTime eight days back; after
            // deleteTempValidationData("P1") three rows of P1 must remain.
            var old = new WmsOutPickDetail_tmp(Picking.Int(copied[0]["ID"])) { orderState = 6, checkedTime = DateTime.Now.AddDays(-8).ToString() };
            old.Update();
            pick.deleteTempValidationData("P1");
            Assert.Equal(3, pick.getValidationDetail("P1").Rows.Count);
        }
    }
    /// <summary>Port tasks on the handhelds: free and taken tasks of an employee's partitions, replenishment, checks.</summary>
    public class J16PortTaskTests : IClassFixture<Database>
    {
        /// <summary>
        /// Task rewrites one port task by its ID with the given partition, taker, flow number,
        /// stock record, volume type and job J1, stores it and returns the object whose ID the
        /// asserts compare.
        /// </summary>
        static WmsOutPickPort Task(DataRow r, int partion, int takeBy, string flowNo, int recordId = 0, int volType = 1)
        {
            var t = new WmsOutPickPort(Picking.Int(r["ID"])) { partion = partion, takeBy = takeBy, flowNo = flowNo, recordId = recordId, volType = volType, jobNo = "J1" };
            t.Update();
            return t;
        }

        [Fact]
        public void Tasks_are_listed_by_partition_line_and_taker_and_checked_by_detail_record_and_flow()
        {
            // Employee emp gets part A as warehouse through RoleEmp, which is what
            // getPartions(emp) reads back.
            int emp = new Employee_base { em_name = "Li" }.Add();
            int part = new Node { name = "A", flag = 1 }.Add();
            new RoleEmp { re_employee = emp, warehouse = part }.Add();
            new ErpGoods_base { goodsId = "G2", goodsName = "Aspirin", manufacturer = "Maker", type = "OTC" }.Add();
            new TmsLineDetail { lineId = 4, custId = "C1" }.Add();
            // P1 with batchPickState 0 has two tasks, and P2 adds one more task that is never
            // assigned.
            var (pick, d) = Picking.Order("SO1", "P1", 2, batchPickState: 0);
            Picking.Order("SO2", "P2", 1);
            var port = new WmsOutPickPort();
            var rows = Picking.Rows(port.getPickDetails("P1"));
            // free has no taker and stock record 55; mine is taken by emp and has volType 0.
            var free = Task(rows[0], part, 0, "F1", recordId: 55);
            var mine = Task(rows[1], part, emp, "F1", volType: 0);

            Assert.Equal(("A", part), (port.getPartions(emp).Rows[0]["partName"], Picking.Int(port.getPartions(emp).Rows[0]["partion"])));
            Assert.Equal(new[] { free.ID }, Picking.Rows(port.getFreeTasks(part, 4, false, 0, emp)).Select(r => Picking.Int(r["ID"])));
            Assert.Empty(Picking.Rows(port.getFreeTasks(part, 4, false, 0, emp + 1)));
            Assert.Empty(Picking.Rows(port.getFreeTasks(part, 4, true, (enumOutOrderType)1)));
            Assert.Equal(new[] { mine.ID }, Picking.Rows(port.getAssignedTasks(emp, part, 4, false, 0)).Select(r => Picking.Int(r["ID"])));
            Assert.Empty(Picking.Rows(port.getAssignedTasks(emp, part, 3, false, 0)));
            var wince = port.getAssignedTasks4Wince(emp, part, 4, false, 0).Rows[0];
            // Wince rows use Chinese column headers and join the location, goods name, taker name
            // and line.
            Assert.Equal("L2 Aspirin Li 4", $"{wince["货位"]} {wince["商品"]} {wince["分配人"]} {wince["线路"]}");
            // The second row of the Wince pick order detail is G2, with count 2.00 and its
            // manufacturer.
            Assert.Equal("Aspirin 2.00 Maker", string.Join(" ", new[] { "商品", "数量", "厂家" }.Select(c => pick.getBatchPickOrderDetail4Wince("P1").Rows[1][c])));
            Assert.Equal(2, pick.getBatchOutPickOrderPickDetails("P1").Tables[0].Rows.Count);
            // All three tasks of P1 and P2 are listed in state 拣货任务未授权, and only P1 is listed for
            // validation.
            Assert.Equal(3, pick.getBatchPickDetails(enumPickState.拣货任务未授权).Rows.Count);
            Assert.Equal("P1", pick.getBatchPickOrders4Validation().Rows.Cast<DataRow>().Single()["pickOrderNo"]);
            // Query pages by rownumStart and rownumEnd, which are set before the call; the filter
            // is appended as an SQL condition starting with and.
            port.rownumStart = 1; port.rownumEnd = 10;
            Assert.Equal(2, port.Query(" and pickOrderNo = 'P1'").Tables[0].Rows.Count);
            Assert.Equal("SO1", port.Query(" and saleOrder = 'SO1'").Tables[0].Rows[0]["saleOrder"]);
            Assert.Empty(Picking.Rows(port.QueryByName("x").Tables[0]));

            // checks: by pick detail, by stock record, the volType-0 tasks of an order, and the flow
            Assert.False(port.isDoneByFlow("F1"));
            // The update by detail d[0] touches one task, free, setting state 2 and check
            // operators 7 and 9.
            Assert.Equal(1, port.updatePickStateByOrderDetailId(d[0], enumPickState.拣货完成, Picking.Op, 9));
            Assert.Equal((2, Picking.Op, 9), (new WmsOutPickPort(free.ID).state, new WmsOutPickPort(free.ID).checkBy, new WmsOutPickPort(free.ID).checkBy2));
            // Record 55 belongs to free, so the update succeeds; 56 matches no task and returns
            // false.
            Assert.True(port.updatePickDetailByStkrecId(55, enumPickState.拣货完成, Picking.Op));
            Assert.False(port.updatePickDetailByStkrecId(56, enumPickState.拣货完成, Picking.Op));
            // getPickPortByRecordId loads into port itself, so port's ID and pickBy become free's.
            port.getPickPortByRecordId(55);
            Assert.Equal((free.ID, Picking.Op), (port.ID, port.pickBy));
            // One task of P1 is updated; afterwards flow F1 counts as done and mine reads state 2.
            Assert.Equal(1, port.updateBulkPickStateByPickOrder("P1", Picking.Op, 9));
            Assert.True(port.isDoneByFlow("F1"));
            Assert.Equal(2, Picking.Int(port.getPickDetail(mine.ID).Rows[0]["state"]));
        }

        [Fact]
        public void Replenishment_tasks_are_listed_for_the_taker_and_the_partition_employee()
        {
            int emp = new Employee_base { em_name = "Wu" }.Add();
            int part = new Node { name = "R", flag = 1 }.Add();
            new RoleEmp { re_employee = emp, warehouse = part }.Add();
            // R1 has order type 临时波次 and N1 is an ordinary order; all three tasks go to emp in
            // part, R1's on flow F9 and N1's on F8.
            Picking.Order("SO9", "R1", 2, orderType: (int)enumOutStockOrderType.临时波次);
            Picking.Order("SO8", "N1", 1);
            var port = new WmsOutPickPort();
            foreach (var r in Picking.Rows(port.getPickDetails("R1")).Concat(Picking.Rows(port.getPickDetails("N1"))))
                Task(r, part, emp, r["pickOrderNo"].ToString() == "R1" ? "F9" : "F8");

            // getRepTasks gives two rows for emp whether part or 0 is passed, and none for another
            // employee.
            Assert.Equal(2, port.getRepTasks(emp, part).Rows.Count);
            Assert.Equal(2, port.getRepTasks(emp, 0).Rows.Count);
            Assert.Empty(Picking.Rows(port.getRepTasks(emp + 1, 0)));
            var pick = new WmsOutPickRequest();
            // For flow F9 the replenishment detail lists R1's locations L1 and L2; flow F8, or a
            // date of tomorrow, gives nothing.
            var rep = pick.getBatchPickOrderRepDetail("F9", (enumOutOrderType)3, enumPickState.拣货任务未授权, "", emp);
            Assert.Equal(new[] { "L1", "L2" }, Picking.Rows(rep).Select(r => r["货位"].ToString()));
            Assert.Empty(Picking.Rows(pick.getBatchPickOrderRepDetail("F8", (enumOutOrderType)3, enumPickState.拣货任务未授权, "", 0)));
            Assert.Empty(Picking.Rows(pick.getBatchPickOrderRepDetail("", (enumOutOrderType)3, enumPickState.拣货任务未授权, DateTime.Today.AddDays(1).ToShortDateString(), 0)));
            // R1's tasks are left out of getBatchPickDetails.
            Assert.DoesNotContain(Picking.Rows(pick.getBatchPickDetails(enumPickState.拣货任务未授权)), r => r["pickOrderNo"].ToString() == "R1");
        }
    }
    /// <summary>Building a wave: the tasks and orders a wave rule lets in, and the tasks of a wave.</summary>
    public class J16NewWaveTests : IClassFixture<Database>
    {

        [Fact]
        public void A_wave_rule_line_keeps_other_customers_out_of_the_new_wave()
        {
            // L1 is the only location with elabId, and the type 1 rule returns only L1 tasks.
            new Wmslocation { locationId = "L1", elabId = 5 }.Add();
            new TmsLineDetail { lineId = 4, custId = "C1" }.Add();
            var port = new WmsOutPickPort();
            foreach (var (o, p, c) in new[] { ("SO1", "P1", "C1"), ("SO2", "P2", "C2") })
            {
                // P1 for C1 and P2 for C2 each get two tasks, rewritten to recType 1 and volType
                // 0.
                Picking.Order(o, p, 2, state: (int)OutOrderState.OP_PICK_PROC, customer: c, bulkPickState: 1);
                foreach (var r in Picking.Rows(port.getPickDetails(p)))
                    new WmsOutPickPort(Picking.Int(r["ID"])) { recType = 1, volType = 0 }.Update();
            }
            var pick = new WmsOutPickRequest();
            // With no rule stored, both orders are wave candidates and a default rule gives all
            // four tasks.
            Assert.Equal(new[] { "P1", "P2" }, pick.getRequests4Wave().Select(r => r.pickOrderNo));
            Assert.Equal(4, port.getNewPickTasks(new WaveRule()).Rows.Count);
            Assert.Equal(new[] { "L1", "L1" }, Picking.Rows(port.getNewPickTasks(new WaveRule { type = 1 })).Select(r => r["locationId"]));
            new WaveRule { type = (int)enumWaveRuleType.积货分拣, active = true, lineId = 4 }.Add();
            Assert.Equal(new[] { "P1" }, pick.getRequests4Wave().Select(r => r.pickOrderNo));
            Assert.Equal(new[] { "C1", "C1" }, Picking.Rows(port.getNewPickTasks(new WaveRule { lineId = 4 })).Select(r => r["customerId"]));
            Assert.Single(Picking.Rows(port.getNewPickTasks(new WaveRule { type = 1, lineId = 4 })));

            // P1's tasks go into wave W1 as job J1
            var p1 = Picking.Ids(port.getPickDetails("P1"));
            foreach (int id in p1) new WmsOutPickPort(id) { waveOrder = "W1", jobNo = "J1" }.Update();
            // getWaveDetails with arguments 1 and 1 returns one row, the second table holding the
            // total of 2.
            var page = port.getWaveDetails("W1", 1, 1);
            Assert.Equal((1, 2), (page.Tables[0].Rows.Count, Picking.Int(page.Tables[1].Rows[0][0])));
            Assert.Equal(p1, Picking.Ids(port.getWaveDetails("W1")));
            Assert.Equal(2, port.getPickInfo("W1").Rows.Count);
            // getPickInfo for W1 gives two rows, and with 1 gives none.
            Assert.Empty(Picking.Rows(port.getPickInfo("W1", 1)));
            Assert.Equal(2, Picking.Int(port.getPickSummary("W1", 0).Rows.Cast<DataRow>().Single()["taskCnt"]));
            Assert.Equal(p1, Picking.Ids(port.getPickTaskDetails("J1")));
            // The count of unauthorised tasks is 2 whether or not wave W1 is passed.
            Assert.Equal(2, port.getPickDetailsCnt("", enumPickState.拣货任务未授权, false, "W1"));
            Assert.Equal(2, port.getPickDetailsCnt("", enumPickState.拣货任务未授权, false));
            // With P1's tasks in W1, the default rule gives 2 tasks instead of 4.
            Assert.Equal(2, port.getNewPickTasks(new WaveRule()).Rows.Count);
        }
    }

    /// <summary>The lists of one pick order: details, stock records, out request lines, transport, ERP lights.</summary>
    public class J16PickOrderQueryTests : IClassFixture<Database>
    {
        [Fact]
        public void A_pick_order_is_found_and_listed_by_its_numbers_and_lights_its_erp_sale()
        {
            var (pick, d) = Picking.Order("SO1", "P1", 3, wave: "W1", orderType: (int)enumOutStockOrderType.临时波次, batchPickState: 0);
            // Group 2, start 8 and today's date let the three-argument constructor find P1.
            pick.seedsPickNo = "S1"; pick.pickGroup = 2; pick.pickStartOn = 8; pick.dueDate = DateTime.Today.ToString();
            pick.Update();
            Picking.Order("SO2", "P2", 1);
            new Wmslocation { locationId = "L1", volType = 1 }.Add();
            // rec at L1 has countOuting 1, and L1 has volType 1; the L2 record has neither.
            int rec = new WmsStockRecord { orderNo = "P1", locationId = "L1", skuId = 1, countOuting = 1, count = 1 }.Add();
            new WmsStockRecord { orderNo = "P1", locationId = "L2", skuId = 2, count = 2 }.Add();
            new WmsOutDetail { orderNo = "SO1", goodsId = "G1" }.Add();
            new TmsTranRequestDetail { transNo = "T1", pickOrderNo = "P1" }.Add();

            Assert.Equal(pick.ID, new WmsOutPickRequest(2, 8, DateTime.Today.ToString()).ID);
            Assert.Single(Picking.Rows(pick.QueryByName("P1").Tables[0]));
            pick.rownumStart = 1; pick.rownumEnd = 10;
            var page = pick.Query(" and pickOrderNo = 'P1'");
            // The query page holds detailCnt 3 in its first table and a total of 1 in its second.
            Assert.Equal((3, 1), (Picking.Int(page.Tables[0].Rows[0]["detailCnt"]), Picking.Int(page.Tables[1].Rows[0][0])));
            Assert.Equal(3, pick.getOutDetailMerged().Tables[0].Rows.Count);
            var loaded = new WmsOutPickRequest("P1");
            Assert.Equal(3, loaded.outDetails.Count);
            Assert.NotSame(loaded.outDetails, loaded.outDetailsMergedByOrderNo);   // each property has its own rows
            Assert.Equal(3, loaded.outDetailsMergedByOrderNo.Count);
            Assert.Equal(3, pick.getPickDetailByOrder("SO1", false).Tables[0].Rows.Count);
            var byPick = pick.getPickDetailByOrder("P1", true);
            // By pick number with true, three tables of 1, 3 and 2 rows come back.
            Assert.Equal(new[] { 1, 3, 2 }, byPick.Tables.Cast<DataTable>().Select(t => t.Rows.Count));
            Assert.Equal("G1", pick.getOutRequestDetail("P1").Tables[0].Rows[0]["goodsId"]);
            Assert.Equal("T1", pick.getPickOrderTmsInfo("P1").Rows[0]["transNo"]);

            // stock records of the pick order: by wave, PDA outing, seeds, record, state and location volume
            Assert.Equal(2, pick.getPickDetailByWaveOrder("W1").Tables[0].Rows.Count);
            Assert.Equal(rec, Picking.Int(pick.getPickDetailByPickOrderNo("P1").Tables[0].Rows.Cast<DataRow>().Single()["ID"]));
            Assert.Single(Picking.Rows(pick.getPickDetailBySeedsPickOrderNo("S1", 1).Tables[0]));
            Assert.Empty(Picking.Rows(pick.getPickDetailBySeedsPickOrderNo("S1", 2).Tables[0]));
            Assert.Equal("L1", pick.getPickDetail(rec).Rows[0]["locationId"]);
            Assert.Single(Picking.Rows(pick.getBatchOutPickOrderPickDetails("P1", enumOutStockRequestStatus.cStockingOut, 0).Tables[0]));

            // batch picking of the order
            Assert.Equal(3, pick.getBatchOutPickOrderDetails("P1", 0, 0).Tables[0].Rows.Count);
            // updateBatchPickStatus returns 4, after which P1 is listed under WaveCandidate.
            Assert.Equal(4, pick.updateBatchPickStatus("P1", Picking.WaveCandidate, Picking.Op));
            Assert.Equal("P1", pick.getBatchOnlyRequests(Picking.WaveCandidate).Rows[0]["pickOrderNo"]);
            Assert.Equal("P1", pick.getBatchOutPickOrders(enumOutStockRequestStatus.cStockingOut, Picking.WaveCandidate, Picking.Picked).Tables[0].Rows.Cast<DataRow>().Single()["pickOrderNo"]);
            // Three replenishment rows are below Picked; with no argument there are none.
            Assert.Equal(3, pick.getRepRequestDetailsLessThan(Picking.Picked).Rows.Count);
            Assert.Empty(Picking.Rows(pick.getRepRequestDetailsLessThan()));

            // ERP sale lights of the order: the first sale, and each sale line of a pick detail
            int sale = new Erp_sale_base { sale_order = "SO1", pickOrder = "P1" }.Add();
            int line = new Erp_sale_d_base { sale_order = "SO1", locationid = "L1", count = 1 }.Add();
            new WmsOutPickRequest("P2").updateErpSale_deng(true);
            Assert.False(new Erp_sale(sale).liangdeng);
            pick.updateErpSale_deng(true);
            Assert.True(new Erp_sale(sale).liangdeng);
            var lines = new WmsOutPickRequest("P1").outDetails;
            // The second detail's call does not touch the L1 sale line; the first detail's true
            // then false leaves both liangdeng and dengmie set.
            lines[1].updateErpSaleDetail_deng(true);
            Assert.False(new Erp_sale_d(line).liangdeng);
            lines[0].updateErpSaleDetail_deng(true);
            lines[0].updateErpSaleDetail_deng(false);
            Assert.Equal((true, true), (new Erp_sale_d(line).liangdeng, new Erp_sale_d(line).dengmie));
            Assert.Empty(Picking.Rows(lines[0].QueryByName("x").Tables[0]));
            new WmsGoods { goodsId = "G1" }.Add();
            // goods and location resolve G1, and L1 with volType 1, once WmsGoods G1 exists.
            Assert.Equal(("G1", "L1", 1), (lines[0].goods.goodsId, lines[0].location.locationId, lines[0].location.volType));

            // removeRequest for SO1 returns 1 and leaves one WmsOutPick row.
            Assert.Equal(1, new WmsOutPick().removeRequest("SO1"));
            Assert.Equal(1, new WmsOutPick().QueryCount());
        }
    }
}
