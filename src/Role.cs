/*
 * Model class that installs Role_Imp as its data implementation; QueryByName runs custom query 100
 * without setting any parameter slot first.
 */
using System;
using System.Data;
using ZalviRo.Utils;
using ZalviRo.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class Role : Role_base
    {
        public Role() : base() { }
        public Role(int id) : base(id) { }
        protected override void getImp()
        {
            this.model_imp = new Role_Imp();
        }
        public DataSet QueryByName()
        {
            return this.CustQuery(100);
        }
    }
}
