/*
 * Checks projects of March 2024: listings by master, department, year and month, score sums,
 * weight rebalancing and approval lists. It then checks files linked to projects, details,
 * departments and employees. The Project helper writes each project, stores its own ID as
 * pk_t_project and adds the detail row that the listing joins need.
 */
using System.Collections;
using System.Linq;
using Xunit;
using ZalviRo.wms.Data.Model;

namespace ZalviRo.Wms.Data.Tests
{
    /// <summary>J3 projects and approvals, J4 files.</summary>
    public class J3ProjectTests : IClassFixture<Database>
    {
        // a project of March 2024 with its monthly detail; its key pk_t_project is the row's ID, which the
        // joins (pj.pk_t_project = pd.pd_project) and balanceThePercent (new Project(pk_t_project)) use
        static int Project(string name, int master, int dept, int nextDept, int percent, string status, decimal score = 0)
        {
            var p = new Project { pj_name = name, pj_master = master, pj_dept = dept, pj_nextDept = nextDept, pj_percent = percent,
                pj_status = status, pj_planStartDate = "2024-03-05", pj_score = score, pj_progress = 50 };
            // The ID exists only after Add, so a second write stores it as pk_t_project.
            p.pk_t_project = p.Add();
            p.Update();
            // pd_planTarget carries the name so GetProjectDetails can be checked against it.
            new ProjectDetail { pd_project = p.ID, pd_year = "2024", pd_month = "3", pd_planTarget = name }.Add();
            return p.ID;
        }

        [Fact]
        public void Projects_are_listed_rebalanced_ranked_and_approved()
        {
            int store = Staff.Dept("仓储部"), boss = Staff.Dept("总经办");
            int zhang = Staff.Emp("张三", store), li = Staff.Emp("李四", store);
            int p1 = Project("盘点", zhang, store, boss, 20, "新增审核通过", 10);
            int p2 = Project("上架", zhang, store, boss, 20, "项目已分配", 6);
            int p3 = Project("补货", zhang, store, boss, 20, "项目完成");
            int idle = Project("搬迁", zhang, store, boss, 40, "新增待审核");
            // li's project has nextDept 0, so it is left out of the approval lists for boss.
            Project("培训", li, store, 0, 100, "新增审核通过", 3);

            var prj = new Project();
            // zhang's four projects for 2024 and month 3; the month can be omitted, and month 4
            // has none.
            Assert.Equal(4, prj.GetProjects(zhang, "2024", "3").Rows.Count);
            Assert.Equal(4, prj.GetProjects(zhang, "2024").Rows.Count);
            Assert.Empty(prj.GetProjects(zhang, "2024", "4").Rows);
            Assert.Equal(5, prj.GetProjectsByDept(store, "2024").Rows.Count);
            Assert.Equal(5, prj.GetProjectsByYearMonth("2024", "3").Rows.Count);
            Assert.Equal(5, prj.GetProjectsByYear("2024").Rows.Count);

            // score ranks: the scores of each employee's projects summed per month and per year
            var month = prj.GetSumProjectsByYearMonth("2024", "3").Rows.Cast<System.Data.DataRow>();
            // zhang has 10 + 6 + 0 + 0 = 16.00 and li has 3.00, both for period 3月; the values are
            // sorted ordinally because the query's row order is not asserted.
            Assert.Equal(new[] { "张三:16.00:3月", "李四:3.00:3月" },
                month.Select(r => $"{r["em_name"]}:{r["total_score"]:0.00}:{r["pd_period"]}").OrderBy(v => v, System.StringComparer.Ordinal));
            // The yearly sum gives one row per employee, with period 2024年.
            Assert.Equal(new[] { "2024年", "2024年" }, Staff.Col(prj.GetSumProjectsByYear("2024"), "pd_period"));

            // the three approved projects of 20% each become 33/33/33, then one takes the missing 1%;
            // a project not yet approved keeps its weight
            new Project(p1).balanceThePercent();
            // Sorted because which project takes the extra 1% is not asserted.
            int[] percents = new[] { p1, p2, p3 }.Select(id => new Project(id).pj_percent).OrderBy(v => v).ToArray();
            Assert.Equal(new[] { 33, 33, 34 }, percents);
            // idle is 新增待审核 and keeps its 40.
            Assert.Equal(40, new Project(idle).pj_percent);

            var lower = new ArrayList { boss };
            // The list with boss finds the four projects whose pj_nextDept is boss. store, the
            // department they come from, matches none, and an empty list gives no rows.
            Assert.Equal(4, prj.Get4ApproveListYear(lower, "2024").Rows.Count);
            Assert.Equal(4, prj.Get4ApproveListYearMonth(lower, "2024", "3").Rows.Count);
            Assert.Empty(prj.Get4ApproveListYearMonth(new ArrayList { store }, "2024", "3").Rows);
            Assert.Empty(prj.Get4ApproveListYear(new ArrayList(), "2024").Rows);

            new ProjectApproveList { pa_id = p1, pa_emp = li, pa_dept = store, pa_pass = true, pa_score = 9 }.Add();
            new ProjectApproveList { pa_id = p1, pa_emp = zhang, pa_dept = store }.Add();
            new ProjectApproveList { pa_id = p2, pa_emp = li, pa_dept = store }.Add();
            var pa = new ProjectApproveList();
            // Approvers of p1 with their names: li and zhang.
            Assert.Equal(new[] { "张三", "李四" }, Staff.Sorted(pa.GetApproveListByTastkId(p1), "em_name"));
            // The projects li is asked to approve, by pa_id: p1 and p2.
            Assert.Equal(new[] { p1, p2 }, pa.GetApproveListByApprover(li).Rows.Cast<System.Data.DataRow>().Select(r => (int)r["pa_id"]).OrderBy(v => v));

            Assert.Equal(new[] { "盘点" }, Staff.Col(new ProjectDetail().GetProjectDetails(p1), "pd_planTarget"));
        }

