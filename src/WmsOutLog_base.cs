/*
 * Holds a record of an order number, a pick order number, a goods id, a batch and four state codes
 * as a serializable model. It has internal backing fields with public properties and constructors
 * that start empty, set an id and call getModel(), read a DataRow, or take a SqlConnection. A
 * fields enum numbers the editable columns. getImp supplies WmsOutLog_base_Imp, and WmsOutLog
 * overrides it to supply WmsOutLog_Imp.
 */
using System;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data;
using System.Data;
using ZalviRo.Data.BaseObject;
using System.Dynamic;


namespace ZalviRo.wms.Data.Model
{
    #region Model
    [Serializable]

    public class WmsOutLog_base : BaseModel
    {
        #region 成员变量
        internal string _orderNo = string.Empty;

        internal string _pickOrderNo = string.Empty;

        internal string _goodsId = string.Empty;

        internal string _batch = string.Empty;

        /// <summary>
        /// The four state fields start at 0, so a model that has not been filled reports state 0
        /// for each.
        /// </summary>
        internal int _orderState = 0;

        internal int _pickState = 0;

        internal int _bulkPickState = 0;

        internal int _batchPickState = 0;

        internal string _createtime = string.Empty;
        #endregion

        #region 构造函数
        public WmsOutLog_base() { }

        /// <summary>
        /// Sets the inherited _id before getModel(), so the id is in place when that call runs.
        /// </summary>
        public WmsOutLog_base(int id)
        {
            _id = id;
            getModel();
        }

        public WmsOutLog_base(DataRow dr)
        {
            getModel(dr);
        }

        public WmsOutLog_base(SqlConnection _Conn)
            : base(_Conn)
        {
        }
        #endregion

        #region 重载函数
        protected override void getImp()
        {
            model_imp = new WmsOutLog_base_Imp();
        }
        #endregion

        public string orderNo
        {
            get { return _orderNo; }
            set { _orderNo = value; }
        }

        public string pickOrderNo
        {
            get { return _pickOrderNo; }
            set { _pickOrderNo = value; }
        }

        public string goodsId
        {
            get { return _goodsId; }
            set { _goodsId = value; }
        }

        public string batch
        {
            get { return _batch; }
            set { _batch = value; }
        }

        public int orderState
        {
            get { return _orderState; }
            set { _orderState = value; }
        }

        public int pickState
        {
            get { return _pickState; }
            set { _pickState = value; }
        }

        public int bulkPickState
        {
            get { return _bulkPickState; }
            set { _bulkPickState = value; }
        }

        public int batchPickState
        {
            get { return _batchPickState; }
            set { _batchPickState = value; }
        }

        /// <summary>
        /// operater, lastmodified and dr wrap fields inherited from BaseModel; lastmodified and dr
        /// are read-only here.
        /// </summary>
        public int operater
        {
            get { return _operater; }
            set { _operater = value; }
        }
        public string lastmodified
        {
            get { return _lastmodified; }

        }
        public string createtime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }

        public bool dr
        {
            get { return _dr; }
        }
        #region 字段枚举
        /// <summary>
        /// Only orderNo has an explicit number, and the others count on from it, so pickOrderNo is
        /// 1 and operater is 8. createtime, lastmodified and dr have no member.
        /// </summary>
        public enum fields : int
        {
            orderNo = 0,
            pickOrderNo,
            goodsId,
            batch,
            orderState,
            pickState,
            bulkPickState,
            batchPickState,
            operater
        }
        #endregion
    }


    #endregion
}
