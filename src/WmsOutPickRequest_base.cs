/*
 * Holds one row of the pick request table as plain fields, exposed through get/set properties for
 * BaseModel's data access. The constructor chooses how the fields are filled: by id through
 * getModel, from a DataRow already in hand, or left empty with a given SqlConnection placed on
 * model_imp. The fields enum numbers the columns from 0 to 51 in the order the fields are
 * declared, ending with operater, which lives in BaseOperModel. Each column field is paired with
 * an internal O-prefixed twin of the same type, and the properties read and write only the
 * unprefixed one.
 */
using System;

using System.Data;
using ZalviRo.Data.BaseObject;
using ZalviRo.wms.Data;

namespace ZalviRo.wms.Data.Model
{
	[Serializable]
	public class WmsOutPickRequest_base :BaseModel
	{
		#region internal field
		/// <summary>
		/// String fields start as string.Empty, not null. For _pickOrderNo, this keeps the
		/// outDetails getters from querying until a number is set.
		/// </summary>
		internal string _pickOrderNo = string.Empty;
		internal string _OpickOrderNo = string.Empty;
		internal string _waveOrder = string.Empty;
		internal string _OwaveOrder = string.Empty;
		internal string _transNo = string.Empty;
		internal string _OtransNo = string.Empty;
		/// <summary>
		/// Numeric columns hold 0 until getModel or a setter fills them.
		/// </summary>
		internal int _orderType;
		internal int _OorderType;
		internal string _orderTypeName = string.Empty;
		internal string _OorderTypeName = string.Empty;
		internal int _outStoreType;
		internal int _OoutStoreType;
		internal string _owner = string.Empty;
		internal string _Oowner = string.Empty;
		internal string _customerId = string.Empty;
		internal string _OcustomerId = string.Empty;
		internal string _customerName = string.Empty;
		internal string _OcustomerName = string.Empty;
		internal string _custAddress = string.Empty;
		internal string _OcustAddress = string.Empty;
		internal string _phone1 = string.Empty;
		internal string _Ophone1 = string.Empty;
		internal string _phone2 = string.Empty;
		internal string _Ophone2 = string.Empty;
		internal string _contactperson = string.Empty;
		internal string _Ocontactperson = string.Empty;
		internal int _desk;
		internal int _Odesk;
		internal int _boxCnt;
		internal int _OboxCnt;
		/// <summary>
		/// bulkCnt is decimal while the neighbouring box and bag counts are int, so it can hold a
		/// fractional quantity.
		/// </summary>
		internal decimal _bulkCnt;
		internal decimal _ObulkCnt;
		internal int _bulkBox;
		internal int _ObulkBox;
		internal int _bulkBag;
		internal int _ObulkBag;
		internal string _tranLocationId = string.Empty;
		internal string _OtranLocationId = string.Empty;
		internal decimal _volume;
		internal decimal _Ovolume;
		internal decimal _weight;
		internal decimal _Oweight;
		internal int _state;
		internal int _Ostate;
		internal int _bulkPickState;
		internal int _ObulkPickState;
		internal int _batchPickState;
		internal int _ObatchPickState;
		/// <summary>
		/// Dates and times in this class are kept as strings, not DateTime, and start empty.
		/// </summary>
		internal string _orderDate = string.Empty;
		internal string _OorderDate = string.Empty;
		internal string _description = string.Empty;
		internal string _Odescription = string.Empty;
		internal int _pickedBy;
		internal int _OpickedBy;
		internal string _pickedTime = string.Empty;
		internal string _OpickedTime = string.Empty;
		internal int _checkedBy;
		internal int _OcheckedBy;
		internal string _checkedTime = string.Empty;
		internal string _OcheckedTime = string.Empty;
		internal int _batchCheckedby;
		internal int _ObatchCheckedby;
		internal string _batchCheckedTime = string.Empty;
		internal string _ObatchCheckedTime = string.Empty;
		internal int _bulkCheckedby;
		internal int _ObulkCheckedby;
		internal string _bulkCheckedTime = string.Empty;
		internal string _ObulkCheckedTime = string.Empty;
		internal string _waveStart = string.Empty;
		internal string _OwaveStart = string.Empty;
		internal string _waveEnd = string.Empty;
		internal string _OwaveEnd = string.Empty;
		internal int _priority;
		internal int _Opriority;
		internal string _seedsPickNo = string.Empty;
		internal string _OseedsPickNo = string.Empty;
		internal int _seedsPort;
		internal int _OseedsPort;
		internal int _seedsLabelId;
		internal int _OseedsLabelId;
		internal int _pickStartOn;
		internal int _OpickStartOn;
		internal int _pickGroup;
		internal int _OpickGroup;
		internal string _dueDate = string.Empty;
		internal string _OdueDate = string.Empty;
		internal int _invoicedBy;
		internal int _OinvoicedBy;
		internal string _invoiceNo = string.Empty;
		internal string _OinvoiceNo = string.Empty;
		internal int _invoicePrintCnt;
		internal int _OinvoicePrintCnt;
		internal string _docNo = string.Empty;
		internal string _OdocNo = string.Empty;
		internal string _salesperson = string.Empty;
		internal string _Osalesperson = string.Empty;
		internal decimal _sumPrice;
		internal decimal _OsumPrice;
		internal decimal _fandian;
		internal decimal _Ofandian;
		internal int _deliveryType;
		internal int _OdeliveryType;
		/// <summary>
		/// Only the O twin of operater is declared here; the value itself is the _operater field
		/// inherited from BaseOperModel.
		/// </summary>
		internal int _Ooperater;
		/// <summary>
		/// createtime has a field and a property but, unlike the columns above, no entry in the
		/// fields enum.
		/// </summary>
		internal string _createtime = string.Empty;
		internal string _Ocreatetime = string.Empty;
		#endregion
		public WmsOutPickRequest_base(){}
		public WmsOutPickRequest_base(int id)
		{
			// _id is set before getModel runs, and getModel resets custOperFlag to 0, so model_imp
			// receives an object whose ID is already filled in.
			_id=id;
			 getModel();;
			
		}
		/// <summary>
		/// BaseModel's parameterless constructor runs implicitly first, calling getImp, and only
		/// then are the fields filled from the row; BaseModel(DataRow) is not used here.
		/// </summary>
		public WmsOutPickRequest_base(DataRow dr)
		{
			getModel(dr);
		}
		/// <summary>
		/// The connection goes to BaseModel, which stores it on model_imp after getImp has run; no
		/// row is loaded.
		/// </summary>
		public WmsOutPickRequest_base(System.Data.SqlClient.SqlConnection _Conn):base(_Conn)
		{
		}
		/// <summary>
		/// Positions follow the field declarations, from pickOrderNo at 0 through deliveryType at
		/// 50 to operater at 51. Inserting or reordering a member shifts every later number.
		/// </summary>
		public new enum fields 
		{ 
			pickOrderNo=0,
			waveOrder=1,
			transNo=2,
			orderType=3,
			orderTypeName=4,
			outStoreType=5,
			owner=6,
			customerId=7,
			customerName=8,
			custAddress=9,
			phone1=10,
			phone2=11,
			contactperson=12,
			desk=13,
			boxCnt=14,
			bulkCnt=15,
			bulkBox=16,
			bulkBag=17,
			tranLocationId=18,
			volume=19,
			weight=20,
			state=21,
			bulkPickState=22,
			batchPickState=23,
			orderDate=24,
			description=25,
			pickedBy=26,
			pickedTime=27,
			checkedBy=28,
			checkedTime=29,
			batchCheckedby=30,
			batchCheckedTime=31,
			bulkCheckedby=32,
			bulkCheckedTime=33,
			waveStart=34,
			waveEnd=35,
			priority=36,
			seedsPickNo=37,
			seedsPort=38,
			seedsLabelId=39,
			pickStartOn=40,
			pickGroup=41,
			dueDate=42,
			invoicedBy=43,
			invoiceNo=44,
			invoicePrintCnt=45,
			docNo=46,
			salesperson=47,
			sumPrice=48,
			fandian=49,
			deliveryType=50,
			operater=51
		} 

