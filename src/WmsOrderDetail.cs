/*
 * Holds a thin order-detail model and the generated base for inbound-request detail rows. Both
 * follow one pattern. A constructor either leaves the model empty, loads it by id through
 * getModel(), or fills it from a DataRow, and getImp chooses the data-access object kept in
 * model_imp. The base keeps most columns twice, the current value in _x and the value as loaded in
 * _Ox, so a later comparison can tell which columns changed. Its fields enum numbers the columns
 * in property order.
 */
using System;
using ZalviRo.Data.BaseObject;
using System.Data;
using System.Xml.Serialization;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// WmsOrderDetail 的摘要说明
    /// </summary>
    [Serializable]
    public class WmsOrderDetail : WmsOrderDetail_base
    {

        /// <summary>
        /// Empty model; nothing is loaded here.
        /// </summary>
        public WmsOrderDetail() : base()
        {
        }
        public WmsOrderDetail(int id) : base(id)
        {
        }

        public WmsOrderDetail(DataRow dr) : base(dr)
        {
        }

        /// <summary>
        /// Overrides the base's choice of model_imp so this model uses WmsOrderDetail_Imp.
        /// </summary>
        protected override void getImp()
        {
            model_imp = new WmsOrderDetail_Imp();
        }

        /// <summary>
        /// Puts the name into the first command parameter and runs custom query number 100 through
        /// CustQuery, returning the DataSet it produces.
        /// </summary>
        public DataSet QueryByName(string name)
        {
            cmdParameters[0] = name;
            return CustQuery(100);
        }

    }

}
namespace ZalviRo.wms.Data.Model
{
    using System;
    using System.Data;
    /// <summary>
    /// Generated base that WmsInRequestDetail derives from; the properties below read and write the
    /// internal fields directly.
    /// </summary>
    [Serializable]
    public class WmsInRequestDetail_base : ZalviRo.Data.BaseObject.BaseModel
    {
        public WmsInRequestDetail_base() : base()
        {
        }
        /// <summary>
        /// Stores the id first and then calls getModel(), so the id is already in place when
        /// loading starts.
        /// </summary>
        public WmsInRequestDetail_base(int id)
        {
            _id = id;
            getModel();
        }

        /// <summary>
        /// Fills the model from a row that was already fetched, through getModel(dr).
        /// </summary>
        public WmsInRequestDetail_base(DataRow dr)
        {
            getModel(dr);
        }

        /// <summary>
        /// Only hands the connection to BaseModel; no loading happens in this constructor.
        /// </summary>
        public WmsInRequestDetail_base(System.Data.SqlClient.SqlConnection _Conn) : base(_Conn)
        {
        }
        protected override void getImp()
        {
            // This is the base-level data-access object; WmsInRequestDetail overrides getImp to
            // use its own instead.
            model_imp = new WmsInRequestDetail_base_Imp();
        }
        #region Model
        /// <summary>
        /// Each column comes as a pair: _x is the current value and _Ox is the value as loaded,
        /// which lets changed columns be found by comparison. String fields start as String.Empty,
        /// not null.
        /// </summary>
        internal int _validId;
        internal int _OvalidId;
        internal string _flowNo = String.Empty;
        internal string _OflowNo = String.Empty;
        internal string _preInOrder = String.Empty;
        internal string _OpreInOrder = String.Empty;
        internal int _purch_d_id;
        internal int _Opurch_d_id;
        internal int _skuId;
        internal int _OskuId;
        internal string _skuCode = String.Empty;
        internal string _OskuCode = String.Empty;
        internal string _orderNo = String.Empty;
        internal string _OorderNo = String.Empty;
        internal string _goodsId = String.Empty;
        internal string _OgoodsId = String.Empty;
        internal string _goodsName = String.Empty;
        internal string _OgoodsName = String.Empty;
        internal decimal _validCount;
        internal decimal _OvalidCount;
        internal decimal _countIn;
        internal decimal _OcountIn;
        internal decimal _orderCount;
        internal decimal _OorderCount;
        internal decimal _receiveCount;
        internal decimal _OreceiveCount;
        internal string _batch = String.Empty;
        internal string _Obatch = String.Empty;
        internal string _productDate = String.Empty;
        internal string _OproductDate = String.Empty;
        internal string _barcode = String.Empty;
        internal string _Obarcode = String.Empty;
        internal int _whType;
        internal int _OwhType;
        internal string _validbyAccount1 = String.Empty;
        internal string _OvalidbyAccount1 = String.Empty;
        internal string _validbyAccount = String.Empty;
        internal string _OvalidbyAccount = String.Empty;
        internal string _validDate = String.Empty;
        internal string _OvalidDate = String.Empty;
        internal string _regeditCode = String.Empty;
        internal string _OregeditCode = String.Empty;
        internal string _manufacturer = String.Empty;
        internal string _Omanufacturer = String.Empty;
        internal int _state;
        internal int _Ostate;
        internal string _description = String.Empty;
        internal string _Odescription = String.Empty;
        internal string _entid = String.Empty;
        internal string _Oentid = String.Empty;
        internal int _partion;
        internal int _Opartion;
        /// <summary>
        /// _Ooperater has no current-value partner here; the operater property works on _operater,
        /// and lastmodified and dr read _lastmodified and _dr, all inherited from BaseModel.
        /// </summary>
        internal int _Ooperater;
        internal string _createtime = String.Empty;
        internal string _Ocreatetime = String.Empty;

