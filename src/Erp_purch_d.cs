using System;
using System.Data;
using ZalviRo.Utils;
using ZalviRo.Data;
using ZalviRo.Data.BaseFact;
using ZalviRo.Data.CustomBaseFact;
using System.Data.SqlClient;
using ZalviRo.Data.LogicService;
using ZalviRo.Data.BaseObject;
using ZalviRo.wms.Utils.FileFact;
using ZalviRo.Utils.DataFilter;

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
