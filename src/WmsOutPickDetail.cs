/*
 * Pick-detail model. It adds a name query, cached goods and location objects built from this row's
 * fields, and updateErpSaleDetail_deng, which finds sale-detail rows through query 300 and sets a
 * flag on each one.
 */
using System;
using System.Data;
using ZalviRo.Data;
namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// 3.3.3 拣货单明细
    /// </summary>
    [Serializable]
    public class WmsOutPickDetail : WmsOutPickDetail_base
    {
        public WmsOutPickDetail()
        { }
        public WmsOutPickDetail(int id):base(id)
        { }
        public WmsOutPickDetail(System.Data.DataRow dr):base(dr)
        { }

        protected override void getImp()
        {
            model_imp = new WmsOutPickDetail_Imp();
        }
        //1.id
        //2不用删除
        //3不用修改

        #region bussiness logic

        #region Query
        public DataSet QueryByName(string name)
        {
            #region
            cmdParameters[0] = name;
            return CustQuery(100);
            #endregion
        }

        #endregion
        #endregion

        #region expand methods
        private WmsGoods _goods;
        public WmsGoods goods
        {
            get
            {
                // The goods object is built on first access and then cached, so later changes to
                // goodsId, skuId, batch or whtype do not rebuild it.
                if (_goods == null)
                {
                    // whtype is cast straight to enumWhType, and C# accepts any int in such a
                    // cast.
                    _goods = new WmsGoods(this._goodsId , this._skuId, this._batch, (Utils.enumWhType)this._whtype);
                }
                return _goods;
            }
        }

        private Wmslocation _location;
        public Wmslocation location
        {
            get
            {
                // Cached the same way as goods; changing locationId afterwards keeps the old
                // Wmslocation.
                if (_location == null)
                {
                    _location = new Wmslocation(this.locationId);
                }
                return _location;
            }
        }
        #endregion


        #region--20150403

        public void updateErpSaleDetail_deng(bool isOn)
        {
            #region
            cmdParameters[0] = pickOrderNo;
            cmdParameters[1] = locationId;
            cmdParameters[2] = count;
            cmdParameters[3] = skuId;//--20150416
            // The slots hold pick number, location, count and SKU id from this row, and only the
            // first table is read.
            System.Data.DataTable dt = CustQuery(300).Tables[0];
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                // The id column goes through ToString and Convert.ToInt32, so a non-numeric value
                // throws FormatException; an empty table updates nothing.
                int id = Convert.ToInt32(dr["id"].ToString());
                Erp_sale_d erpSale = new Erp_sale_d(id);
                // isOn true sets liangdeng and false sets dengmie, leaving the other flag as
                // loaded. Each row is loaded and saved with its own Update call.
                if (isOn)
                {
                    erpSale.liangdeng = true;
                }
                else
                {
                    erpSale.dengmie = true;
                }
                erpSale.Update();
            }
            #endregion
        }

        #endregion

    }
}
