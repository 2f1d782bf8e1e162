/*
 * Checks news listings by category, lessons with their trainees, work plans by day with numbered
 * details, and the setup routines. Those routines empty the project and news tables or run a SQL
 * text. Each test builds its own rows, and the IDs returned by Add and the Staff helpers link the
 * later rows.
 */
using System.Linq;
using Xunit;
using ZalviRo.wms.Data.Model;

namespace ZalviRo.Wms.Data.Tests
{
    /// <summary>J2 news, J5 lessons, J6 work plans.</summary>
    public class J2J5J6Tests : IClassFixture<Database>
    {
        [Fact]
        public void News_are_listed_by_category_top_category_and_marquee()
        {
            // A top category with three children: 通知 and 滚动 are public, 滚动 is also marquee, and 内部
            // is neither.
            int top = new Authority { auth_name = "公告", auth_uplevel = 0, auth_publicInfomation = true }.Add();
            int notice = new Authority { auth_name = "通知", auth_uplevel = top, auth_publicInfomation = true }.Add();
            int scroll = new Authority { auth_name = "滚动", auth_uplevel = top, auth_publicInfomation = true, auth_marqueen = true }.Add();
            new Authority { auth_name = "内部", auth_uplevel = top }.Add();
            new PublicNews { news_title = "停电", news_authority = notice }.Add();
            new PublicNews { news_title = "盘点", news_authority = notice }.Add();
            new PublicNews { news_title = "欢迎", news_authority = scroll }.Add();

            var news = new PublicNews();
            Assert.Equal(new[] { "停电", "盘点" }, Staff.Sorted(news.QueryByAuth(notice), "news_title"));
            Assert.Empty(news.QueryByAuth(999).Rows);
            // Of these categories only 通知, which is public and not marquee, is listed; top itself
            // is not.
            Assert.Equal(new[] { "通知" }, Staff.Col(news.QueryTopCatagory(), "auth_name"));
            // Lists the news of marquee categories: 欢迎 under 滚动.
            Assert.Equal(new[] { "欢迎" }, Staff.Col(news.QueryMarqueen(), "news_title"));
        }

        [Fact]
        public void Lessons_list_their_trainees_and_are_withdrawn()
        {
            int dept = Staff.Dept("培训部");
            int a = Staff.Emp("周一", dept), b = Staff.Emp("郑二", dept);
            int cat = new LessonCategory { lc_name = "安全" }.Add();
            int fire = new Lesson { le_category = cat, le_name = "消防" }.Add();
            new Lesson { le_category = cat, le_name = "叉车" }.Add();
            // cat + 1 names no category created here, so this lesson must not show in the listing
            // of cat.
            new Lesson { le_category = cat + 1, le_name = "财务" }.Add();
            new TrainingDetail { train_lesson = fire, train_student = a, train_score = 90 }.Add();
            new TrainingDetail { train_lesson = fire, train_student = b, train_score = 80 }.Add();

            Assert.Equal(new[] { "叉车", "消防" }, Staff.Sorted(new Lesson().GetActivedLessonsByCat(cat), "le_name"));
            // The no-argument form uses the ID of the loaded category.
            Assert.Equal(2, new LessonCategory(cat).GetActivedLessonsByCat().Rows.Count);
            Assert.Equal(new[] { "周一", "郑二" }, Staff.Sorted(new Lesson().GetEmpByLesson(fire), "em_name"));
            Assert.Equal(new[] { "消防" }, Staff.Col(new Employee().GetLessons(a), "le_name"));
            // QueryByName filters on the train_lesson set on the object.
            Assert.Equal(2, new TrainingDetail { train_lesson = fire }.QueryByName().Tables[0].Rows.Count);

            // Delete reports 2; afterwards neither trainee is listed for the lesson, nor the
            // lesson for b.
            Assert.Equal(2, new Lesson().Delete(fire));
            Assert.Empty(new Lesson().GetEmpByLesson(fire).Rows);
            Assert.Empty(new Employee().GetLessons(b).Rows);
        }

        [Fact]
        public void Work_plans_are_found_by_day_and_numbered()
        {
            int emp = Staff.Emp("孙三", 0);
            int plan = new Workplan { wp_emp = emp, wp_date = "2024-03-05" }.Add();
            new Workplan { wp_emp = emp, wp_date = "2024-03-06" }.Add();
            new WorkplanDetail { wpd_workplan = plan, wpd_number = 1, wpd_content = "收货" }.Add();
            new WorkplanDetail { wpd_workplan = plan, wpd_number = 2, wpd_content = "上架" }.Add();

            var wp = new Workplan();
            Assert.Equal(new[] { "上架", "收货" }, Staff.Sorted(wp.getWorkplanDetails(emp, "2024-03-05"), "wpd_content"));
            // A day with no plan returns no rows and leaves wp's ID at 0.
            Assert.Empty(wp.getWorkplanByDate(emp, "2024-03-07").Rows);
            Assert.Equal(0, wp.ID);
            // A match loads the plan into wp, setting its ID and wp_emp.
            Assert.Single(wp.getWorkplanByDate(emp, "2024-03-05").Rows);
            Assert.Equal(plan, wp.ID);
            Assert.Equal(emp, wp.wp_emp);
            // One more than the highest wpd_number: 2 + 1 = 3. An ID with no details gives 1.
            Assert.Equal(3, wp.getNextNumber(plan));
            Assert.Equal(1, wp.getNextNumber(plan + 1));
            Assert.Equal(2, new WorkplanDetail { wpd_workplan = plan }.QueryByName().Tables[0].Rows.Count);
        }
    }

    /// <summary>J7: clearing projects and news, running a SQL text.</summary>
    public class J7SetupTests : IClassFixture<Database>
    {
        [Fact]
        public void Setup_clears_projects_and_news_and_runs_sql()
        {
            for (int i = 0; i < 2; i++)
            {
                int prj = new Project { pj_name = "项目" + i }.Add();
                new ProjectDetail { pd_project = prj }.Add();
                new ProjectApproveList { pa_id = prj }.Add();
                new PublicNews { news_title = "新闻" + i }.Add();
            }
            var setup = new Setup();
            // exeSql returns the query's result as a table: two projects so far.
            Assert.Equal("2", setup.exeSql("SELECT COUNT(*) FROM t_Project").Rows[0][0].ToString());
            setup.initializingProjects();
            // Projects, their details and their approvals are all emptied, while the two news rows
            // stay until initializingNews.
            Assert.Equal(0, new Project().QueryCount() + new ProjectDetail().QueryCount() + new ProjectApproveList().QueryCount());
            Assert.Equal(2, new PublicNews().QueryCount());
            setup.initializingNews();
            Assert.Equal(0, new PublicNews().QueryCount());
        }
    }
}
