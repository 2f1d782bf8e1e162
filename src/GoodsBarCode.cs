/*
 * Barcode model that swaps in GoodsBarCode_Imp through getImp and adds QueryByName, a custom query
 * run through the base class.
 */
using System;
using System.Data;

using System.Data.SqlClient;


namespace ZalviRo.wms.Data.Model
{
　　
   [Serializable]
    public class GoodsBarCode : GoodsBarCode_base
    {
        public GoodsBarCode() : base() { }

        public GoodsBarCode(int id) : base(id) { }

        public GoodsBarCode(System.Data.DataRow dr) : base(dr) { }

        protected override void getImp()
        {
            model_imp = new GoodsBarCode_Imp();
        }

        /// <summary> 根据名称查询 </summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        public DataSet QueryByName(string name)
        {
            // The name must be in slot 0 of cmdParameters before CustQuery(100) runs.
            cmdParameters[0] = name;
            return CustQuery(100);
        }
    }
}