		protected override void getImp()
		{
			// A subclass that overrides getImp, such as WmsOutPickRequest, replaces this choice,
			// because BaseModel calls getImp virtually during construction.
			model_imp= new WmsOutPickRequest_base_Imp();
		}



		#region public properties
		/// <summary>
		/// Each property reads and writes its unprefixed field directly, with no checks, so a set
		/// changes only this object until Update or Add is called.
		/// </summary>
		public string pickOrderNo
		{
			get {return this._pickOrderNo; }
			set {this._pickOrderNo = value;}
		}
		public string waveOrder
		{
			get {return this._waveOrder; }
			set {this._waveOrder = value;}
		}
		public string transNo
		{
			get {return this._transNo; }
			set {this._transNo = value;}
		}
		public int orderType
		{
			get {return this._orderType; }
			set {this._orderType = value;}
		}
		public string orderTypeName
		{
			get {return this._orderTypeName; }
			set {this._orderTypeName = value;}
		}
		public int outStoreType
		{
			get {return this._outStoreType; }
			set {this._outStoreType = value;}
		}
		public string owner
		{
			get {return this._owner; }
			set {this._owner = value;}
		}
		public string customerId
		{
			get {return this._customerId; }
			set {this._customerId = value;}
		}
		public string customerName
		{
			get {return this._customerName; }
			set {this._customerName = value;}
		}
		public string custAddress
		{
			get {return this._custAddress; }
			set {this._custAddress = value;}
		}
		public string phone1
		{
			get {return this._phone1; }
			set {this._phone1 = value;}
		}
		public string phone2
		{
			get {return this._phone2; }
			set {this._phone2 = value;}
		}
		public string contactperson
		{
			get {return this._contactperson; }
			set {this._contactperson = value;}
		}
		public int desk
		{
			get {return this._desk; }
			set {this._desk = value;}
		}
		public int boxCnt
		{
			get {return this._boxCnt; }
			set {this._boxCnt = value;}
		}
		public decimal bulkCnt
		{
			get {return this._bulkCnt; }
			set {this._bulkCnt = value;}
		}
		public int bulkBox
		{
			get {return this._bulkBox; }
			set {this._bulkBox = value;}
		}
		public int bulkBag
		{
			get {return this._bulkBag; }
			set {this._bulkBag = value;}
		}
		public string tranLocationId
		{
			get {return this._tranLocationId; }
			set {this._tranLocationId = value;}
		}
		public decimal volume
		{
			get {return this._volume; }
			set {this._volume = value;}
		}
		public decimal weight
		{
			get {return this._weight; }
			set {this._weight = value;}
		}
		public int state
		{
			get {return this._state; }
			set {this._state = value;}
		}
		public int bulkPickState
		{
			get {return this._bulkPickState; }
			set {this._bulkPickState = value;}
		}
		public int batchPickState
		{
			get {return this._batchPickState; }
			set {this._batchPickState = value;}
		}
		public string orderDate
		{
			get {return this._orderDate; }
			set {this._orderDate = value;}
		}
		public string description
		{
			get {return this._description; }
			set {this._description = value;}
		}
		public int pickedBy
		{
			get {return this._pickedBy; }
			set {this._pickedBy = value;}
		}
		public string pickedTime
		{
			get {return this._pickedTime; }
			set {this._pickedTime = value;}
		}
		public int checkedBy
		{
			get {return this._checkedBy; }
			set {this._checkedBy = value;}
		}
		public string checkedTime
		{
			get {return this._checkedTime; }
			set {this._checkedTime = value;}
		}
		public int batchCheckedby
		{
			get {return this._batchCheckedby; }
			set {this._batchCheckedby = value;}
		}
		public string batchCheckedTime
		{
			get {return this._batchCheckedTime; }
			set {this._batchCheckedTime = value;}
		}
		public int bulkCheckedby
		{
			get {return this._bulkCheckedby; }
			set {this._bulkCheckedby = value;}
		}
		public string bulkCheckedTime
		{
			get {return this._bulkCheckedTime; }
			set {this._bulkCheckedTime = value;}
		}
		public string waveStart
		{
			get {return this._waveStart; }
			set {this._waveStart = value;}
		}
		public string waveEnd
		{
			get {return this._waveEnd; }
			set {this._waveEnd = value;}
		}
		public int priority
		{
			get {return this._priority; }
			set {this._priority = value;}
		}
		public string seedsPickNo
		{
			get {return this._seedsPickNo; }
			set {this._seedsPickNo = value;}
		}
		public int seedsPort
		{
			get {return this._seedsPort; }
			set {this._seedsPort = value;}
		}
		public int seedsLabelId
		{
			get {return this._seedsLabelId; }
			set {this._seedsLabelId = value;}
		}
		public int pickStartOn
		{
			get {return this._pickStartOn; }
			set {this._pickStartOn = value;}
		}
		public int pickGroup
		{
			get {return this._pickGroup; }
			set {this._pickGroup = value;}
		}
		public string dueDate
		{
			get {return this._dueDate; }
			set {this._dueDate = value;}
		}
		public int invoicedBy
		{
			get {return this._invoicedBy; }
			set {this._invoicedBy = value;}
		}
		public string invoiceNo
		{
			get {return this._invoiceNo; }
			set {this._invoiceNo = value;}
		}
		public int invoicePrintCnt
		{
			get {return this._invoicePrintCnt; }
			set {this._invoicePrintCnt = value;}
		}
		public string docNo
		{
			get {return this._docNo; }
			set {this._docNo = value;}
		}
		public string salesperson
		{
			get {return this._salesperson; }
			set {this._salesperson = value;}
		}
		public decimal sumPrice
		{
			get {return this._sumPrice; }
			set {this._sumPrice = value;}
		}
		public decimal fandian
		{
			get {return this._fandian; }
			set {this._fandian = value;}
		}
		public int deliveryType
		{
			get {return this._deliveryType; }
			set {this._deliveryType = value;}
		}
		/// <summary>
		/// Backed by the _operater field inherited from BaseOperModel rather than a field of this
		/// class.
		/// </summary>
		public int operater
		{
			get {return this._operater; }
			set {this._operater = value;}
		}
		/// <summary>
		/// dr and lastmodified have no setter here; BaseModel.Update and UpdateNoCompare stamp
		/// _lastmodified through getDateTime.
		/// </summary>
		public bool dr
		{
			get {return this._dr; }
		}
		public string createtime
		{
			// createtime reads the _createtime field declared in this class, not the _create_time
			// field of BaseOperModel.
			get {return this._createtime; }
			set {this._createtime = value;}
		}
		public string lastmodified
		{
			get {return this._lastmodified; }
		}
		#endregion

	}
}
