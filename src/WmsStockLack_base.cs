/*
 * Holds one stock-shortage record: goods and SKU identifiers, batch and dates, quantities, order
 * and pick-order numbers, and warehouse type. Persistence goes through BaseModel, with getImp
 * supplying a WmsStockLack_base_Imp as the data-access object. The constructors either load by
 * key, fill from a DataRow, or bind to a given connection. Public properties wrap internal fields,
 * which code in the same assembly can also set directly.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class WmsStockLack_base : BaseModel
    {
        /// <summary>
        /// Names the editable columns; id, dr, lastmodified and createtime are not listed.
        /// </summary>
        public enum fields
        {
            goodsId,
            skuId,
            skuCode,
            batch,
            productDate,
            validDate,
            count,
            lackCount,
            type,
            description,
            orderNo,
            pickOrderNo,
            whType,
            operater
        }

        #region 构造函数
        public WmsStockLack_base() { }
        //以有键值初始化对象
        public WmsStockLack_base(int id)
        {
            // Assigns the key and then calls getModel(), so constructing with an id loads the
            // record immediately.
            _id = id; getModel();
        }
        public WmsStockLack_base(System.Data.DataRow dr)
        {
            // Populates the object from a row that was already fetched.
            getModel(dr);
        }
        public WmsStockLack_base(System.Data.SqlClient.SqlConnection _Conn)
            : base(_Conn)
        {

        }



        /// <summary>
        /// Supplies the data-access object the base class works through for this model.
        /// </summary>
        protected override void getImp()
        {
            model_imp = new WmsStockLack_base_Imp();
        }
        #region 字段属性值来自数据库

        /// <summary>
        /// Numeric fields start at zero and string fields at string.Empty, so an object that was
        /// never loaded has no null strings.
        /// </summary>
        internal int _skuId;
        /// <summary>
        /// Quantities are decimal, so fractional counts are kept.
        /// </summary>
        internal decimal _count;
        internal decimal _lackCount;
        internal int _type;
        internal int _whType;
        internal string _goodsId = string.Empty;
        internal string _skuCode = string.Empty;
        internal string _batch = string.Empty;
        internal string _productDate = string.Empty;
        internal string _validDate = string.Empty;
        internal string _description = string.Empty;
        internal string _orderNo = string.Empty;
        internal string _pickOrderNo = string.Empty;
        internal string _createtime = string.Empty;


        public string goodsId
        {
            get { return _goodsId; }
            set { _goodsId = value; }
        }
        public int skuId
        {
            get { return _skuId; }
            set { _skuId = value; }
        }
        public string skuCode
        {
            get { return _skuCode; }
            set { _skuCode = value; }
        }
        public string batch
        {
            get { return _batch; }
            set { _batch = value; }
        }
        public string productDate
        {
            get { return _productDate; }
            set { _productDate = value; }
        }
        public string validDate
        {
            get { return _validDate; }
            set { _validDate = value; }
        }
        public decimal count
        {
            get { return _count; }
            set { _count = value; }
        }
        public decimal lackCount
        {
            get { return _lackCount; }
            set { _lackCount = value; }
        }
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        public string description
        {
            get { return _description; }
            set { _description = value; }
        }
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
        public int whType
        {
            get { return _whType; }
            set { _whType = value; }
        }
        public int operater
        {
            // _operater, _lastmodified and _dr are not declared in this class; they come from
            // BaseModel.
            get { return _operater; }
            set { _operater = value; }
        }
        /// <summary>
        /// lastmodified and dr have no setter here, so they change only through their backing
        /// fields.
        /// </summary>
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
        #endregion

        #endregion

    }
}
