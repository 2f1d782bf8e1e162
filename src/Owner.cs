/*
 * Model class that installs Owner_Imp as its data implementation and exposes three numbered custom
 * calls: a name lookup returning a DataSet (100), an operation returning CustOper's int result
 * (200), and a query of which only the first table is returned (300).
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
    public class Owner : Owner_base
    {
        public Owner() : base() { }
        public Owner(int id) : base(id) { }
        public Owner(DataRow dr) : base(dr) { }
        protected override void getImp()
        {
            this.model_imp = new Owner_Imp();
        }
        public DataSet QueryByName(string name)
        {
            this.cmdParameters[0] = name;
            return this.CustQuery(100);
        }
        public int syncOwner()
        {
            return this.CustOper(200);
        }
        public DataTable getActiveOwners()
        {
            return this.CustQuery(300).Tables[0];
        }
    }
}
