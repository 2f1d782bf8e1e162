/*
 * Extends the sale outbound notice detail model with the same constructors as its base and swaps
 * in Erp_sale_d_Imp as the implementation. It adds QueryByName, which stores the name in the first
 * command parameter and runs custom query 100.
 */
using System;
using System.Data;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;
using System.Data.SqlClient;
namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// Title:Erp_sale_d, 销售出库通知单详细
    /// Version:v1.0
    /// Description:Erp_sale_d,$销售出库通知单详细$ implemention.
    /// </summary>
    [Serializable]
    public class Erp_sale_d : Erp_sale_d_base
    {
        public Erp_sale_d() : base() { }
        /// <summary>
        /// 默认构造函数，根据主键ID初始化
        /// </summary>
        public Erp_sale_d(int id) : base(id) { }

        /// <summary>
        /// 默认构造函数，根据DataRow获取对象模型
        /// </summary>
        public Erp_sale_d(DataRow dr) : base(dr) { }

        //以上构造函数都可以通过扩展进行扩展

        protected override void getImp()
        {
            model_imp = new Erp_sale_d_Imp();
        }

        public DataSet QueryByName(string name)
        {
            // Overwrites cmdParameters[0] on every call, so a later custom query on the same
            // instance sees the last name passed.
            cmdParameters[0] = name;
            return CustQuery(100);
        } 
    }
}
