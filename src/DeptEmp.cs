/*
 * Department–employee link model whose handler comes from getImp; each extra method writes its id
 * into cmdParameters slot 0 where needed, then runs a fixed custom operation code: 100 and 200
 * delete, and 300 returns its first table.
 */
using System;

namespace ZalviRo.wms.Data.Model
{
    using System.Data.SqlClient;
    using System.Data;
    using ZalviRo.Data.BaseObject;
    using ZalviRo.Utils;

    [Serializable]
    public class DeptEmp : DeptEmp_base
    {
        public DeptEmp() { }
        public DeptEmp(int id) : base(id) { }
        protected override void getImp()
        {
            model_imp = new DeptEmp_Imp();
        }

        public int Delete(int empId) {
            cmdParameters[0] = empId;
            return CustOper(100);
        }

        public int DeleteByDept(int deptId)
        {
            cmdParameters[0] = deptId;
            return CustOper(200);
        }

        public DataTable GetActivedEmpDept() {
            return CustQuery(300).Tables[0];
        }

    }
}
