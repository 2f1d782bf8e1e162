/*
 * Model class that installs Erp_purch_d_Imp as its data implementation and adds one lookup,
 * queryByNo, which stores the order number in parameter slot 0 and returns the whole DataSet of
 * custom query 100.
 */
using System;
using System.Data;
using ZalviRo.Utils;
using ZalviRo.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// 采购明细表接口
    /// </summary>
    [Serializable]
    public class Erp_purch_d : Erp_purch_d_base
    {
        public Erp_purch_d() : base() { }
        public Erp_purch_d(int id) : base(id) { }
        public Erp_purch_d(DataRow dr) : base(dr) { }
        protected override void getImp()
        {
            this.model_imp = new Erp_purch_d_Imp();
        }
        public DataSet queryByNo(string orderNo)
        {
            cmdParameters[0] = orderNo;
            return CustQuery(100);
        }
    }
         
}
