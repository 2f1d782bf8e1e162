/*
 * Holds one goods record for the warehouse model as public properties over internal fields, built
 * on BaseModel. The id constructor stores the key and calls getModel, and the DataRow constructor
 * fills the model from a row. getImp installs WmsGoods_base_Imp, the class that supplies row
 * mapping and SQL. Nearly every value has a twin field of the same type prefixed with O; this
 * class declares the twins but never reads or writes them. The fields enum names the columns a
 * caller can address.
 */
using System;
using System.Data;
using System.Data.SqlClient;


using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;


namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// WmsGoods:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
	[Serializable]
    public class WmsGoods_base : BaseModel
    {

        #region --构造方法--
	    public WmsGoods_base(){}
        /// <summary>
        /// _id is set first so that getModel runs with the requested key in place.
        /// </summary>
        public WmsGoods_base(int id)
        {
            this._id = id;
            this.getModel();
        }

        /// <summary>
        /// Fills the model from a row the caller already has.
        /// </summary>
        public WmsGoods_base(DataRow dr) { this.getModel(dr); }


        /// <summary>
        /// Hands the connection to BaseModel and loads nothing.
        /// </summary>
        public WmsGoods_base(SqlConnection _Conn) : base(_Conn) { }

        #endregion

        #region --模型回调协议--
        /// <summary>
        /// WmsGoods_base_Imp supplies the row mapping and commands for this model.
        /// </summary>
        protected override void getImp() { model_imp = new WmsGoods_base_Imp(); }
        #endregion

        #region --模型属性--
        internal string _goodsId = string.Empty;
        /// <summary>
        /// Twin of _goodsId. Both start as empty strings, so they hold equal values until one of
        /// them is assigned.
        /// </summary>
        internal string _OgoodsId = string.Empty;
        /// <summary>
        /// 货品编号
        /// </summary>
        public string goodsId
        {
            set { this._goodsId = value; }
            get { return this._goodsId; }
        }

        internal int _goodsType = 0;
        /// <summary>
        /// Each twin starts at the same default as its live field, here 0.
        /// </summary>
        internal int _OgoodsType = 0;
        public int goodsType
        {
            set { this._goodsType = value; }
            get { return this._goodsType; }
        }

        internal string _ownerCode = string.Empty;
        internal string _OownerCode = string.Empty;
        public string ownerCode
        {
            set { this._ownerCode = value; }
            get { return this._ownerCode; }
        }

        internal int _plotId = 0;
        internal int _OplotId = 0;
        public int plotId
        {
            set { this._plotId = value; }
            get { return this._plotId; }
        }
        
        /// <summary>
        /// Both the flag and its twin default to false.
        /// </summary>
        internal bool _pIsDateValid = false;
        internal bool _OpIsDateValid = false;
        public bool pIsDateValid
        {
            set { this._pIsDateValid = value; }
            get { return this._pIsDateValid; }
        }

        internal int _part = 0;
        internal int _Opart = 0;
        public int part
        {
            set { this._part = value; }
            get { return this._part; }
        }
        /// <summary>
        /// Every decimal quantity here defaults to 0, so an unset value can't be told apart from a
        /// stored 0.
        /// </summary>
        internal decimal _full_max = 0;
        internal decimal _Ofull_max = 0;
        /// <summary>
        /// 整托量
        /// </summary>
        public decimal full_max
        {
            set { this._full_max = value; }
            get { return this._full_max; }
        }
        internal decimal _bulkMax = 0;
        internal decimal _ObulkMax = 0;
        /// <summary>
        /// 按件量
        /// </summary>
        public decimal bulkMax
        {
            set { this._bulkMax = value; }
            get { return this._bulkMax; }
        }
        /// <summary>
        /// bulkMax1 is separate from bulkMax, with its own field, twin and enum member.
        /// </summary>
        internal decimal _bulkMax1 = 0;
        internal decimal _ObulkMax1 = 0;
        /// <summary>
        /// 散件量
        /// </summary>
        public decimal bulkMax1
        {
            set { this._bulkMax1 = value; }
            get { return this._bulkMax1; }
        }
        /// <summary>
        /// The four batch quantities, numbered 1 to 4, are independent fields, each with its own
        /// twin and enum member.
        /// </summary>
        internal decimal _batchMax1 = 0;
        internal decimal _ObatchMax1 = 0;
        /// <summary>
        /// 批次1数量
        /// </summary>
        public decimal batchMax1
        {
            set { this._batchMax1 = value; }
            get { return this._batchMax1; }
        }
        internal decimal _batchMax2 = 0;
        internal decimal _ObatchMax2 = 0;
        /// <summary>
        /// 批次2数量
        /// </summary>
        public decimal batchMax2
        {
            set { this._batchMax2 = value; }
            get { return this._batchMax2; }
        }
        internal decimal _batchMax3 = 0;
        internal decimal _ObatchMax3 = 0;
        /// <summary>
        /// 批次3数量
        /// </summary>
        public decimal batchMax3
        {
            set { this._batchMax3 = value; }
            get { return this._batchMax3; }
        }
        internal decimal _batchMax4 = 0;
        internal decimal _ObatchMax4 = 0;
        /// <summary>
        /// 批次4数量
        /// </summary>
        public decimal batchMax4
        {
            set { this._batchMax4 = value; }
            get { return this._batchMax4; }
        }
        /// <summary>
        /// length, width and height are plain decimals with no unit or range check in this class.
        /// </summary>
        internal decimal _length = 0;
        internal decimal _Olength = 0;
        /// <summary>
        /// 长
        /// </summary>
        public decimal length
        {
            set { this._length = value; }
            get { return this._length; }
        }
        internal decimal _width = 0;
        internal decimal _Owidth = 0;
        /// <summary>
        /// 宽
        /// </summary>
        public decimal width
        {
            set { this._width = value; }
            get { return this._width; }
        }
        internal decimal _height = 0;
        internal decimal _Oheight = 0;
        /// <summary>
        /// 高
        /// </summary>
        public decimal height
        {
            set { this._height = value; }
            get { return this._height; }
        }
        /// <summary>
        /// weight, like the dimensions, accepts any decimal value, including negative ones.
        /// </summary>
        internal decimal _weight = 0;
        internal decimal _Oweight = 0;
        /// <summary>
        /// 重量
        /// </summary>
        public decimal weight
        {
            set { this._weight = value; }
            get { return this._weight; }
        }
        /// <summary>
        /// Whole days; 0 is both the default and a possible stored value.
        /// </summary>
        internal int _validTermDays = 0;
        internal int _OvalidTermDays = 0;
        /// <summary>
        /// 保质期天数
        /// </summary>
        public int validTermDays
        {
            set { this._validTermDays = value; }
            get { return this._validTermDays; }
        }
        /// <summary>
        /// Held as a decimal, so a fractional multiple can be stored.
        /// </summary>
        internal decimal _bigCount = 0;
        internal decimal _ObigCount = 0;
        /// <summary>
        /// 大包装倍数（T_GoodsUOM）
        /// </summary>
        public decimal bigCount
        {
            set { this._bigCount = value; }
            get { return this._bigCount; }
        }
        /// <summary>
        /// Stored as an int code; this class gives no meaning to the individual values.
        /// </summary>
        internal int _repType = 0;
        internal int _OrepType = 0;
        /// <summary>
        /// 补货方式
        /// </summary>
        public int repType
        {
            set { this._repType = value; }
            get { return this._repType; }
        }
        /// <summary>
        /// The class code is held as an int, not as a letter.
        /// </summary>
        internal int _ABC = 0;
        internal int _OABC = 0;
        /// <summary>
        /// ABC类货品分类
        /// </summary>
        public int ABC
        {
            set { this._ABC = value; }
            get { return this._ABC; }
        }
        /// <summary>
        /// lowStore and highStore are set independently; nothing here keeps the low value below the
        /// high one.
        /// </summary>
        internal decimal _lowStore = 0;
        internal decimal _OlowStore = 0;
        /// <summary>
        /// 最低库存量
        /// </summary>
        public decimal lowStore
        {
            set { this._lowStore = value; }
            get { return this._lowStore; }
        }
        internal decimal _highStore = 0;
        internal decimal _OhighStore = 0;
        /// <summary>
        /// 最高库存量
        /// </summary>
        public decimal highStore
        {
            set { this._highStore = value; }
            get { return this._highStore; }
        }
        /// <summary>
        /// tempRequired and temperature are separate fields, and setting one does not change the
        /// other.
        /// </summary>
        internal bool _tempRequired = false;
        internal bool _OtempRequired = false;
        /// <summary>
        /// 是否有温度控制
        /// </summary>
        public bool tempRequired
        {
            set { this._tempRequired = value; }
            get { return this._tempRequired; }
        }

        /// <summary>
        /// A single value, described as the lower bound; this class has no field for an upper
        /// bound.
        /// </summary>
        internal decimal _temperature = 0;
        internal decimal _Otemperature = 0;
        /// <summary>
        /// 温度范围[下限]
        /// </summary>
        public decimal temperature
        {
            set { this._temperature = value; }
            get { return this._temperature; }
        }
        /// <summary>
        /// Only the twin is declared here. The operater property reads and writes the inherited
        /// _operater field.
        /// </summary>
        internal int _Ooperater = 0;
        public int operater
        {
            set { this._operater = value; }
            get { return this._operater; }
        }
        /// <summary>
        /// Unit text defaults to an empty string, not null.
        /// </summary>
        internal string _minOperateUnit = string.Empty;
        internal string _OminOperateUnit = string.Empty;
        /// <summary>
        /// 最小操作单位
        /// </summary>
        public string minOperateUnit
        {
            set { this._minOperateUnit = value; }
            get { return this._minOperateUnit; }
        }
        /// <summary>
        /// The minimum count is a decimal defaulting to 0, separate from the unit text above.
        /// </summary>
        internal decimal _minOperateCount = 0;
        internal decimal _OminOperateCount = 0;
        /// <summary>
        /// 最小操作数量
        /// </summary>
        public decimal minOperateCount
        {
            set { this._minOperateCount = value; }
            get { return this._minOperateCount; }
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        public string lastmodified
        {
            // Read-only; it exposes the inherited _lastmodified field.
            get { return this._lastmodified; }
        }
        /// <summary>
        /// Unlike lastmodified, the creation time has a setter here and is kept as text.
        /// </summary>
        internal string _createtime = string.Empty;
        internal string _Ocreatetime = string.Empty;
        /// <summary>
        /// 创建时间
        /// </summary>
        public string createtime
        {
            set { this._createtime = value; }
            get { return this._createtime; }
        }
        /// <summary>
        /// 删除标志
        /// </summary>
        public bool dr
        {
            // There is no setter, so the inherited _dr flag can't be changed through this
            // property.
            get { return this._dr; }
        }
        #endregion

        #region --建立一个和数据表结构相同的枚举,可以通过GetFieldValue("field")获得相应字段的值--
        /// <summary>
        /// Lists the settable properties in declaration order, including operater. createtime is
        /// settable but has no member here, and lastmodified and dr are absent too.
        /// </summary>
        public enum fields
        {
            goodsId,
            goodsType,
            ownerCode,
            plotId,
            pIsDateValid,
            part,
            full_max,
            bulkMax,
            bulkMax1,
            batchMax1,
            batchMax2,
            batchMax3,
            batchMax4,
            length,
            width,
            height,
            weight,
            validTermDays,
            bigCount,
            repType,
            ABC,
            lowStore,
            highStore,
            tempRequired,
            temperature,
            operater,
            minOperateUnit,
            minOperateCount,

        }
        #endregion

    }
}
