/*
 * Gives the purchase and inbound order model a set of named lookups and updates. Each method
 * copies its arguments into the cmdParameters slots, then passes a numeric code to CustQuery for
 * reads or CustOper for writes. It returns the resulting DataSet, that set's first table, or a
 * success flag. The paged methods set rownumStart and rownumEnd on the instance before querying,
 * and those bounds stay there for later calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;
namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class Erp_purch : Erp_purch_base
    {
        #region 构造函数
        public Erp_purch()
        {
        }

        public Erp_purch(int id) : base(id) {
        }

        public Erp_purch(DataRow dr)
            : base(dr)
        {

        }

        /// <summary>
        /// Loads an order by number: the number is placed in slot 0 before getModel(100) is called,
        /// so the load with code 100 can use it.
        /// </summary>
        public Erp_purch(string orderNo)
        {
            cmdParameters[0] = orderNo;
            getModel(100);
        }

        /// <summary>
        /// Sets model_imp to an Erp_purch_Imp, the implementation object this model works with in
        /// place of its base's.
        /// </summary>
        protected override void getImp()
        {
            model_imp = new Erp_purch_Imp();
        }
        #endregion

        /// <summary>
        /// 分页查询入库收货单号
        /// </summary>
        /// <param name="querystr"></param>
        /// <param name="rownumStart"></param>
        /// <param name="rownumEnd"></param>
        /// <returns></returns>
        public DataSet queryReceiveNos(string querystr, int rownumStart, int rownumEnd)
        {
            // Paging bounds are taken only when start is positive and end is greater than start.
            // (1, 20) sets them, while (0, 20) or (5, 5) keeps whatever bounds the instance
            // already held, possibly from an earlier call.
            if (!(rownumEnd <= rownumStart || rownumStart <= 0))
            {
                this.rownumStart = rownumStart;
                this.rownumEnd = rownumEnd;
            }
            // The filter text goes through getCondition before it is stored; the other paged
            // methods follow the same guard-then-condition order with a different code.
            cmdParameters[0] = getCondition(querystr);
            return CustQuery(99);
        }
        /// <summary>
        /// 查询入库验证情况记录
        /// </summary>
        /// <param name="querystr"></param>
        /// <param name="rownumStart"></param>
        /// <param name="rownumEnd"></param>
        /// <returns></returns>
        public DataSet queryValidationLog(string querystr, int rownumStart, int rownumEnd) {
            if (!(rownumEnd <= rownumStart || rownumStart <= 0))
            {
                this.rownumStart = rownumStart;
                this.rownumEnd = rownumEnd;
            }
            cmdParameters[0] = getCondition(querystr);
            return CustQuery(102);
        }
        /// <summary>
        /// 按订单号捞该订单下的详细
        /// </summary>
        /// <param name="orderNo"></param>
        /// <returns></returns>
        public DataTable queryPurchDetail(string orderNo,int status=-1) {
            cmdParameters[0] = orderNo;
            // status defaults to -1 and is stored unchanged; what -1 selects is up to the query
            // behind code 200.
            cmdParameters[1] = status;
            // Only the first table of the returned DataSet is passed back.
            return CustQuery(200).Tables[0];        
        }
        /// <summary>
        /// 按供应商查下属所有的入库需求
        /// </summary>
        /// <param name="venderId"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public DataTable queryPurchDetailByVender(string venderId, int status = -1) {
            cmdParameters[0] = venderId;
            cmdParameters[1] = status;
            return CustQuery(210).Tables[0];        
        }
        /// <summary>
        /// 获取验证结果列表
        /// </summary>
        /// <param name="rownumStart"></param>
        /// <param name="rownumEnd"></param>
        /// <returns></returns>
        public DataSet queryValidation(string querystr, int rownumStart, int rownumEnd)
        {
            // Same paging guard as queryReceiveNos: invalid bounds do not reset bounds set
            // earlier.
            if (!(rownumEnd <= rownumStart || rownumStart <= 0))
            {
                this.rownumStart = rownumStart;
                this.rownumEnd = rownumEnd;
            }
            cmdParameters[0] = getCondition(querystr);
            return CustQuery(101);
        }
        /// <summary>
        /// 入库订单及详情
        /// </summary>
        /// <param name="orderNo"></param>
        /// <returns></returns>
        public DataTable getOrderDetail(string orderNo) {
            cmdParameters[0] = orderNo;
            return CustQuery(300).Tables[0];        
        }

        /// <summary>
        /// 已经验证的明细,已有合格验证的明细不再重复验证
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public DataTable getValidedInDetail(string orderNo, int status) {
            cmdParameters[0] = orderNo;
            cmdParameters[1] = status;
            return CustQuery(400).Tables[0];        
        }

        public bool updateStockStatus(string orderNo, enumInStockOrderStatus orderStatus, enumReceiveStockDetailStatus detailStatus, int operater) {
            cmdParameters[0] = orderNo;
            // Both statuses are stored as enum values, not cast to int as getRequestByVenderPinyin
            // does.
            cmdParameters[1] = orderStatus;
            cmdParameters[2] = detailStatus;
            cmdParameters[3] = operater;
            // True only when CustOper returns a positive count; zero or a negative result both
            // give false.
            return CustOper(500) > 0;
 
        }

        /// <summary>
        /// 收货历史
        /// </summary>
        /// <param name="orderNo"></param>
        /// <returns></returns>
        public DataTable getReceiveHistory(string orderNo) {
            cmdParameters[0] = orderNo;
            return CustQuery(600).Tables[0];
        }
        /// <summary>
        /// 按供应商查看收货汇总
        /// </summary>
        /// <param name="venderId"></param>
        /// <returns></returns>
        public DataTable getReceivePreSumByVender(string venderId) {
            cmdParameters[0] = venderId;
            return CustQuery(610).Tables[0];
        }
        /// <summary>
        /// 按收货预约单号汇总
        /// </summary>
        /// <param name="preNo"></param>
        /// <returns></returns>
        public DataTable getReceivePreSumByPreNo(string preNo) {
            cmdParameters[0] = preNo;
            return CustQuery(620).Tables[0];
        }
        /// <summary>
        /// 按供应商查看收货汇总,没有验证的
        /// </summary>
        /// <param name="venderId"></param>
        /// <returns></returns>
        public DataTable getReceivePreSumByVenderNotValided(string venderId) {
            cmdParameters[0] = venderId;
            return CustQuery(630).Tables[0];
        }
        /// <summary>
        /// 按单号给PDA返回入库申请及明细
        /// </summary>
        /// <param name="orderNo"></param>
        /// <returns></returns>
        public DataTable getRequestIn(string orderNo) {
            cmdParameters[0] = orderNo;
            return CustQuery(700).Tables[0];
        }
        /// <summary>
        /// 入库验证列表打印
        /// </summary>
        /// <param name="orderNo"></param>
        /// <returns></returns>
        public DataTable get4ValidDetail(string orderNo) {
            cmdParameters[0] = orderNo;
            return CustQuery(800).Tables[0];
        }

        /// <summary>
        /// 分页查询收货记录
        /// </summary>
        /// <param name="querystr"></param>
        /// <param name="rownumStart"></param>
        /// <param name="rownumEnd"></param>
        /// <returns></returns>
        public DataSet getReceiveRecs(string querystr, int rownumStart, int rownumEnd) {
            if (!(rownumEnd <= rownumStart || rownumStart <= 0)) {
                this.rownumStart = rownumStart;
                this.rownumEnd = rownumEnd;
            }
            cmdParameters[0] = getCondition(querystr);
            return CustQuery(900);
        }

        /// <summary>
        /// 手动修改入库验证记录的记录时间
        /// </summary>
        public void updateCreatetime() {
            // Takes the order from the instance's _pur_order rather than from a parameter, so it
            // acts on whatever order the object currently holds.
            cmdParameters[0] = _pur_order;
            // The CustOper result is discarded, so the caller cannot tell how many rows changed.
            CustOper(1000);
        }


        /// <summary>
        /// 按照供应商返回未完结的入库申请
        /// </summary>
        /// <param name="venderName"></param>
        /// <returns></returns>
        public DataTable getRequestDetailByVender(string venderName, int status) {
            cmdParameters[0] = venderName;
            cmdParameters[1] = status;
            return CustQuery(1100).Tables[0];
        }

        /// <summary>
        /// 按供应商查收货验证记录
        /// </summary>
        /// <param name="querystr"></param>
        /// <param name="rownumStart"></param>
        /// <param name="rownumEnd"></param>
        /// <returns></returns>
        public DataSet queryReceivesByVender(string querystr, int rownumStart, int rownumEnd)
        {
            if (!(rownumEnd <= rownumStart || rownumStart <= 0))
            {
                this.rownumStart = rownumStart;
                this.rownumEnd = rownumEnd;
            }
            cmdParameters[0] = getCondition(querystr);
            return CustQuery(98);
        }

        /// <summary>
        /// 按供应商拼音取入库或退库需求
        /// </summary>
        /// <param name="pinYin"></param>
        /// <param name="status"></param>
        /// <param name="orderType">0-入库,1-退货</param>
        /// <returns></returns>
        public DataTable getRequestByVenderPinyin(string pinYin, enumInStockOrderStatus status, int orderType) {
            cmdParameters[0] = pinYin;
            // The status enum is cast to its int value before it is stored.
            cmdParameters[1] = (int)status;
            // orderType 0 selects code 110; any other value, such as 1 for returns or an
            // unexpected 2, selects 111. Both branches return only the first table.
            return orderType==0?CustQuery(110).Tables[0] : CustQuery(111).Tables[0];
        }
    }
}
