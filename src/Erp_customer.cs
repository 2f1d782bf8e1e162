/*
 * A customer entity that wires in Erp_customer_Imp as its data helper and adds a lookup by name on
 * top of Erp_customer_base.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class Erp_customer : Erp_customer_base
    {

        public Erp_customer()
        { }

        public Erp_customer(int id)
            : base(id)
        { }

        public Erp_customer(DataRow dr)
            : base(dr)
        { }        

        protected override void getImp()
        {
            model_imp = new Erp_customer_Imp();
        }

        #region 业务方法

        public DataSet QueryByName(string name)
        {
            // The name goes into slot 0 before CustQuery(100) runs, and the whole DataSet is
            // returned.
            cmdParameters[0] = name;
            return CustQuery(100);
        }        

        #endregion
    }
}
