/*
 * Checks flow tasks against seeded employees, pick lines, locations and stock. The checks cover
 * task lists filtered by status, partition and operater, per-task details, today's sums and the
 * kanban. A second class moves tasks from 未开始 to 已开始 per flow or per order. A third checks that
 * the sync log keeps one row per type and updates it.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using ZalviRo.Utils;
using ZalviRo.wms.Data.Model;

namespace ZalviRo.Wms.Data.Tests
{
    /// <summary>J23: flows and their tasks, handheld task lists, today's sums and the kanban.</summary>
    public class J23FlowTests : IClassFixture<Database>
    {
        /// <summary>
        /// Fails unless the table holds exactly one row, then returns that row.
        /// </summary>
        internal static DataRow One(DataTable t) => Assert.Single(t.Rows.Cast<DataRow>());
        /// <summary>
        /// Values of one column as sorted strings, so assertions don't depend on the row order a
        /// query returns.
        /// </summary>
        internal static string[] Col(DataTable t, string c) => t.Rows.Cast<DataRow>().Select(r => r[c].ToString()).OrderBy(s => s).ToArray();

        [Fact]
        public void Flow_tasks_show_in_the_task_list_and_todays_sums()
        {
            var zhang = new Employee { em_name = "张三", em_dept = "1" };
            zhang.Add();
            new RoleEmp { re_employee = zhang.ID, warehouse = 3 }.Add();   // works in partition 3
            // K1 and K2 share flow B01 of order O1 in partition 3 under zhang, with taskCnt 4 and
            // 2. K3 is in flow B02, partition 4, under operater 99, who has no employee row.
            new WmsFlow { task = "K1", flowNo = "B01", orderNo = "O1", type = 1, typeName = "拣货", taskPartion = 3, taskCnt = 4, operater = zhang.ID }.Add();
            new WmsFlow { task = "K2", flowNo = "B01", orderNo = "O1", type = 1, typeName = "拣货", taskPartion = 3, taskCnt = 2, operater = zhang.ID }.Add();
            new WmsFlow { task = "K3", flowNo = "B02", orderNo = "O2", type = 2, typeName = "上架", taskPartion = 4, taskCnt = 5, operater = 99 }.Add();
            new WmsOutPickPort { jobNo = "K1", pickOrderNo = "P1", locationId = "A1", count = 2 }.Add();
            new WmsOutPickPort { jobNo = "K1", pickOrderNo = "P1", locationId = "A2", count = 2 }.Add();
            // Three locations of volType 1 and one of volType 2; only A1 gets stock below, which
            // sets the used counts.
            foreach (var (loc, vol) in new[] { ("A1", 1), ("A2", 1), ("A3", 1), ("A4", 2) })
                new Wmslocation { locationId = loc, volType = vol }.Add();
            new WmsStock { locationId = "A1", count = 5 }.Add();

            var flow = new WmsFlow();
            // The first argument filters by status, and all three tasks are still in state 0. A
            // partition or operater of 0 applies no filter; the next two lines show each one
            // narrowing the list to K1 and K2.
            Assert.Equal(new[] { "K1", "K2", "K3" }, Col(flow.getTasks(0, 0, 0), "任务"));
            Assert.Equal(new[] { "K1", "K2" }, Col(flow.getTasks(0, 3, 0), "任务"));
            Assert.Equal(new[] { "K1", "K2" }, Col(flow.getTasks(0, 0, zhang.ID), "任务"));
            Assert.Equal(new[] { "K1", "K2" }, Col(flow.getFlowDetail("B01"), "任务"));
            Assert.Equal(new[] { "K1", "K2" }, Col(flow.getByFlowNo4Wince("B01"), "任务"));
            Assert.Equal(new[] { "A1", "A2" }, Col(flow.getTaskDetail("K1"), "locationId"));
            Assert.Equal(new[] { "A1", "A2" }, Col(flow.getTaskDetail4Wince("K1"), "货位"));
            Assert.Equal("B02", new WmsFlow("K3").flowNo);
            Assert.Equal("O2", One(flow.getTaskInfo("K3"))["orderNo"].ToString());
            Assert.Equal(0, new WmsFlow("K9").ID);   // an unknown task loads nothing

            DataTable byType = flow.getTodayTaskSum();
            // Counts tasks per type: type 1 has K1 and K2, type 2 has K3, giving 2 and 1. The
            // taskCnt fields are not summed here.
            Assert.Equal(new[] { "1", "2" }, Col(byType, "taskCnt"));
            DataTable byEmp = flow.getTodayEmpTaskSum();
            // Unlike the per-type sum, this adds taskCnt: 4 + 2 = 6 for zhang.
            Assert.Equal("6", byEmp.Rows.Cast<DataRow>().Single(r => r["emName"].ToString() == "张三")["taskCnt"].ToString());
            Assert.Equal(new[] { "99", "张三" }, Col(byEmp, "emName"));   // no such employee: the operater
            DataTable locs = flow.getTodayLocSum();
            // Row order is asserted here, with volType 2 first; row 1 is volType 1, with one used
            // location, A1.
            Assert.Equal(new[] { "2", "1" }, locs.Rows.Cast<DataRow>().Select(r => r["volType"].ToString()));
            Assert.Equal("1", locs.Rows[1]["usedCnt"].ToString());
            DataSet kanban = flow.getTodayKanban();
            Assert.Equal(5, kanban.Tables.Count);
            // One used location out of three of volType 1 gives 33.
            Assert.Equal("33", kanban.Tables[2].Select("volType = 1")[0]["usedPercent"].ToString());
            // Table 3 counts all three of today's tasks; table 4 repeats the per-type counts.
            Assert.Equal("3", One(kanban.Tables[3])["taskCnt"].ToString());
            Assert.Equal(new[] { "1", "2" }, Col(kanban.Tables[4], "taskCnt"));

            DataSet page = flow.Query(" and orderNo = 'O1'");
            Assert.Equal(new[] { "K1", "K2" }, Col(page.Tables[0], "task"));
            // Table 1 holds the total row count of the query.
            Assert.Equal(2, Convert.ToInt32(page.Tables[1].Rows[0][0]));
        }
    }

    /// <summary>J23: starting the tasks of a flow or of a whole order.</summary>
    public class J23FlowStartTests : IClassFixture<Database>
    {
        static string[] Col(DataTable t, string c) => J23FlowTests.Col(t, c);

        [Fact]
        public void Starting_moves_the_tasks_of_a_flow_or_an_order_from_new_to_started()
        {
            new WmsFlow { task = "S1", flowNo = "F1", orderNo = "X1", taskPartion = 8 }.Add();
            new WmsFlow { task = "S2", flowNo = "F1", orderNo = "X1", taskPartion = 8 }.Add();
            new WmsFlow { task = "S3", flowNo = "F2", orderNo = "X1", taskPartion = 8 }.Add();
            var flow = new WmsFlow();
            Assert.False(flow.isStarted("X1", "F1"));
            // Returns how many tasks it moved: S1 and S2 of flow F1, but not S3 of F2.
            Assert.Equal(2, flow.startTask("X1", "F1"));
            Assert.Equal(0, flow.startTask("X1", "F1"));   // already started
            Assert.True(flow.isStarted("X1", "F1"));
            Assert.False(flow.isStarted("X1", "F2"));
            // Loads the task of this order and flow that is in the given state.
            Assert.Equal("S3", new WmsFlow("X1", "F2", enumFlowTaskStatus.未开始).task);
            Assert.Equal(new[] { "S3" }, Col(flow.getTasks(0, 8, 0), "任务"));

            // Only S3 is still in 未开始, so one task is started for the whole order.
            Assert.Equal(1, flow.startAllTask("X1"));
            Assert.Empty(flow.getTasks(0, 8, 0).Rows);
            Assert.Equal(3, flow.getTasks((int)enumFlowTaskStatus.已开始, 8, 0).Rows.Count);
            // No task of F2 is left in 未开始, so nothing loads and ID stays 0.
            Assert.Equal(0, new WmsFlow("X1", "F2", enumFlowTaskStatus.未开始).ID);
        }
    }

    /// <summary>J24: the sync log keeps one row per type, updated by each sync.</summary>
    public class J24SyncLogTests : IClassFixture<Database>
    {
        [Fact]
        public void Sync_log_adds_a_type_once_then_updates_it()
        {
            new WmsSyncLog { type = 1, lastSyncTime = "2024-05-01 10:00:00", lastOrderNo = "S1" }.AddLog();
            // Same type again: the type 1 row is updated with S2 and the new time rather than
            // added, so the count below is 2.
            new WmsSyncLog { type = 1, lastSyncTime = "2024-05-02 11:00:00", lastOrderNo = "S2" }.AddLog();
            var other = new WmsSyncLog { type = 2, lastSyncTime = "2024-05-03 12:00:00", lastOrderNo = "R1" };
            other.AddLog();

            Assert.Equal(2, other.QueryCount());
            DataTable rows = other.Query("").Tables[0];
            DataRow first = rows.Select("type = 1").Single();
            Assert.Equal("S2", first["lastOrderNo"].ToString());
            // The time is stored as a datetime and comes back from Query as a DateTime.
            Assert.Equal(new DateTime(2024, 5, 2, 11, 0, 0), (DateTime)first["lastSyncTime"]);
            Assert.Equal("R1", new WmsSyncLog(other.ID).lastOrderNo);
            // no time given: SQL Server stores '' in a datetime as 1900-01-01, and the log stays readable
            new WmsSyncLog { type = 2, lastOrderNo = "R2" }.AddLog();
            var noTime = new WmsSyncLog(other.ID);
            Assert.Equal(("R2", new DateTime(1900, 1, 1)), (noTime.lastOrderNo, DateTime.Parse(noTime.lastSyncTime)));
            Assert.Empty(other.QueryByName("S2").Tables[0].Rows);   // the log has no names
        }
    }
}
