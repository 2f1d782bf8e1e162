/*
 * Goods-unit model that swaps in GoodsUnit_Imp as its implementation and adds QueryByName, a
 * custom query that takes a name through the shared parameter array.
 */
using System;
using System.Data;

using System.Data.SqlClient;


namespace ZalviRo.wms.Data.Model
{
　　
   [Serializable]
    public class GoodsUnit : GoodsUnit_base
    {
        public GoodsUnit() : base() { }

        public GoodsUnit(int id) : base(id) { }

        public GoodsUnit(System.Data.DataRow dr) : base(dr) { }

        protected override void getImp()
        {
            model_imp = new GoodsUnit_Imp();
        }

        /// <summary> 根据名称查询商品单位 </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public DataSet QueryByName(string name)
        {
            // Slot 0 must hold the name before CustQuery(100) runs.
            cmdParameters[0] = name;
            return CustQuery(100);
        }
    }
}
