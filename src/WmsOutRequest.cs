/*
 * Outbound-request model built on WmsOutRequest_base. Almost every method stores its arguments in
 * cmdParameters slots and runs a fixed custom operation code through CustQuery or CustOper on the
 * handler from getImp, so slot order and codes must match that handler's SQL. Several methods read
 * orderNo or operater from the model, so the object should be loaded before they are called. Order
 * details are loaded lazily and cached in outDetails.
 */
using System;
using System.Collections.Generic;

namespace ZalviRo.wms.Data.Model
{
    using System.Data.SqlClient;
    using System.Data;
    using ZalviRo.Data.BaseObject;
    using ZalviRo.Utils;
    using System.Transactions;

    [Serializable]
    public class WmsOutRequest : WmsOutRequest_base
    {
        List<WmsOutDetail>  _outDetails;
        public WmsOutRequest() { }
        public WmsOutRequest(int id) : base (id) { }
        public WmsOutRequest(DataRow dr)
            : base(dr)
        {
        }
        public WmsOutRequest(string orderNo)
        {
            this.cmdParameters[0] = orderNo;
            // Loads by order number through custom load operation 100 instead of by id.
            this.getModel(100);
        }
        protected override void getImp()
        {
            model_imp = new WmsOutRequest_Imp();
        }

        #region custOp
        public DataSet QueryByStateForPick(enumOutStockRequestStatus state)
        {
            cmdParameters[0] = (int)state;
            // Slot 1 holds the current active outbound wave rule, which is fetched anew on each
            // call.
            cmdParameters[1] = new WaveRule().getCurrentActiveRule(enumWaveRuleType.cWaveRuleOut);
            return CustQuery(201);
        }
        public DataSet QueryByState(enumOutStockRequestStatus state)
        {
            cmdParameters[0] = (int)state;
            return CustQuery(200);
        }
        public int prepareSaleInTmpData()
        {
            return CustOper(202);
        }
        public DataSet getRequestDetail()
        {
            // Uses this request's orderNo, so the object must be loaded first.
            cmdParameters[0] = this.orderNo;
            return CustQuery(300);
        }

        public DataSet getOutDetail()
        {
            cmdParameters[0] = this.orderNo;
            return CustQuery(400);
        }

        /// <summary>
        /// 从单据表头取出所有单品骨骼记录，用来生成拣货单
        /// </summary>
        /// <returns></returns>
        public DataTable getOutDetailForPick()
        {
            cmdParameters[0] = this.orderNo;
            // Like getOutDetail, but uses operation 1400 and returns only the first table.
            return CustQuery(1400).Tables[0];
        }

        public DataTable getNewOrders() {
            return CustQuery(600).Tables[0];
        }

        public int syncOutRequest()
        {
            int result = CustOper(500);
            return result;
        }

        public DataTable getLastSyncOrders()
        {
            return CustQuery(504).Tables[0];
        }

        public int autoApproveOutRequest(enumOutStockRequestStatus status)
        {
            cmdParameters[0] = (int)status;
            cmdParameters[1] = this.operater;
            int result = CustOper(501);
            return result;
        }

        public DataTable getLastSynOrders()
        {
            return CustQuery(503).Tables[0];
        }

        public int autoPickPrepare() {
            return CustOper(502);
        }

        #endregion customOp 

        public List<WmsOutDetail> outDetails
        {
            get
            {
                // The list is loaded once, on first read, when an order number is set; with an
                // empty orderNo it stays null. Later database changes to the details are not
                // reflected on this object.
                if (this._outDetails == null && !String.IsNullOrEmpty(this._orderNo))
                {
                    this._outDetails = new List<WmsOutDetail>();
                    DataTable detailTable = this.getOutDetail().Tables[0];
                    foreach (DataRow dr in detailTable.Rows)
                    {
                        this._outDetails.Add(new WmsOutDetail(dr));
                    }
                }
                return this._outDetails;
            }
        }

        public DataSet getRequests(enumOutOrderType orderType, enumOutStockRequestStatus orderStatus)
        {
            cmdParameters[0] = (int)orderType;
            cmdParameters[1] = (int)orderStatus;
            return CustQuery(800);
        }

        public DataSet getNewRequests()
        {
            // New requests are those in state cReserved.
            return QueryByState(enumOutStockRequestStatus.cReserved);
        }

        public DataSet getNewRequestPickDetails()
        {
            return CustQuery(900);
        }

        public DataSet getErroredPickDetails()
        {
            return CustQuery(1000);
        }

        public DataTable getSalesMen()
        {
            return CustQuery(1100).Tables[0];
        }

        public void updatePickState(string custID, string custName, string custAddress, string pickOrderNo, enumOutStockRequestStatus stateNew, enumOutStockRequestStatus stateOld)
        {
            // Codes 1200, 1210 and 1211 all take the pick order and the new and old states. This
            // variant also puts the customer id, name and address in slots 0 to 2, which shifts
            // the rest to slots 3 to 6.
            cmdParameters[0] = custID;
            cmdParameters[1] = custName;
            cmdParameters[2] = custAddress;
            cmdParameters[3] = pickOrderNo;
            cmdParameters[4] = (int)stateNew;
            cmdParameters[5] = (int)stateOld;
            cmdParameters[6] = this.operater;
            CustOper(1200);
        }

        public void updateTmpPickState(string pickOrderNo, enumOutStockRequestStatus stateNew, enumOutStockRequestStatus stateOld)
        {
            cmdParameters[0] = pickOrderNo;
            cmdParameters[1] = (int)stateNew;
            cmdParameters[2] = (int)stateOld;
            cmdParameters[3] = this.operater;
            CustOper(1210);
        }

