/*
 * Model with its own handler from getImp and one extra Delete, which puts the given id in
 * cmdParameters slot 0, runs custom operation 100 and returns its int result.
 */
using System;

namespace ZalviRo.wms.Data.Model
{
    using System.Data.SqlClient;
    using ZalviRo.Data.BaseObject;
    using ZalviRo.Utils;

    [Serializable]
    public class RoleEmp : RoleEmp_base
    {
        public RoleEmp() { }
        public RoleEmp(int id) : base (id) { }
        protected override void getImp()
        {
            model_imp = new RoleEmp_Imp();
        }

        public int Delete(int roleId) {
            cmdParameters[0] = roleId;
            return CustOper(100);
        }
    }
}
