/*
 * Loads receive-valid detail records and answers three custom lookups: by name, by a valid id, and
 * by a pre-inbound order plus a flow number. Each lookup writes its arguments into numbered
 * cmdParameters slots and then calls CustQuery with a fixed code, so the slots must be set before
 * that call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class Erp_receiveValidDetail : Erp_receiveValidDetail_base
    {
        public Erp_receiveValidDetail() { }

        public Erp_receiveValidDetail(int id)
            : base(id)
        {
        }

        public Erp_receiveValidDetail(DataRow dr)
            : base(dr)
        {
        }

        protected override void getImp()
        {
            model_imp = new Data.Model.Erp_receiveValidDetail_Imp();
        }

        #region 自定义数据库操作
        /// <summary>
        /// 根据名称获取数据
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public System.Data.DataSet QueryByName(string name)
        {
            this.cmdParameters[0] = name;
            return base.CustQuery(100);
        }
        public DataTable getRequestValidInDetail(int validId)
        {
            this.cmdParameters[0] = validId;
            // Only the first result table of code 200 is returned, and any further tables are
            // dropped.
            return base.CustQuery(200).Tables[0];
        }

        /// <summary>
        /// 根据预入库处理单据返回指定包裹的数据
        /// </summary>
        /// <param name="preInOrder"></param>
        /// <param name="flowNo"></param>
        /// <returns></returns>
        public DataTable getDetailByFlowNo(string preInOrder, string flowNo)
        {
            this.cmdParameters[0] = preInOrder;
            this.cmdParameters[1] = flowNo;
            // Slot order matters here: slot 0 holds the pre-inbound order and slot 1 the flow
            // number.
            return base.CustQuery(300).Tables[0];
        }
        #endregion
    }
}
