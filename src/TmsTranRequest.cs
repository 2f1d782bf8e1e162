/*
 * Queries transfer and pick-out requests for lists, reports and handheld screens. Every method
 * fills numbered cmdParameters slots and then calls CustQuery with a fixed code; the order-number
 * constructor calls getModel(10) instead. The slots live on the instance, so calls on a shared
 * instance must not interleave. Most methods return only the first result table, and the two count
 * methods turn that table's first cell into an int.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class TmsTranRequest : TmsTranRequest_base
    {
        public TmsTranRequest() { }

        public TmsTranRequest(int id)
            : base(id)
        {
        }
        /// <summary>
        /// 按拣货出库构造实例
        /// </summary>
        /// <param name="tranOrderNo"></param>
        public TmsTranRequest(string tranOrderNo)
        {
            // Loads by order number instead of by id, so slot 0 must be filled before getModel(10)
            // runs.
            this.cmdParameters[0] = tranOrderNo;
            base.getModel(10);
        }
        public TmsTranRequest(DataRow dr)
            : base(dr)
        {
        }

        protected override void getImp()
        {
            model_imp = new Data.Model.TmsTranRequest_Imp();
        }
       

        #region 自定义数据库操作
        /// <summary>
        /// 根据查询条件查询拣货出库单据
        /// </summary>
        /// <returns></returns>
        public System.Data.DataSet queryPickRequests(string query, int rownumStart, int rownumEnd)
        {
            // Slot 0 gets whatever getCondition builds from the filter text and row range, not the
            // raw query string.
            this.cmdParameters[0] = getCondition(query, rownumStart, rownumEnd);
            return base.CustQuery(100);
        }
        //增加一个用于拣货出库报表的查询
        public System.Data.DataTable queryPickRequests4Report(string pickOrderNo)
        {
            this.cmdParameters[0] = pickOrderNo;
            return base.CustQuery(110).Tables[0];
        }
        /// <summary>
        /// 获取拣货请求明细
        /// </summary>
        /// <param name="pickRequestNo"></param>
        /// <returns></returns>
        public System.Data.DataSet getPickRequestDetail(string pickRequestNo)
        {
            this.cmdParameters[0] = pickRequestNo;
            return base.CustQuery(200);
        }

        public DataTable getTransRequests(enumTranStatus tranStatus)
        {
            // The status is passed as its int value, so the enum's numbering must match the stored
            // status codes.
            this.cmdParameters[0] = (int)tranStatus;
            return base.CustQuery(300).Tables[0];
        }

        /// <summary>
        /// 获取调拨单表体明细
        /// </summary>
        /// <param name="transNo">调拨请求单号</param>
        /// <returns></returns>
        public DataTable getTranRequestDetail(string transNo)
        {
            this.cmdParameters[0] = transNo;
            return base.CustQuery(400).Tables[0];
        }
        /// <summary>
        /// 获取移动请求表头，包含详细信息（主要用于pda操作）
        /// </summary>
        /// <returns></returns>
        public DataTable getTransRequestsWithBulks4Wince()
        {
            // This method sets no slot before code 500 runs.
            return base.CustQuery(500).Tables[0];
        }
        /// <summary>
        /// 获取移动请求的表体明细，包含详细信息（主要用于pda操作）
        /// </summary>
        /// <returns></returns>
        public DataTable getTransRequestsBulks4Wince(string transNo)
        {
            this.cmdParameters[0] = transNo;
            return base.CustQuery(600).Tables[0];
        }
        /// <summary>
        /// 按指定状态获取移动请求的表头，包含详细信息（主要用于pda操作）
        /// </summary>
        /// <returns></returns>
        public DataTable getTransRequestsByStatus4Wince(enumTranStatus status)
        {
            this.cmdParameters[0] = (int)status;
            return base.CustQuery(700).Tables[0];
        }
        /// <summary>
        /// 按指定状态获取移动请求的表体，包含详细信息（主要用于pda操作）
        /// </summary>
        /// <returns></returns>
        public DataTable getTransRequestsDetail4Wince(string transNo, enumTranDetailStatus status)
        {
            // Slot 0 is the transfer number and slot 1 is the detail status as an int.
            this.cmdParameters[0] = transNo;
            this.cmdParameters[1] = (int)status;
            return base.CustQuery(800).Tables[0];
        }
        /// <summary>
        /// 按指定状态获取移动请求的表体明细的条数
        /// </summary>
        /// <returns></returns>
        public int getTransRequestsDetailCount(string transNo, enumTranDetailStatus status)
        {
            // Reads the count from row 0, column 0 of the first table of code 850, and an empty
            // table gives 0. The cell goes through ToString and Convert.ToInt16, so a count of
            // 32768 or more, such as 40000, throws OverflowException.
            this.cmdParameters[0] = transNo;
            this.cmdParameters[1] = (int)status;
            DataTable bulk = base.CustQuery(850).Tables[0];
            if (bulk.Rows.Count == 0)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt16(bulk.Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// 根据提货单号获取提货包裹数目
        /// </summary>
        /// <returns></returns>
        public int getPickRequestBulksCount(string pickOrderNo)
        {
            // Uses the same conversion as getTransRequestsDetailCount: no rows yields 0, and
            // otherwise the first cell is parsed as a 16-bit value and widened to int on return.
            this.cmdParameters[0] = pickOrderNo;
            DataTable bulk = base.CustQuery(860).Tables[0];
            if (bulk.Rows.Count == 0)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt16(bulk.Rows[0][0].ToString());
            }
        }
        #endregion
    }
}
