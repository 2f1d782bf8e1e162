/*
 * Inbound request model that wraps numbered custom queries and operations: each method fills
 * cmdParameters, then calls CustQuery or CustOper with a code. The inDetails property builds
 * WmsInRequestDetail objects lazily from getRequestDetail and keeps them in _inDetails.
 * syncInRequest depends on WmsConstants.IN_STOCK_RECEIVE_VALID and returns -1 without running
 * anything when that flag is true.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data;
using ZalviRo.Data.BaseObject;
using System.Collections.Generic;
using ZalviRo.Utils;
namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class WmsInRequest : WmsInRequest_base
    {
        /// <summary>
        /// Cache behind inDetails; null until it is first read with a non-empty order number, and
        /// not refreshed afterwards.
        /// </summary>
        List<WmsInRequestDetail> _inDetails;
        #region 构造函数
        public WmsInRequest()
        {
        }

        public WmsInRequest(int id)
            : base(id)
        {
        }

        public WmsInRequest(DataRow dr)
            : base(dr)
        {

        }

        /// <summary>
        /// Loads by order number with model code 110; the number is placed in slot 0 before
        /// getModel runs.
        /// </summary>
        public WmsInRequest(string orderNo)
        {
            cmdParameters[0] = orderNo;
            getModel(110);
        }
        protected override void getImp()
        {
            model_imp = new WmsInRequest_Imp();
        }
        #endregion
        public DataSet QueryByName(string orderNo)
        {
            cmdParameters[0] = orderNo;
            return CustQuery(100);
        }

        public int syncInRequest()
        {
            // When IN_STOCK_RECEIVE_VALID is true the sync is skipped and -1 is returned;
            // otherwise the CustOper(200) result is returned as is.
            return !WmsConstants.IN_STOCK_RECEIVE_VALID ? CustOper(200) : -1;
        }
        /// <summary>
        /// 按照入库申请号取入库清单
        /// </summary>
        /// <param name="orderNo"></param>
        /// <returns></returns>
        public DataSet getRequestDetail(string orderNo)
        {
            cmdParameters[0] = orderNo;
            return CustQuery(400);

        }
        /// <summary>
        /// 入库申请对应的详细入库数据
        /// </summary>
        /// <param name="orderNo"></param>
        /// <returns></returns>
        public DataSet getRequestInStockDetail(string orderNo) {
           cmdParameters[0] = orderNo;       
           return CustQuery(500);
        }

        /// <summary>
        /// 入库订单的明细集合
        /// </summary>
        public List<WmsInRequestDetail> inDetails
        {
            get 
            {
                // Loads only on first access and only when _orderNo is non-empty. With an empty
                // number the getter returns null every time. Once loaded, the list stays cached
                // even if orderNo later changes.
                if (_inDetails == null && !string.IsNullOrEmpty(_orderNo))
                {
                    _inDetails = new List<WmsInRequestDetail>();
                    // Goes through getRequestDetail, so reading inDetails also overwrites
                    // cmdParameters slot 0 with _orderNo.
                    DataTable tmpTable = getRequestDetail(_orderNo).Tables[0];
                    foreach (DataRow dr in tmpTable.Rows) {
                        _inDetails.Add(new WmsInRequestDetail(dr));                    
                    }
                }
                return _inDetails;
            }
        }

        /// <summary>
        /// 所有作业被驳回的入库需求
        /// </summary>
        /// <returns></returns>
        public DataSet getInvalidInRequest() {
            return CustQuery(600); 
        }

        /// <summary>
        /// 被驳回需求的明细
        /// </summary>
        /// <param name="orderNo"></param>
        /// <returns></returns>
        public DataSet getInvalidInRequestDetail(string orderNo) {
            cmdParameters[0] = orderNo;
            return CustQuery(610);
        }

        /// <summary>
        /// 在操作桌面上删除入库申请
        /// 需要同时将明细及上架情况（按订单维度）一起删除
        /// </summary>
        /// <returns></returns>
        public bool deleteRequest(string orderNo) {
            cmdParameters[0] = orderNo;
            // True only for a positive CustOper result.
            return CustOper(700) > 0;
        
        }

        /// <summary>
        /// 按照指定ID取入库作业明细
        /// </summary>
        /// <param name="portId"></param>
        /// <returns></returns>
        public DataTable getInPortDetail(int portId) {
            cmdParameters[0] = portId;
            return CustQuery(800).Tables[0];
        }

        /// <summary>
        /// Overloads by parameter type: a string flow number uses code 810 and an int detail id
        /// uses 820, so a literal int argument picks 820.
        /// </summary>
        public DataTable getInPortDetails(string flowNo) {
            cmdParameters[0] = flowNo;
            return CustQuery(810).Tables[0];
        }
        public DataTable getInPortDetails(int detailId)
        {
            cmdParameters[0] = detailId;
            return CustQuery(820).Tables[0];
        }
        public bool finishUpShelf(string orderNo,int detailId,int operater){
            cmdParameters[0] = orderNo;
            cmdParameters[1] = detailId;
            cmdParameters[2] = operater;
            return CustOper(900) > 0;
        }


        /// <summary>
        /// flowNo defaults to an empty string and userId to 0; both go into slots 1 and 2
        /// unchanged.
        /// </summary>
        public DataTable getPreValidResult4Wince(string preInNo, string flowNo = "", int userId = 0)
        {
            cmdParameters[0] = preInNo;
            cmdParameters[1] = flowNo;
            cmdParameters[2] = userId;
            return CustQuery(1000).Tables[0];
 
        }
        /// <summary>
        /// Runs code 9999 with no parameters and ignores its result.
        /// </summary>
        public void truncateDataForTestOnly() {
            CustOper(9999);
        }
    }
}