        [Fact]
        public void Files_are_found_by_project_detail_department_and_employee()
        {
            int dept = Staff.Dept("质检部");
            int wu = Staff.Emp("吴六", dept), zhao = Staff.Emp("赵七", dept);
            int prj = new Project { pj_name = "质检" }.Add();
            int pd = new ProjectDetail { pd_project = prj }.Add();
            // Only a.doc has a project detail; c.xls has type 2 and no project.
            new Filesmgr { File_type = 1, File_Project = prj, File_ProjectDetail = pd, File_Emp = wu, file_Dept = dept, file_dest = "a.doc" }.Add();
            new Filesmgr { File_type = 1, File_Project = prj, File_Emp = zhao, file_Dept = dept, file_dest = "b.doc" }.Add();
            new Filesmgr { File_type = 2, File_Emp = wu, file_Dept = dept, file_dest = "c.xls" }.Add();

            var files = new Filesmgr();
            Assert.Equal(new[] { "a.doc", "b.doc" }, Staff.Sorted(files.GetFilesByProject(prj), "file_dest"));
            Assert.Equal(new[] { "a.doc" }, Staff.Col(files.GetFilesByProjectDetail(pd), "file_dest"));
            // Department plus type 1 finds both project files but not c.xls, which has type 2.
            Assert.Equal(new[] { "a.doc", "b.doc" }, Staff.Sorted(files.GetFilesByDeptFileType(dept, 1), "file_dest"));
            Assert.Equal(new[] { "c.xls" }, Staff.Col(files.GetFilesByEmpFileType(wu, 2), "file_dest"));
            Assert.Equal(new[] { "a.doc" }, Staff.Col(new ProjectDetail(pd).GetFiles(), "file_dest"));
            // A detail with no ID loaded has no files.
            Assert.Empty(new ProjectDetail().GetFiles().Rows);
        }
    }
}