        public void updatePickState(string pickOrderNo, enumOutStockRequestStatus stateNew, enumOutStockRequestStatus stateOld)
        {
            cmdParameters[0] = pickOrderNo;
            cmdParameters[1] = (int)stateNew;
            cmdParameters[2] = (int)stateOld;
            cmdParameters[3] = this.operater;
            CustOper(1211);
        }


        public void preparePick()
        {
            // These are fixed arguments for operation 1300: slot 1 is a fixed message text, and
            // slot 3 is the cStockingOut state.
            cmdParameters[0] = 1;
            cmdParameters[1] = "库存不足";
            cmdParameters[2] = 0;
            cmdParameters[3] = (int)enumOutStockRequestStatus.cStockingOut;
            cmdParameters[4] = operater;
            try
            {
                // CustOper runs inside an ambient transaction, and Complete is reached only if it
                // does not throw; otherwise disposal rolls the transaction back. The exception is
                // logged and not rethrown, so the method returns normally in both cases.
                using (TransactionScope scope = new TransactionScope())
                {
                    CustOper(1300);
                    scope.Complete();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(WmsOutRequest), ex);
            }
        }

        public void deleteBadData() {
            CustOper(1500);
        }

        public DataTable getRequest4pick(int cnt, enumOutStockRequestStatus status) {
            cmdParameters[0] = cnt;
            cmdParameters[1] = (int)status;
            return CustQuery(1600).Tables[0];
        }

        public void insertTmp(string orderNo) {
            cmdParameters[0] = orderNo;
            CustOper(1610);
        }

        public void deleteTmp(string orderNo)
        {
            cmdParameters[0] = orderNo;
            CustOper(1620);
        }

        public DataTable getOverStock() {
            DataTable resultTable;
            resultTable = CustQuery(1640).Tables[0];
            // Tries operations 1640, 1670 and 1680 in that order and returns the first result with
            // rows; the 1680 result is returned even when empty. If 1640 is empty and 1670 has 3
            // rows, those 3 rows come back and 1680 never runs.
            if (resultTable.Rows.Count > 0)
            {
                return resultTable;
            }
            else {
                resultTable = CustQuery(1670).Tables[0];
                if (resultTable.Rows.Count > 0)
                {
                    return resultTable;
                }
                else
                {
                    resultTable = CustQuery(1680).Tables[0];
                    return resultTable;
                }
            }
        }

        /// <summary>
        /// 缺货商品列表
        /// </summary>
        /// <returns></returns>
        public DataTable getStockLack4Out()
        {
            DataTable resultTable;
            // This is only the first step of getOverStock, with no fallback.
            resultTable = CustQuery(1640).Tables[0];
            return resultTable;
        }

        public DataTable getSeedsSumDetail(int pickGroup, int pickStartOn, string dueDate, enumOutStockRequestStatus enOs, enumOutStockDetailStatus enOd) {
            cmdParameters[0] = pickGroup;
            cmdParameters[1] = pickStartOn;
            cmdParameters[2] = dueDate;
            cmdParameters[3] = (int)enOs;
            cmdParameters[4] = (int)enOd;
            return CustQuery(1700).Tables[0];
        }
        
        public DataSet getSeedsSumDetail(string queryStr, int rownumStart, int rownumEnd) {
            // Paging bounds are stored only when 0 < rownumStart < rownumEnd. (1, 20) sets them,
            // while (0, 20) or (20, 20) keeps whatever bounds the object already had.
            if (!(rownumEnd <= rownumStart || rownumStart <= 0))
            {
                this.rownumStart = rownumStart;
                this.rownumEnd = rownumEnd;
            }
            cmdParameters[0] = queryStr;
            return CustQuery(1701);
        }

        public DataTable getSeedsDetail(int skuId) {
            cmdParameters[0] = skuId;
            return CustQuery(1702).Tables[0];
        }

        /// <summary>
        /// 按商品编号获取种子单列表
        /// </summary>
        /// <param name="goodsId"></param>
        /// <returns></returns>
        public DataTable getSeedsDetailByGoods(string goodsId)
        {
            cmdParameters[0] = goodsId;
            return CustQuery(1703).Tables[0];
        }

        public int groupPickStart(int pickGroup, int pickStartOn, string dueDate, string pickOrder, int operater) {
            // The operater argument, not the model's property, goes in slot 6, and both states are
            // set to cSowing.
            cmdParameters[0] = pickGroup;
            cmdParameters[1] = pickStartOn;
            cmdParameters[2] = dueDate;
            cmdParameters[3] = enumOutStockRequestStatus.cSowing;
            cmdParameters[4] = enumOutStockDetailStatus.cSowing;
            cmdParameters[5] = pickOrder;
            cmdParameters[6] = operater;
            return CustOper(1800);
        }

        public DataTable getAvErpDetailNoSkuId() {
            return CustQuery(1900).Tables[0];
        }

        public DataTable getRequestByPickOrder(string pickOrderNo) {
            cmdParameters[0] = pickOrderNo;
            return CustQuery(2000).Tables[0];
        }

        /// <summary>
        /// 标记单据明细缺货信息
        /// </summary>
        /// <param name="orderno"></param>
        /// <param name="skuId"></param>
        /// <returns></returns>
        public int updateDetailStockShortage(string orderno, int skuId, decimal lackCount) {
            cmdParameters[0] = orderno;
            cmdParameters[1] = skuId;
            // Slot 2 is a fixed text followed by lackCount, so a lackCount of 3 gives text ending
            // in " 3".
            cmdParameters[2] ="库存不足，缺货 " + lackCount;
            return CustOper(2100);
        }
    }
}
