/*
 * Outbound-detail model with a lazily built goods object, a stock-count lookup and a pick-state
 * update. Each call fills cmdParameters slots and runs a fixed custom operation through the
 * handler that getImp installs.
 */
using System;

namespace ZalviRo.wms.Data.Model
{
    using System.Data.SqlClient;
    using System.Data;
    using ZalviRo.Data.BaseObject;
    using ZalviRo.Utils;

    [Serializable]
    public class WmsOutDetail : WmsOutDetail_base
    {
        WmsGoods _goods;
        public WmsOutDetail() { }
        public WmsOutDetail(int id) : base (id) { }
        public WmsOutDetail(DataRow dr)
            : base(dr)
        {
        }
        protected override void getImp()
        {
            model_imp = new WmsOutDetail_Imp();
        }

        public DataSet QueryByName(string name) {
            cmdParameters[0] = name;
            return CustQuery(100);
        }

        public WmsGoods goods
        {
            get
            {
                if (this._goods == null)
                {
                    // The goods object is built once, on first access, from goodsId, skuId and
                    // batch; later changes to those fields do not rebuild it.
                    this._goods = new WmsGoods(this._goodsId, this._skuId, this._batch, enumWhType.cWareHouse);
                }
                return this._goods;
            }
        }

        public decimal getGoodsStockCnt()
        {
            // Passes -1 in slot 2, where the other overload passes an enumWhLocVol value.
            return this.getGoodsStockCnt(-1);
        }

        private decimal getGoodsStockCnt(int locVolType)
        {
            cmdParameters[0] = this._goodsId;
            cmdParameters[1] = this._batch;
            cmdParameters[2] = locVolType;
            // The query runs outside the try, so its errors propagate; only reading the result is
            // guarded. The first column of the first row is returned, so "12.5" gives 12.5, while
            // no rows or an unparsable value gives 0.
            DataTable goodsTable = CustQuery(200).Tables[0];
            try
            {
                foreach (DataRow row in goodsTable.Rows)
                {
                    return Convert.ToDecimal(row[0].ToString());
                }
            }
            catch (Exception e)
            {
                return 0;
            }
            return 0;
        }

        public decimal getGoodsStockCnt(enumWhLocVol locVol)
        {
            return this.getGoodsStockCnt((int)locVol);
        }

        /// <summary>
        /// 更新出库明细单拣货状态
        /// </summary>
        /// <param name="dstate">明细拣货状态</param>
        public void updatePickState(enumOutStockDetailStatus dstate)
        {
            // The new state goes in slot 0 and the model's operater in slot 1 for operation 310.
            cmdParameters[0] = (int)dstate;
            cmdParameters[1] = this.operater;
            this.CustOper(310);
        }
    }
}
