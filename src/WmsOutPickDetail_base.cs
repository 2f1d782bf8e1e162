/*
 * Entity for a pick-list detail row. Internal fields carry the column values, public properties
 * wrap the unprefixed fields one to one, and the fields enum numbers the columns 0 to 34. Each
 * unprefixed field has an O-prefixed twin of the same type and starting value, and no property
 * here touches the twins. The constructors choose how an instance is filled: left empty, loaded by
 * id, loaded from a DataRow, or tied to a SqlConnection without loading. WmsOutPickDetail builds
 * its goods, location and sale-detail logic on these fields.
 */
using System;
using ZalviRo.Data;
using System.Data.SqlClient;
using System.Transactions;
using System.Data;

using BaseObject = ZalviRo.Data.BaseObject;
using Utils = ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// WmsOutPickDetail_base:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
    public partial class WmsOutPickDetail_base:BaseObject.BaseModel
    {
        public WmsOutPickDetail_base(){}
        public WmsOutPickDetail_base(int id){
            // _id must be set before the parameterless getModel() call, which reads no key
            // argument.
            _id = id;
            getModel();
        }
        public WmsOutPickDetail_base(System.Data.DataRow dr){
            // Fills the instance from a row already fetched, so no lookup by id happens.
            getModel(dr);
        }
        /// <summary>
        /// Only hands the connection to BaseModel; every field keeps its default.
        /// </summary>
        public WmsOutPickDetail_base(SqlConnection _Conn):base(_Conn){}

        protected override void getImp(){
            // WmsOutPickDetail overrides this with WmsOutPickDetail_Imp, so this base
            // implementation applies only to instances of this class itself.
            model_imp = new WmsOutPickDetail_base_Imp();
        }

        #region 字段

        /// <summary>
        /// Each field is followed by its O-prefixed twin with the same type and initial value. Both
        /// are internal, so other classes in this assembly can reach them, but the properties below
        /// read and write only the unprefixed one.
        /// </summary>
        internal string _pickOrderNo=string.Empty;
        internal string _OpickOrderNo=string.Empty;
        /// <summary>
        /// skuId is an int, while skuCode and goodsId are strings. WmsOutPickDetail passes goodsId,
        /// skuId and batch together to WmsGoods, so all three feed its goods object.
        /// </summary>
        internal int _skuId;
        internal int _OskuId;
        internal string _customerId=string.Empty;
        internal string _OcustomerId=string.Empty;
        /// <summary>
        /// Customer text fields start as string.Empty, so unloaded values read as empty strings,
        /// never null.
        /// </summary>
        internal string _customerName=string.Empty;
        internal string _OcustomerName=string.Empty;
        internal string _custAddress=string.Empty;
        internal string _OcustAddress=string.Empty;
        internal string _skuCode=string.Empty;
        internal string _OskuCode=string.Empty;
        internal string _goodsId=string.Empty;
        internal string _OgoodsId=string.Empty;
        internal string _batch=string.Empty;
        internal string _Obatch=string.Empty;
        internal decimal _lackCount;
        internal decimal _OlackCount;
        /// <summary>
        /// count also goes into slot 2 of query 300 in WmsOutPickDetail.updateErpSaleDetail_deng,
        /// next to pickOrderNo, locationId and skuId.
        /// </summary>
        internal decimal _count;
        internal decimal _Ocount;
        /// <summary>
        /// locationId is a string and is handed as is to the Wmslocation constructor the first time
        /// the location property is read.
        /// </summary>
        internal string _locationId=string.Empty;
        internal string _OlocationId=string.Empty;
        /// <summary>
        /// bulkCount and the two batch counts are decimal, like lackCount and count, so fractional
        /// quantities are kept.
        /// </summary>
        internal decimal _bulkCount;
        internal decimal _ObulkCount;
        internal decimal _batch1Count;
        internal decimal _Obatch1Count;
        internal decimal _batch2Count;
        internal decimal _Obatch2Count;
        /// <summary>
        /// boxcnt is the only quantity stored as an int here, and unlike its neighbours it has no
        /// summary text.
        /// </summary>
        internal int _boxcnt;
        internal int _Oboxcnt;
        /// <summary>
        /// batchPicked and bulkPicked are decimals, so they compare directly with the decimal
        /// counts above.
        /// </summary>
        internal decimal _batchPicked;
        internal decimal _ObatchPicked;
        internal decimal _bulkPicked;
        internal decimal _ObulkPicked;
        /// <summary>
        /// Dates are kept as strings; nothing here parses or checks their format.
        /// </summary>
        internal string _productDate=string.Empty;
        internal string _OproductDate=string.Empty;
        internal string _validDate=string.Empty;
        internal string _OvalidDate=string.Empty;
        /// <summary>
        /// state, bulkPickState and batchPickState are plain ints with no range check in this
        /// class.
        /// </summary>
        internal int _state;
        internal int _Ostate;
        internal int _bulkPickState;
        internal int _ObulkPickState;
        internal int _batchPickState;
        internal int _ObatchPickState;
        /// <summary>
        /// whtype is an int. The enum summary lists the values 1 to 4, and the goods property casts
        /// it to enumWhType without a range check.
        /// </summary>
        internal int _whtype;
        internal int _Owhtype;
        internal string _description=string.Empty;
        internal string _Odescription=string.Empty;
        internal decimal _confirmedCount;
        internal decimal _OconfirmedCount;
        /// <summary>
        /// checkedBy and checkedBy1 are ints, while checkedTime further down is a string.
        /// </summary>
        internal int _checkedBy;
        internal int _OcheckedBy;
        internal int _checkedBy1;
        internal int _OcheckedBy1;
        /// <summary>
        /// validReason and validSolution are int codes; their remarks are the two string fields
        /// that follow.
        /// </summary>
        internal int _validReason;
        internal int _OvalidReason;
        internal int _validSolution;
        internal int _OvalidSolution;
        internal string _validRemark=string.Empty;
        internal string _OvalidRemark=string.Empty;
        internal string _solutionRemark=string.Empty;
        internal string _OsolutionRemark=string.Empty;
        internal string _checkedTime=string.Empty;
        internal string _OcheckedTime=string.Empty;
        /// <summary>
        /// price is decimal, so money values keep exact decimal digits.
        /// </summary>
        internal decimal _price;
        internal decimal _Oprice;
        internal string _salesperson=string.Empty;
        internal string _Osalesperson=string.Empty;
        internal int _Ooperater;
        /// <summary>
        /// createtime has a backing field but no entry in the fields enum, which ends at operater =
        /// 34.
        /// </summary>
        internal string _createtime=string.Empty;
        internal string _Ocreatetime=string.Empty;
        #endregion


		//--fields begin
		public enum fields{
			/// <summary>
			/// 拣货单号
			/// </summary>
			pickOrderNo = 0,
			/// <summary>
			/// 代理商编码
			/// </summary>
			customerId = 1,
			/// <summary>
			/// 代理商名称
			/// </summary>
			customerName = 2,
			/// <summary>
			/// 供应商地址
			/// </summary>
			custAddress = 3,
			/// <summary>
			/// SKU物料编号
			/// </summary>
			skuId = 4,
			/// <summary>
			/// SKU国际编码编码
			/// </summary>
			skuCode = 5,
			/// <summary>
			/// SKU编号
			/// </summary>
			goodsId = 6,
			/// <summary>
			/// 批次号
			/// </summary>
			batch = 7,
			/// <summary>
			/// 缺货数量
			/// </summary>
			lackCount = 8,
			/// <summary>
			/// 订购数量
			/// </summary>
			count = 9,
			/// <summary>
			/// 货位编码
			/// </summary>
			locationId = 10,
			/// <summary>
			/// 正常件数
			/// </summary>
			bulkCount = 11,
			/// <summary>
			/// 批次拣货A件数
			/// </summary>
			batch1Count = 12,
			/// <summary>
			/// 批次拣货B件数
			/// </summary>
			batch2Count = 13,
			/// <summary>
			/// boxcnt keeps ordinal 14 between batch2Count and batchPicked, so the ordinals stay
			/// contiguous from 0 to 34.
			/// </summary>
			boxcnt = 14,
			/// <summary>
			/// 已批次拣货数量
			/// </summary>
			batchPicked = 15,
			/// <summary>
			/// 已拆箱数量
			/// </summary>
			bulkPicked = 16,
			/// <summary>
			/// Sku生产日期
			/// </summary>
			productDate = 17,
			/// <summary>
			/// Sku有效期
			/// </summary>
			validDate = 18,
			/// <summary>
			/// 状态
			/// </summary>
			state = 19,
			/// <summary>
			/// 拆箱状态
			/// </summary>
			bulkPickState = 20,
			/// <summary>
			/// 批次拣货状态
			/// </summary>
			batchPickState = 21,
			/// <summary>
			/// 仓库类型：1普通，2机动销售，3定杀，4到期赠送
			/// </summary>
			whtype = 22,
			/// <summary>
			/// 备注
			/// </summary>
			description = 23,
			/// <summary>
			/// 已核对数量
			/// </summary>
			confirmedCount = 24,
			/// <summary>
			/// 核对人
			/// </summary>
			checkedBy = 25,
			/// <summary>
			/// 核对人2
			/// </summary>
			checkedBy1 = 26,
			/// <summary>
			/// 有效期原因
			/// </summary>
			validReason = 27,
			/// <summary>
			/// 有效期解决方法
			/// </summary>
			validSolution = 28,
			/// <summary>
			/// 有效期处理备注
			/// </summary>
			validRemark = 29,
			/// <summary>
			/// 有效期处理备注2
			/// </summary>
			solutionRemark = 30,
			/// <summary>
			/// 核对时间
			/// </summary>
			checkedTime = 31,
			/// <summary>
			/// 销售单价
			/// </summary>
			price = 32,
			/// <summary>
			/// 销售员
			/// </summary>
			salesperson = 33,
			/// <summary>
			/// 操作员
			/// </summary>
			operater = 34
		}
		//--fields end


		#region 属性

        //~~property Begin
        /// <summary>
        /// 拣货单号
        /// </summary>
        public string pickOrderNo
        {
            // Setters store the value as given with no validation, and setting a property leaves
            // its O-prefixed twin unchanged.
            set{ _pickOrderNo=value;}
            get{return _pickOrderNo;}
        }
        /// <summary>
        /// 代理商编码
        /// </summary>
        public string customerId
        {
            set{ _customerId=value;}
            get{return _customerId;}
        }
        /// <summary>
        /// 代理商名称
        /// </summary>
        public string customerName
        {
            set{ _customerName=value;}
            get{return _customerName;}
        }
        /// <summary>
        /// 供应商地址
        /// </summary>
        public string custAddress
        {
            set{ _custAddress=value;}
            get{return _custAddress;}
        }
        /// <summary>
        /// SKU物料编号
        /// </summary>
        public int skuId
        {
            // Setting skuId here also changes slot 3 of the sale-detail query in WmsOutPickDetail,
            // since that method reads this property.
            set{ _skuId=value;}
            get{return _skuId;}
        }
        /// <summary>
        /// SKU国际编码编码
        /// </summary>
        public string skuCode
        {
            set{ _skuCode=value;}
            get{return _skuCode;}
        }
        /// <summary>
        /// SKU编号
        /// </summary>
        public string goodsId
        {
            set{ _goodsId=value;}
            get{return _goodsId;}
        }
        /// <summary>
        /// 批次号
        /// </summary>
        public string batch
        {
            set{ _batch=value;}
            get{return _batch;}
        }
        /// <summary>
        /// 缺货数量
        /// </summary>
        public decimal lackCount
        {
            set{ _lackCount=value;}
            // lackCount is decimal, so it can hold a fractional shortfall.
            get{return _lackCount;}
        }
        /// <summary>
        /// 订购数量
        /// </summary>
        public decimal count
        {
            set{ _count=value;}
            get{return _count;}
        }
        /// <summary>
        /// 货位编码
        /// </summary>
        public string locationId
        {
            // Changing locationId after WmsOutPickDetail.location has been read does not refresh
            // the cached location object.
            set{ _locationId=value;}
            get{return _locationId;}
        }
        /// <summary>
        /// 正常件数
        /// </summary>
        public decimal bulkCount
        {
            set{ _bulkCount=value;}
            get{return _bulkCount;}
        }
        /// <summary>
        /// 批次拣货A件数
        /// </summary>
        public decimal batch1Count
        {
            set{ _batch1Count=value;}
            get{return _batch1Count;}
        }
        /// <summary>
        /// 批次拣货B件数
        /// </summary>
        public decimal batch2Count
        {
            set{ _batch2Count=value;}
            get{return _batch2Count;}
        }
        public int boxcnt
        {
            set{ _boxcnt=value;}
            // boxcnt takes and returns an int, so fractional box counts cannot be stored.
            get{return _boxcnt;}
        }
        /// <summary>
        /// 已批次拣货数量
        /// </summary>
        public decimal batchPicked
        {
            set{ _batchPicked=value;}
            get{return _batchPicked;}
        }
        /// <summary>
        /// 已拆箱数量
        /// </summary>
        public decimal bulkPicked
        {
            set{ _bulkPicked=value;}
            get{return _bulkPicked;}
        }
        /// <summary>
        /// Sku生产日期
        /// </summary>
        public string productDate
        {
            set{ _productDate=value;}
            get{return _productDate;}
        }
        /// <summary>
        /// Sku有效期
        /// </summary>
        public string validDate
        {
            set{ _validDate=value;}
            get{return _validDate;}
        }
        /// <summary>
        /// 状态
        /// </summary>
        public int state
        {
            set{ _state=value;}
            get{return _state;}
        }
        /// <summary>
        /// 拆箱状态
        /// </summary>
        public int bulkPickState
        {
            set{ _bulkPickState=value;}
            get{return _bulkPickState;}
        }
        /// <summary>
        /// 批次拣货状态
        /// </summary>
        public int batchPickState
        {
            set{ _batchPickState=value;}
            get{return _batchPickState;}
        }
        /// <summary>
        /// 仓库类型：1普通，2机动销售，3定杀，4到期赠送
        /// </summary>
        public int whtype
        {
            set{ _whtype=value;}
            // Any int is accepted here; values outside 1 to 4 still pass through the enumWhType
            // cast in WmsOutPickDetail.goods.
            get{return _whtype;}
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string description
        {
            set{ _description=value;}
            get{return _description;}
        }
        /// <summary>
        /// 已核对数量
        /// </summary>
        public decimal confirmedCount
        {
            set{ _confirmedCount=value;}
            get{return _confirmedCount;}
        }
        /// <summary>
        /// 核对人
        /// </summary>
        public int checkedBy
        {
            set{ _checkedBy=value;}
            get{return _checkedBy;}
        }
        /// <summary>
        /// 核对人2
        /// </summary>
        public int checkedBy1
        {
            set{ _checkedBy1=value;}
            get{return _checkedBy1;}
        }
        /// <summary>
        /// 有效期原因
        /// </summary>
        public int validReason
        {
            set{ _validReason=value;}
            get{return _validReason;}
        }
        /// <summary>
        /// 有效期解决方法
        /// </summary>
        public int validSolution
        {
            set{ _validSolution=value;}
            get{return _validSolution;}
        }
        /// <summary>
        /// 有效期处理备注
        /// </summary>
        public string validRemark
        {
            set{ _validRemark=value;}
            get{return _validRemark;}
        }
        /// <summary>
        /// 有效期处理备注2
        /// </summary>
        public string solutionRemark
        {
            set{ _solutionRemark=value;}
            get{return _solutionRemark;}
        }
        /// <summary>
        /// 核对时间
        /// </summary>
        public string checkedTime
        {
            set{ _checkedTime=value;}
            // checkedTime is a string like the other date fields, unlike checkedBy, which is an
            // int.
            get{return _checkedTime;}
        }
        /// <summary>
        /// 销售单价
        /// </summary>
        public decimal price
        {
            // price has no setter rule, so negative values are stored as given.
            set{ _price=value;}
            get{return _price;}
        }
        /// <summary>
        /// 销售员
        /// </summary>
        public string salesperson
        {
            set{ _salesperson=value;}
            get{return _salesperson;}
        }
        /// <summary>
        /// 操作人
        /// </summary>
        public int operater
        {
            set{ _operater=value;}
            get{return _operater;}
        }
        /// <summary>
        /// 是否删除
        /// </summary>
        public bool dr
        {
            // dr has only a getter, so this class offers no way to set it; lastmodified is
            // read-only in the same way.
            get{return _dr;}
        }
        /// <summary>
        /// 单据创建时间
        /// </summary>
        public string createtime
        {
            // createtime is a plain string; no date is produced or checked here.
            set{ _createtime=value;}
            get{return _createtime;}
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        public string lastmodified
        {
            get{return _lastmodified;}
        }
        //~~property End

		#endregion
    }
}
