/*
 * Model class backed by WmsPlateStock_Imp. It can load a stock record by SKU and plate, return a
 * plate's stock rows, and run operation 300 for a plate through clearPlate, which is internal to
 * the assembly.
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
    public class WmsPlateStock : WmsPlateStock_base
    {
        public WmsPlateStock() : base() { }
        public WmsPlateStock(int id) : base(id) { }
        public WmsPlateStock(DataRow dr) : base(dr) { }

        public WmsPlateStock(int skuId, string plateId)
        {
            // Sets the properties, then fills slots 0 and 1 with the SKU id and plate id, in that
            // order, before getModel(10) loads the matching record.
            this.skuId = skuId;
            this.plateId = plateId;
            this.cmdParameters[0] = skuId;
            this.cmdParameters[1] = plateId;
            this.getModel(10);
        }
        protected override void getImp()
        {
            this.model_imp = new WmsPlateStock_Imp();
        }
        public DataSet QueryByName(string name)
        {
            this.cmdParameters[0] = name;
            return this.CustQuery(100);
        }
        /// <summary>
        /// 根据托盘号获取库存数据
        /// </summary>
        public DataTable getPlateStock(string plateId)
        {
            this.cmdParameters[0] = plateId;
            return this.CustQuery(200).Tables[0];

        }
        internal void clearPlate(string plateId)
        {
            cmdParameters[0] = plateId;
            this.CustOper(300);
        }
    }
}
