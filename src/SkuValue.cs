/*
 * Model class that installs SkuValue_Imp as its data implementation and adds QueryByName. That
 * method stores the name in parameter slot 0 and returns the whole DataSet of custom query 100
 * rather than one table.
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
    /// 规格资源类接口。SkuValue（规格值）目前的接口
    /// 数据表 v_skuValues 中字段为技术参数
    /// </summary>
    [Serializable]
    public class SkuValue : SkuValue_base
    {
        public SkuValue() : base() { }
        public SkuValue(int id) : base(id) { }
        public SkuValue(DataRow dr) : base(dr) { }
        protected override void getImp()
        {
            this.model_imp = new SkuValue_Imp();
        }
        public DataSet QueryByName(string name)
        {
            this.cmdParameters[0] = name;
            return this.CustQuery(100);
        }
    }
}
