/*
 * Runs the staff models against a database fixture. The static Staff helper creates departments
 * and employees through the models' Add methods and turns a DataTable column into a string array.
 * Three test classes use it to check log-in, department membership, roles and their authorities,
 * the online list, warehouse-scoped authorities, deletes, and department and authority lookups.
 * Each class takes its own Database class fixture, and the counts it asserts assume only the rows
 * that class inserts.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using ZalviRo.Utils;
using ZalviRo.wms.Data.Model;

namespace ZalviRo.Wms.Data.Tests
{
    /// <summary>Departments and employees stored through the models, as J1..J6 need them.</summary>
    static class Staff
    {
        /// <summary>
        /// Builds a Department from the arguments and returns what Add returns, which the tests
        /// treat as the new department's ID. Manager, master and type default to 0 and the address
        /// to empty, so callers name only the fields a case needs.
        /// </summary>
        public static int Dept(string name, int manager = 0, int master = 0, int type = 0, string address = "")
        {
            var d = new Department { dep_name = name, dep_manager = manager, dep_mastdept = master, dep_type = type, svrAdress = address };
            return d.Add();
        }

        // Employee.Add also links the employee to em_dept through T_DEPTEMP
        public static int Emp(string name, int dept, string account = "", string passwd = "")
        {
            // em_dept holds the department ID as text, and the job code is the same for every
            // employee made here.
            var e = new Employee { em_name = name, em_dept = dept.ToString(), em_jobcode = "职员", em_account = account, em_passwd = passwd };
            e.Add();
            // The ID is read from the object after Add, so this relies on Add filling e.ID.
            return e.ID;
        }

        /// <summary>
        /// Reads one column of every row as text in the table's own row order, so asserts built on
        /// Col also check the order the query returns.
        /// </summary>
        public static string[] Col(DataTable t, string column) => t.Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
        /// <summary>
        /// The ordinal sort makes the comparison independent of both the query's row order and
        /// culture collation.
        /// </summary>
        public static string[] Sorted(DataTable t, string column) => Col(t, column).OrderBy(v => v, StringComparer.Ordinal).ToArray();
    }

    /// <summary>J1: log in, departments and members, roles and authorities.</summary>
    public class J1StaffTests : IClassFixture<Database>
    {
        [Fact]
        public void Staff_log_in_and_see_their_departments_roles_and_menus()
        {
            // Two employees go into store and one into money; the later counts (three active
            // links, two store members) depend on exactly these rows.
            int store = Staff.Dept("仓储部"), money = Staff.Dept("财务部");
            int zhang = Staff.Emp("张三", store, "zhang", "pw1"), li = Staff.Emp("李四", store, "li", "pw2");
            Staff.Emp("王五", money, "wang", "pw3");

            // With a password, ValidUser returns the employee's ID on a match and -1 otherwise;
            // the one-argument overload only reports whether the account exists.
            Assert.Equal(zhang, new Employee().ValidUser("zhang", "pw1"));
            Assert.Equal(-1, new Employee().ValidUser("zhang", "wrong"));
            Assert.True(new Employee().ValidUser("li"));
            Assert.False(new Employee().ValidUser("nobody"));
            var me = new Employee();
            Assert.False(me.login("zhang", "wrong"));
            Assert.True(me.login("zhang", "pw1"));
            var again = new Employee();
            // A token taken from a freshly loaded employee logs a different object in and fills
            // its fields, as em_name shows.
            Assert.True(again.login(new Employee(zhang).token));
            Assert.Equal("张三", again.em_name);

            Assert.Equal(new[] { "张三", "李四" }, Staff.Sorted(new Employee().GetActivedEmplyeesByDept(store), "em_name"));
            // Assert.Single also proves that no second employee carries the name set on the query
            // object.
            Assert.Equal(li, Convert.ToInt32(Assert.Single(new Employee { em_name = "李四" }.QueryByName().Tables[0].Rows.Cast<DataRow>())["ID"]));
            Assert.Equal(3, new DeptEmp().GetActivedEmpDept().Rows.Count);
            Assert.Equal(2, new Department(store).QueryMembers().Rows.Count);
            Assert.Equal(new[] { "仓储部" }, Staff.Col(new Employee(li).GetDepartments(), "dep_name"));

            // keeper is the approving role. The second role gets no links and is used only by the
            // name lookup at the end.
            int keeper = new Role { role_name = "仓管", role_4Approve = true }.Add();
            new Role { role_name = "访客" }.Add();
            new RoleEmp { re_role = keeper, re_employee = zhang, warehouse = 1 }.Add();
            // stockIn has auth_order 2 and stockOut has 1, so the role's list comes back with
            // stockOut first.
            int stockIn = new Authority { auth_name = "入库", auth_link = "/in", auth_order = 2 }.Add();
            int stockOut = new Authority { auth_name = "出库", auth_link = "/out", auth_order = 1 }.Add();
            new Authority { auth_name = "首页", auth_link = "/home", auth_public = true }.Add();
            new RoleAuthority { ra_role = keeper, ra_authority = stockIn }.Add();
            new RoleAuthority { ra_role = keeper, ra_authority = stockOut }.Add();

            var ra = new RoleAuthority();
            Assert.Equal(new[] { "出库", "入库" }, Staff.Col(ra.GetAuthByRole(keeper), "auth_name"));
            // GetAuthorityList gives the same links in upper case and in the same order. li holds
            // no role, so he gets none, and the public authority appears only in the public list.
            Assert.Equal(new object[] { "/OUT", "/IN" }, ra.GetAuthorityList(zhang).ToArray());
            Assert.Empty(ra.GetAuthorityList(li));
            Assert.Equal(new object[] { "/HOME" }, ra.GetPublicAuthorityList().ToArray());
            Assert.Equal(new[] { "仓管" }, Staff.Col(ra.GetRoleByEm(zhang), "role_name"));
            // Only roles flagged role_4Approve appear in the approve list.
            Assert.Equal(new object[] { "仓管" }, ra.GetApproveRoleList(zhang).ToArray());
            Assert.Equal(new[] { "仓管" }, Staff.Col(ra.GetRoleListByAuth(stockIn), "role_name"));
            // GetEmListByRole rows carry the department name of each employee holding the role.
            Assert.Equal(new[] { "仓储部" }, Staff.Col(ra.GetEmListByRole(keeper), "dep_name"));
            Assert.Equal(new[] { "张三" }, Staff.Col(ra.GetEmListByAuth(stockOut), "em_name"));
            Assert.Single(new Role { role_name = "访客" }.QueryByName().Tables[0].Rows);
        }
    }

    /// <summary>
    /// Checks the online list, the warehouse filter on an employee's authorities, and that deleting
    /// an employee, role links and a department shows in the lookups.
    /// </summary>
    public class J1StaffRuleTests : IClassFixture<Database>
    {
        [Fact]
        public void Warehouse_filter_online_list_and_deletes_reach_the_links()
        {
            int dept = Staff.Dept("配送部");
            int a = Staff.Emp("甲", dept, "a"), b = Staff.Emp("乙", dept, "b");
            // Only b is set online, by Update on a loaded employee, and the online list returns
            // account names.
            var online = new Employee(b) { em_isOnline = true };
            online.Update();
            Assert.Equal(new object[] { "b" }, new Employee().GetUsersOnLine().ToArray());

            int role = new Role { role_name = "拣货" }.Add();
            // The role link is made for warehouse 7, so asking with 7 finds the one authority and
            // asking with 8 finds none.
            new RoleEmp { re_role = role, re_employee = a, warehouse = 7 }.Add();
            new RoleAuthority { ra_role = role, ra_authority = new Authority { auth_name = "拣货", auth_link = "/pick" }.Add() }.Add();
            var ra = new RoleAuthority();
            Assert.Single(ra.GetAuthByEm(a, 7).Rows);
            Assert.Empty(ra.GetAuthByEm(a, 8).Rows);

            new Employee(a).Delete();
            Assert.Equal(new[] { "乙" }, Staff.Col(new Employee().GetActivedEmplyeesByDept(dept), "em_name"));
            // Both Delete calls take the role ID and remove that role's links, one each here;
            // afterwards neither the role's authorities nor a's roles are found.
            Assert.Equal(1, ra.Delete(role));
            Assert.Empty(ra.GetAuthByRole(role).Rows);
            Assert.Equal(1, new RoleEmp().Delete(role));
            Assert.Empty(ra.GetRoleByEm(a).Rows);
            // After the department is deleted, both its active member list and b's department list
            // come back empty.
            new Department(dept).Delete();
            Assert.Empty(new Employee().GetActivedEmplyeesByDept(dept).Rows);
            Assert.Empty(new Employee(b).GetDepartments().Rows);
        }
    }

    /// <summary>
    /// Looks departments up by name, manager, server address and type, and looks authorities up by
    /// their public flags, category level and name.
    /// </summary>
    public class J1DepartmentAuthorityTests : IClassFixture<Database>
    {
        [Fact]
        public void Departments_and_authorities_are_found_by_name_manager_address_and_kind()
        {
            // The boss is created in department 0 first, so that the head office can name him as
            // its manager.
            int boss = Staff.Emp("老板", 0);
            int hq = Staff.Dept("总部", manager: boss, address: "10.0.0.1");
            // Both branches under hq share its address. The type-2 department without a master
            // must not be returned by the address-and-type lookups.
            Staff.Dept("苏州仓", master: hq, type: 2);
            Staff.Dept("无锡仓", master: hq, type: 1);
            Staff.Dept("外地仓", type: 2);

            // The object has no ID set, so UpdateByDept matches the row through dep_name and
            // writes dep_desc to one row.
            var dept = new Department { dep_name = "总部", dep_desc = "总部机关" };
            Assert.Equal(1, dept.UpdateByDept());
            Assert.Equal("总部机关", Staff.Col(dept.QueryByName().Tables[0], "dep_desc").Single());
            Assert.Equal(4, new Department(hq).QueryValidDepartment().Rows.Count);
            Assert.Equal(4, new Department().QuerywithMaster().Rows.Count);
            // QueryDepts returns the IDs of the departments the employee manages, as strings.
            Assert.Equal(new object[] { hq.ToString() }, new Department().QueryDepts(boss).ToArray());
            Assert.Equal(new[] { "苏州仓" }, Staff.Col(new Department().getDepts("10.0.0.1", (enumDepartmentType)2), "dep_name"));
            Assert.Equal(new[] { "无锡仓" }, Staff.Col(new Department().getDepts("10.0.0.1", (enumDepartmentType)1), "dep_name"));

            // One authority is public information, one is public, and the third is neither. The
            // first two are at auth_uplevel 0 with orders 2 and 1.
            new Authority { auth_name = "资料", auth_publicInfomation = true, auth_uplevel = 0, auth_order = 2 }.Add();
            new Authority { auth_name = "系统", auth_public = true, auth_uplevel = 0, auth_order = 1 }.Add();
            new Authority { auth_name = "报表", auth_uplevel = 1 }.Add();
            var au = new Authority { auth_name = "报表", auth_desc = "月报" };
            Assert.Equal(1, au.UpdateByDept());
            Assert.Equal("月报", Staff.Col(au.QueryByName().Tables[0], "auth_desc").Single());
            Assert.Equal(3, new Authority { dr = true }.QueryValidAuthority().Rows.Count);
            // The non-public query keeps the public-information authority. The category query
            // returns the two uplevel-0 authorities in auth_order, 1 before 2.
            Assert.Equal(new[] { "资料", "报表" }, Staff.Col(au.QueryNonePublicAuthority(), "auth_name"));
            Assert.Equal(new[] { "资料" }, Staff.Col(au.QueryPublicInfomation(), "auth_name"));
            Assert.Equal(new[] { "系统", "资料" }, Staff.Col(au.queryCateAuths(), "auth_name"));
        }
    }
}
