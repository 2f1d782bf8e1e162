/*
 * Model class for business documents that builds on its base type, supplies the implementation
 * object the base works through, and adds one custom query by name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// 业务单据表(入库单，出库单，移库单)的映射,用于增创改查该表的记录
	/// </summary>
    [Serializable]
    public class Erp_bussinessDoc : Erp_bussinessDoc_base
    {
        public Erp_bussinessDoc()
            : base()
        {
        }

        public Erp_bussinessDoc(int id)
            : base(id)
        {
        }

        public Erp_bussinessDoc(DataRow dr)
            : base(dr)
        {
        }

        protected override void getImp()
        {
            this.model_imp = new Erp_bussinessDoc_Imp();
        }

        public DataSet QueryByName(string name)
        {
            // The name must go into shared parameter slot 0 before CustQuery runs with operation
            // code 100, because the slot is read during that call.
            this.cmdParameters[0] = name;
            return this.CustQuery(100);
        }

    }
}
