/*
 * Adds named queries and operations to WmsStockPandian_base, each filling cmdParameters slots and
 * running a numbered query or operation through model_imp, which getImp sets to
 * WmsStockPandian_Imp. Before sending a condition string, createDetailMirror and finishPandian
 * turn it into a fragment joined by " and " using BaseModel's getCondition.
 */
using System;
using System.Data;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class WmsStockPandian : WmsStockPandian_base
    {
        #region 构造函数
        public WmsStockPandian() { }
        public WmsStockPandian(int id) : base(id) { }
        public WmsStockPandian(DataRow dr): base(dr) { }
        #endregion

        #region 获取对象实现类
        protected override void getImp()
        {
            model_imp = new WmsStockPandian_Imp();
        }
        #endregion

        #region 共通查询
        /// <summary>
        /// BaseModel's parameterless constructor runs first, so model_imp exists before this loads
        /// the object through operation 100 with orderNo in slot 0. QueryByName sends the same
        /// number through CustQuery.
        /// </summary>
        public WmsStockPandian(string orderNo)
        {
            cmdParameters[0] = orderNo;
            getModel(100);
        }
        #endregion

        #region 自定义操作

        /// <summary>
        /// 根据盘点订单名称查询
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public DataSet QueryByName(string name)
        {
            cmdParameters[0] = name;
            return CustQuery(100);
        }
        /// <summary>
        /// 产生盘点明细
        /// </summary>
        /// <returns></returns>
        public void createDetailMirror()
        {
          
            // getCondition turns this object's condition into a fragment, e.g. "a=1;b=2" into "
            // and a=1 and b=2". An empty condition, the field's default, gives an empty string,
            // while null would fail inside Split.
            string condition = getCondition(this.condition);
            cmdParameters[0] = condition;
            cmdParameters[1] = this.orderNo;
            // The operator comes from the inherited _operater field through the operater property,
            // so it must be set before the call.
            cmdParameters[2] = this.operater;
            this.CustOper(200);
        }
        /// <summary>
        /// 盘点结余
        /// </summary>
        /// <param name="orderNo">盘点订单号</param>
        /// <returns></returns>
        public DataTable getPandianBanlance(string orderNo)
        {
            cmdParameters[0] = orderNo;
            return this.CustQuery(300).Tables[0];
        }
        /// <summary>
        /// 盘点结余明细
        /// </summary>
        /// <param name="orderNo"></param>
        /// <param name="goodsId"></param>
        /// <param name="startpage"></param>
        /// <param name="endpage"></param>
        /// <returns></returns>
        public DataSet getPandianBanlanceDetail(string orderNo,int startpage,int endpage, string goodsId="")
        {
            // Slot order is orderNo, goodsId, startpage, endpage. goodsId defaults to an empty
            // string when omitted.
            cmdParameters[0] = orderNo;
            cmdParameters[1] = goodsId;
            cmdParameters[2] = startpage;
            cmdParameters[3] = endpage;
            return this.CustQuery(400);
        }

        /// <summary>
        /// 盘点单
        /// </summary>
        /// <param name="orderNo"></param>
        /// <returns></returns>
        public DataTable getPandianOrder(string orderNo)
        {
            cmdParameters[0] = orderNo;
            return this.CustQuery(500).Tables[0];
        }
        /// <summary>
        /// 盘点明细
        /// </summary>
        /// <param name="orderNo"></param>
        /// <returns></returns>
        public DataTable getPandianBanlanceDetail(string orderNo)
        {
            // This overload runs operation 600 and returns its first table, while the
            // four-argument overload runs 400 and returns the whole DataSet.
            cmdParameters[0] = orderNo;
            return this.CustQuery(600).Tables[0];
        }

        /// <summary>
        /// 删除订单相关的盘点差异数据
        /// </summary>
        /// <param name="orderNo"></param>
        /// <returns></returns>
        public int deleteAdjust(string orderNo)
        {
            cmdParameters[0] = orderNo;

            // Returns the count model_imp reports for operation 700.
            return this.CustOper(700);
        }
        /// <summary>
        /// 获取盘点单
        /// </summary>
        /// <param name="ownerId"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public DataTable getPandianOrders(int ownerId, int status)
        {
            cmdParameters[0] = ownerId;
            cmdParameters[1] = status;
            return CustQuery(800).Tables[0];
        }

        /// <summary>
        /// 完成盘点
        /// </summary>
        /// <param name="orderNo"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public  bool finishPandian(string orderNo,string condition)
        {
            // Returns false without touching the database when ID is 0, as in an object built with
            // the parameterless constructor. Otherwise it returns true only when operation 900
            // reports more than zero rows. Only slot 0 is set here.
            if (this.ID == 0) return false;
            cmdParameters[0] = getCondition(condition);
            return this.CustOper(900)>0;
        }
        #endregion
    }

}