        public int validId
        {
            set { _validId = value; }
            get { return _validId; }
        }
        public string flowNo
        {
            set { _flowNo = value; }
            get { return _flowNo; }
        }
        public string preInOrder
        {
            set { _preInOrder = value; }
            get { return _preInOrder; }
        }
        public int purch_d_id
        {
            set { _purch_d_id = value; }
            get { return _purch_d_id; }
        }
        public int skuId
        {
            set { _skuId = value; }
            get { return _skuId; }
        }
        public string skuCode
        {
            set { _skuCode = value; }
            get { return _skuCode; }
        }
        public string orderNo
        {
            set { _orderNo = value; }
            get { return _orderNo; }
        }
        public string goodsId
        {
            set { _goodsId = value; }
            get { return _goodsId; }
        }
        public string goodsName
        {
            set { _goodsName = value; }
            get { return _goodsName; }
        }
        public decimal validCount
        {
            set { _validCount = value; }
            get { return _validCount; }
        }
        public decimal countIn
        {
            set { _countIn = value; }
            get { return _countIn; }
        }
        public decimal orderCount
        {
            set { _orderCount = value; }
            get { return _orderCount; }
        }
        public decimal receiveCount
        {
            set { _receiveCount = value; }
            get { return _receiveCount; }
        }
        public string batch
        {
            set { _batch = value; }
            get { return _batch; }
        }
        public string productDate
        {
            set { _productDate = value; }
            get { return _productDate; }
        }
        public string barcode
        {
            set { _barcode = value; }
            get { return _barcode; }
        }
        public int whType
        {
            set { _whType = value; }
            get { return _whType; }
        }
        public string validbyAccount1
        {
            set { _validbyAccount1 = value; }
            get { return _validbyAccount1; }
        }
        public string validbyAccount
        {
            set { _validbyAccount = value; }
            get { return _validbyAccount; }
        }
        public string validDate
        {
            set { _validDate = value; }
            get { return _validDate; }
        }
        public string regeditCode
        {
            set { _regeditCode = value; }
            get { return _regeditCode; }
        }
        public string manufacturer
        {
            set { _manufacturer = value; }
            get { return _manufacturer; }
        }
        public int state
        {
            set { _state = value; }
            get { return _state; }
        }
        public string description
        {
            set { _description = value; }
            get { return _description; }
        }
        public string entid
        {
            set { _entid = value; }
            get { return _entid; }
        }
        public int partion
        {
            set { _partion = value; }
            get { return _partion; }
        }
        public int operater
        {
            set { _operater = value; }
            get { return _operater; }
        }
        /// <summary>
        /// Read-only: lastmodified and dr have no setter, so callers can't change them through this
        /// model.
        /// </summary>
        public string lastmodified
        {
            get { return _lastmodified; }
        }
        public string createtime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        public Boolean dr
        {
            get { return _dr; }
        }
        #endregion Model

        /// <summary>
        /// Numbers the columns 0 to 26 in the order the properties are declared; createtime,
        /// lastmodified and dr have no entry.
        /// </summary>
        public enum fields
        {
            validId = 0,
            flowNo = 1,
            preInOrder = 2,
            purch_d_id = 3,
            skuId = 4,
            skuCode = 5,
            orderNo = 6,
            goodsId = 7,
            goodsName = 8,
            validCount = 9,
            countIn = 10,
            orderCount = 11,
            receiveCount = 12,
            batch = 13,
            productDate = 14,
            barcode = 15,
            whType = 16,
            validbyAccount1 = 17,
            validbyAccount = 18,
            validDate = 19,
            regeditCode = 20,
            manufacturer = 21,
            state = 22,
            description = 23,
            entid = 24,
            partion = 25,
            operater = 26
        }

    }
}
