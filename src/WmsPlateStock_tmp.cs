/*
 * Extends the plate-stock temp model with three lookups: one record by plate and SKU, rows by
 * plate name, and detail rows for one plate. Each lookup writes its arguments into cmdParameters
 * slots before calling getModel or CustQuery with a numeric code, so the slots must be filled
 * before that call.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ZalviRo.wms.Data.Model
{
    [Serializable()]
    public class WmsPlateStock_tmp : WmsPlateStock_tmp_base
    {
        #region Constructor
        public WmsPlateStock_tmp() { }
        public WmsPlateStock_tmp(int id)
            : base (id)
        {
        }
        /// <summary>
        /// Runs the parameterless base constructor, so nothing is loaded until getModel(10) reads
        /// the two slots set just above.
        /// </summary>
        public WmsPlateStock_tmp(String plateId, int skuId)
        {
            cmdParameters[0] = plateId;
            cmdParameters[1] = skuId;
            getModel(10);//按照托盘和SKUID获取
        }
        public WmsPlateStock_tmp(DataRow dr)
            : base(dr)
        {
        }
        #endregion 

        #region custMethod
        /// <summary>
        /// 按托盘 名称条件查询
        /// </summary>
        /// <param name="name">托盘名称（模糊）</param>
        /// <returns></returns>
        public DataSet QueryByName(string name)
        {
            cmdParameters[0] = name;
            return CustQuery(100);//按托盘名称查询
        }
        /// <summary>
        /// 查询托盘物料详细内容
        /// </summary>
        /// <param name="plateId"></param>
        /// <returns></returns>
        public DataTable getPlateStockDetail(String plateId)
        {
            cmdParameters[0] = plateId;
            // Only the first table of the returned DataSet is passed back; any later tables are
            // dropped.
            return CustQuery(200).Tables[0];
        }
        #endregion

        protected override void getImp()
        {
            model_imp = new WmsPlateStock_tmp_Imp();
        }

    }
}
