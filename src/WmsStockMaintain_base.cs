/*
 * Holds one stock-maintenance record. Each column has an internal field and a public property, and
 * the fields enum lists the column names. The fields are internal so that implementation classes
 * in the same assembly can read and write them directly. The constructors decide how the object is
 * filled: empty, loaded by id through getModel, copied from an existing DataRow, or bound to a
 * given SqlConnection.
 */
using System;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using System.Data;

namespace ZalviRo.wms.Data.Model
{
    
    [Serializable]
    public class WmsStockMaintain_base : BaseModel
    {
        public enum fields
        {
            /// <summary>
            /// The names match the property names below. lastmodified, createtime and dr are not
            /// listed.
            /// </summary>
            goodsId, skuId, skuCode, batch, locationId, productDate, validDate, count, mcount, issueCount, issueType, details, description, operater
        }
        // SkuSubId skuid明细
        internal int _skuId;
        /// <summary>
        /// skuid 明细
        /// </summary>
        public int skuId
        {
            get { return _skuId; }
            set { _skuId = value; }
        }
        /// <summary>
        /// String fields start as string.Empty rather than null, so an unloaded record reads as
        /// empty text.
        /// </summary>
        internal string _skuCode = string.Empty;
        /// <summary>
        /// skucode
        /// </summary>
        public string skuCode
        {
            get { return _skuCode; }
            set { _skuCode = value; }
        }
        internal string _goodsId = string.Empty;
        /// <summary>
        /// 物料标识
        /// </summary>
        public string goodsId
        {
            get { return _goodsId; }
            set { _goodsId = value; }
        }
        internal string _batch = string.Empty;
        /// <summary>
        /// 批次
        /// </summary>
        public string batch
        {
            get { return _batch; }
            set { _batch = value; }
        }
        internal string _locationId = string.Empty;
        /// <summary>
        /// 库位
        /// </summary>
        public string locationId
        {
            get { return _locationId; }
            set { _locationId = value; }
        }
        /// <summary>
        /// Dates are held as text, and this class neither parses nor checks them.
        /// </summary>
        internal string _productDate = string.Empty;
        /// <summary>
        /// 生产日期
        /// </summary>
        public string productDate
        {
            get { return _productDate; }
            set { _productDate = value; }
        }
        internal string _validDate = string.Empty;
        /// <summary>
        /// 有效日期
        /// </summary>
        public string validDate
        {
            get { return _validDate; }
            set { _validDate = value; }
        }
        /// <summary>
        /// Quantities use decimal, so fractional amounts are kept exactly.
        /// </summary>
        internal decimal _count;
        /// <summary>
        /// 数量变化
        /// </summary>
        public decimal count
        {
            get { return _count; }
            set { _count = value; }
        }
        internal decimal _mcount;
        /// <summary>
        /// 待处理数量
        /// </summary>
        public decimal mcount
        {
            get { return _mcount; }
            set { _mcount = value; }
        }
        internal decimal _issueCount;
        /// <summary>
        /// 待发数量
        /// </summary>
        public decimal issueCount
        {
            get { return _issueCount; }
            set { _issueCount = value; }
        }
        internal int _issueType;
        /// <summary>
        /// 待发类型，1.生产领料 2.销售退货
        /// </summary>
        public int issueType
        {
            // The setter accepts any int, and only 1 and 2 have a documented meaning.
            get { return _issueType; }
            set { _issueType = value; }
        }
        internal string _details = string.Empty;
        /// <summary>
        /// 详细信息
        /// </summary>
        public string details
        {
            get { return _details; }
            set { _details = value; }
        }
        internal string _description = string.Empty;
        /// <summary>
        /// 描述
        /// </summary>
        public string description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// 操作员id
        /// </summary>
        public int operater
        {
            get { return _operater; }
            set { _operater = value; }
        }
        /// <summary>
        /// lastmodified and dr have no setter, so callers cannot change them through this class.
        /// </summary>
        public string lastmodified
        {
            get { return _lastmodified; }
        }
        internal string _createtime = string.Empty;
        public string createtime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }
        public bool dr
        {
            get { return _dr; }
        }

        /// <summary>
        /// 无参构造
        /// </summary>
        public WmsStockMaintain_base()
            : base()
        {
        }
        /// <summary>
        /// 使用ID创建值对象
        /// </summary>
        /// <param name="id">ID</param>
        public WmsStockMaintain_base(int id)
            : base()
        {
            // The id is stored before getModel, so the load runs with this key already in place.
            _id = id;
            getModel();
        }
        /// <summary>
        /// 使用数据行创建值对象
        /// </summary>
        public WmsStockMaintain_base(DataRow dr)
            : base()
        {
            // _id is not set here, and the row alone supplies the values.
            getModel(dr);
        }
        /// <summary>
        /// 使用数据库连接创建值对象
        /// </summary>
        public WmsStockMaintain_base(SqlConnection _Conn)
            : base(_Conn)
        {
        }

        protected override void getImp()
        {
            // The WmsStockMaintain subclass overrides this with WmsStockMaintain_Imp, which
            // handles its custom flags.
            model_imp = new WmsStockMaintain_base_Imp();
        }


    }
}
