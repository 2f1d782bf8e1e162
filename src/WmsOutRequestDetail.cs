/*
 * Model class that installs WmsOutRequestDetail_Imp as its data implementation and adds
 * QueryByName, which stores the name in parameter slot 0 and returns the full DataSet of custom
 * query 100.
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
    public class WmsOutRequestDetail : WmsOutRequestDetail_base
    {
        public WmsOutRequestDetail() : base() { }
        public WmsOutRequestDetail(int id) : base(id) { }
        public WmsOutRequestDetail(DataRow dr) : base(dr) { }
        protected override void getImp()
        {
            this.model_imp = new WmsOutRequestDetail_Imp();
        }
        public DataSet QueryByName(string name)
        {
            this.cmdParameters[0] = name;
            return this.CustQuery(100);
        }
    }
}
