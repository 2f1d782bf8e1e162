/*
 * Holds one record of pick-detail data as plain settable properties over internal fields. An
 * instance is filled by id or from a DataRow, or left empty. getImp supplies the
 * WmsOutPickDetail_tmp_base_Imp object that model_imp holds, and the fields enum lists column
 * names in property order. Each data field has an O-prefixed twin of the same type, but the
 * properties only touch the unprefixed one. The operater, dr and lastmodified properties read
 * fields this class inherits rather than declares.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// [业务实体层]
	/// </summary>
	[Serializable]
	public class WmsOutPickDetail_tmp_base : BaseModel
    {
		#region MODEL
        /// <summary>
        /// Fields come in pairs, such as _desk and _Odesk; nothing in this class writes the
        /// O-prefixed member.
        /// </summary>
        internal int _desk;
        internal int _Odesk;
        internal int _orderState;
        internal int _OorderState;
        /// <summary>
        /// Text fields start as string.Empty rather than null, so an unset waveOrder reads back as
        /// an empty string and can be compared or concatenated without a null check.
        /// </summary>
        internal String _waveOrder = string.Empty;
        internal String _OwaveOrder = string.Empty;
        internal String _seedsPickNo = string.Empty;
        internal String _OseedsPickNo = string.Empty;
        internal int _seedsPort;
        internal int _OseedsPort;
        internal int _seedsLabelId;
        internal int _OseedsLabelId;
        internal String _pickOrderNo = string.Empty;
        internal String _OpickOrderNo = string.Empty;
        internal String _customerId = string.Empty;
        internal String _OcustomerId = string.Empty;
        internal String _customerName = string.Empty;
        internal String _OcustomerName = string.Empty;
        internal String _custAddress = string.Empty;
        internal String _OcustAddress = string.Empty;
        internal int _skuId;
        internal int _OskuId;
        internal String _skuCode = string.Empty;
        internal String _OskuCode = string.Empty;
        internal String _goodsId = string.Empty;
        internal String _OgoodsId = string.Empty;
        internal String _batch = string.Empty;
        internal String _Obatch = string.Empty;
        /// <summary>
        /// Quantities such as lackCount, count and the picked amounts are decimal, so fractional
        /// amounts keep exact values; boxcnt, by contrast, is an int.
        /// </summary>
        internal decimal _lackCount;
        internal decimal _OlackCount;
        internal decimal _count;
        internal decimal _Ocount;
        internal decimal _bulkCount;
        internal decimal _ObulkCount;
        internal decimal _batch1Count;
        internal decimal _Obatch1Count;
        internal decimal _batch2Count;
        internal decimal _Obatch2Count;
        internal int _boxcnt;
        internal int _Oboxcnt;
        internal decimal _batchPicked;
        internal decimal _ObatchPicked;
        internal decimal _bulkPicked;
        internal decimal _ObulkPicked;
        /// <summary>
        /// Dates and times (productDate, validDate, checkedTime, createtime) are kept as strings,
        /// so no parsing or format check happens when they are set.
        /// </summary>
        internal String _productDate = string.Empty;
        internal String _OproductDate = string.Empty;
        internal String _validDate = string.Empty;
        internal String _OvalidDate = string.Empty;
        internal int _state;
        internal int _Ostate;
        internal int _bulkPickState;
        internal int _ObulkPickState;
        internal int _batchPickState;
        internal int _ObatchPickState;
        internal int _whtype;
        internal int _Owhtype;
        internal String _description = string.Empty;
        internal String _Odescription = string.Empty;
        internal decimal _confirmedCount;
        internal decimal _OconfirmedCount;
        internal int _checkedBy;
        internal int _OcheckedBy;
        internal int _checkedBy1;
        internal int _OcheckedBy1;
        internal int _validReason;
        internal int _OvalidReason;
        internal int _validSolution;
        internal int _OvalidSolution;
        internal String _validRemark = string.Empty;
        internal String _OvalidRemark = string.Empty;
        internal String _solutionRemark = string.Empty;
        internal String _OsolutionRemark = string.Empty;
        internal String _checkedTime = string.Empty;
        internal String _OcheckedTime = string.Empty;
        internal decimal _price;
        internal decimal _Oprice;
        internal String _salesperson = string.Empty;
        internal String _Osalesperson = string.Empty;
        /// <summary>
        /// _Ooperater has no _operater partner in this class. The operater property reads and
        /// writes an inherited _operater, in the same way that dr and lastmodified use _dr and
        /// _lastmodified.
        /// </summary>
        internal int _Ooperater;
        internal String _createtime = string.Empty;
        internal String _Ocreatetime = string.Empty;
		#endregion
		//初始化
		public WmsOutPickDetail_tmp_base(){}
		public WmsOutPickDetail_tmp_base(int id)
		{
			// The id is stored in _id before getModel() runs, because that call takes no arguments
			// and the field is the only place the id is held.
			_id = id;
			getModel();
		}
		public WmsOutPickDetail_tmp_base(DataRow dr)
		{
			// Passes an already fetched row to getModel(dr); unlike the id constructor, this one
			// sets no _id itself.
			getModel(dr);
		}
		/// <summary>
		/// Only passes the connection on to the base constructor; no fields are set here.
		/// </summary>
		public WmsOutPickDetail_tmp_base(SqlConnection _Conn) : base(_Conn){}
		protected override void getImp()
		{
			// Pairs this model with its command class; model_imp gets a new instance on each call.
			model_imp = new WmsOutPickDetail_tmp_base_Imp();
		}
		#region 数据字段属性
			/// <summary>
        /// desk
			/// </summary>	
            public int desk
			{
				get{ return _desk; }
				set{ _desk=value; }
			}
			/// <summary>
        /// orderState
			/// </summary>	
            public int orderState
			{
				get{ return _orderState; }
				set{ _orderState=value; }
			}
			/// <summary>
        /// waveOrder
			/// </summary>	
            public String waveOrder
			{
				get{ return _waveOrder; }
				set{ _waveOrder=value; }
			}
			/// <summary>
        /// seedsPickNo
			/// </summary>	
            public String seedsPickNo
			{
				get{ return _seedsPickNo; }
				set{ _seedsPickNo=value; }
			}
			/// <summary>
        /// seedsPort
			/// </summary>	
            public int seedsPort
			{
				get{ return _seedsPort; }
				set{ _seedsPort=value; }
			}
			/// <summary>
        /// seedsLabelId
			/// </summary>	
            public int seedsLabelId
			{
				get{ return _seedsLabelId; }
				set{ _seedsLabelId=value; }
			}
			/// <summary>
        /// pickOrderNo
			/// </summary>	
            public String pickOrderNo
			{
				get{ return _pickOrderNo; }
				set{ _pickOrderNo=value; }
			}
			/// <summary>
        /// customerId
			/// </summary>	
            public String customerId
			{
				get{ return _customerId; }
				set{ _customerId=value; }
			}
			/// <summary>
        /// customerName
			/// </summary>	
            public String customerName
			{
				get{ return _customerName; }
				set{ _customerName=value; }
			}
			/// <summary>
        /// custAddress
			/// </summary>	
            public String custAddress
			{
				get{ return _custAddress; }
				set{ _custAddress=value; }
			}
			/// <summary>
        /// skuId
			/// </summary>	
            public int skuId
			{
				get{ return _skuId; }
				set{ _skuId=value; }
			}
			/// <summary>
        /// skuCode
			/// </summary>	
            public String skuCode
			{
				get{ return _skuCode; }
				set{ _skuCode=value; }
			}
			/// <summary>
        /// goodsId
			/// </summary>	
            public String goodsId
			{
				get{ return _goodsId; }
				set{ _goodsId=value; }
			}
			/// <summary>
        /// batch
			/// </summary>	
            public String batch
			{
				get{ return _batch; }
				set{ _batch=value; }
			}
			/// <summary>
        /// lackCount
			/// </summary>	
            public decimal lackCount
			{
				get{ return _lackCount; }
				set{ _lackCount=value; }
			}
			/// <summary>
        /// count
			/// </summary>	
            public decimal count
			{
				get{ return _count; }
				set{ _count=value; }
			}
			/// <summary>
        /// bulkCount
			/// </summary>	
            public decimal bulkCount
			{
				get{ return _bulkCount; }
				set{ _bulkCount=value; }
			}
			/// <summary>
        /// batch1Count
			/// </summary>	
            public decimal batch1Count
			{
				get{ return _batch1Count; }
				set{ _batch1Count=value; }
			}
			/// <summary>
        /// batch2Count
			/// </summary>	
            public decimal batch2Count
			{
				get{ return _batch2Count; }
				set{ _batch2Count=value; }
			}
			/// <summary>
        /// boxcnt
			/// </summary>	
            public int boxcnt
			{
				get{ return _boxcnt; }
				set{ _boxcnt=value; }
			}
			/// <summary>
        /// batchPicked
			/// </summary>	
            public decimal batchPicked
			{
				get{ return _batchPicked; }
				set{ _batchPicked=value; }
			}
			/// <summary>
        /// bulkPicked
			/// </summary>	
            public decimal bulkPicked
			{
				get{ return _bulkPicked; }
				set{ _bulkPicked=value; }
			}
			/// <summary>
        /// productDate
			/// </summary>	
            public String productDate
			{
				get{ return _productDate; }
				set{ _productDate=value; }
			}
			/// <summary>
        /// validDate
			/// </summary>	
            public String validDate
			{
				get{ return _validDate; }
				set{ _validDate=value; }
			}
			/// <summary>
        /// state
			/// </summary>	
            public int state
			{
				get{ return _state; }
				set{ _state=value; }
			}
			/// <summary>
        /// bulkPickState
			/// </summary>	
            public int bulkPickState
			{
				get{ return _bulkPickState; }
				set{ _bulkPickState=value; }
			}
			/// <summary>
        /// batchPickState
			/// </summary>	
            public int batchPickState
			{
				get{ return _batchPickState; }
				set{ _batchPickState=value; }
			}
			/// <summary>
        /// whtype
			/// </summary>	
            public int whtype
			{
				get{ return _whtype; }
				set{ _whtype=value; }
			}
			/// <summary>
        /// description
			/// </summary>	
            public String description
			{
				get{ return _description; }
				set{ _description=value; }
			}
			/// <summary>
        /// confirmedCount
			/// </summary>	
            public decimal confirmedCount
			{
				get{ return _confirmedCount; }
				set{ _confirmedCount=value; }
			}
			/// <summary>
        /// checkedBy
			/// </summary>	
            public int checkedBy
			{
				get{ return _checkedBy; }
				set{ _checkedBy=value; }
			}
			/// <summary>
        /// checkedBy1
			/// </summary>	
            public int checkedBy1
			{
				get{ return _checkedBy1; }
				set{ _checkedBy1=value; }
			}
			/// <summary>
        /// validReason
			/// </summary>	
            public int validReason
			{
				get{ return _validReason; }
				set{ _validReason=value; }
			}
			/// <summary>
        /// validSolution
			/// </summary>	
            public int validSolution
			{
				get{ return _validSolution; }
				set{ _validSolution=value; }
			}
			/// <summary>
        /// validRemark
			/// </summary>	
            public String validRemark
			{
				get{ return _validRemark; }
				set{ _validRemark=value; }
			}
			/// <summary>
        /// solutionRemark
			/// </summary>	
            public String solutionRemark
			{
				get{ return _solutionRemark; }
				set{ _solutionRemark=value; }
			}
			/// <summary>
        /// checkedTime
			/// </summary>	
            public String checkedTime
			{
				get{ return _checkedTime; }
				set{ _checkedTime=value; }
			}
			/// <summary>
        /// price
			/// </summary>	
            public decimal price
			{
				get{ return _price; }
				set{ _price=value; }
			}
			/// <summary>
        /// salesperson
			/// </summary>	
            public String salesperson
			{
				get{ return _salesperson; }
				set{ _salesperson=value; }
			}
			/// <summary>
        /// operater
			/// </summary>	
            public int operater
			{
				// _operater is not declared in this class, so this accessor uses the inherited
				// field; the matching _Ooperater above is never touched here.
				get{ return _operater; }
				set{ _operater=value; }
			}
			/// <summary>
        /// dr
			/// </summary>	
            public Boolean dr
			{
				// dr has a getter only, so callers cannot set _dr through this property; it is
				// also left out of the fields enum.
				get{ return _dr; }
			}
			/// <summary>
        /// createtime
			/// </summary>	
            public String createtime
			{
				// createtime is settable here, unlike lastmodified, yet it is also absent from the
				// fields enum below.
				get{ return _createtime; }
				set{ _createtime=value; }
			}
			/// <summary>
        /// lastmodified
			/// </summary>	
            public string lastmodified
			{
				// Read-only view of the inherited _lastmodified string.
				get{ return _lastmodified; }
			}
		#endregion
		#region 表字段枚举
		/// <summary>
		/// Members are numbered from zero in declaration order. desk is 0, orderState is 1, and
		/// operater, the fortieth member, is 39. Inserting or reordering a member shifts every
		/// value after it, which matters to any code that stores or casts these numbers.
		/// </summary>
		public enum fields
		{
			desk,
			orderState,
			waveOrder,
			seedsPickNo,
			seedsPort,
			seedsLabelId,
			pickOrderNo,
			customerId,
			customerName,
			custAddress,
			skuId,
			skuCode,
			goodsId,
			batch,
			lackCount,
			count,
			bulkCount,
			batch1Count,
			batch2Count,
			boxcnt,
			batchPicked,
			bulkPicked,
			productDate,
			validDate,
			state,
			bulkPickState,
			batchPickState,
			whtype,
			description,
			confirmedCount,
			checkedBy,
			checkedBy1,
			validReason,
			validSolution,
			validRemark,
			solutionRemark,
			checkedTime,
			price,
			salesperson,
			/// <summary>
			/// operater is the last member and the only one whose backing field is not declared in
			/// this class.
			/// </summary>
			operater
		}
		#endregion
	}
}
