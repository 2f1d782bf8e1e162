/*
 * Holds the columns of WmsStockPandian as fields with get/set properties, filled through BaseModel
 * by id, from a DataRow, or left empty with a given SqlConnection. The fields enum numbers the
 * columns 0 to 14 in declaration order, with operater, inherited from BaseOperModel, at 14.
 */
using System;

using System.Data;
using ZalviRo.Data.BaseObject;
using ZalviRo.wms.Data;

namespace ZalviRo.wms.Data.Model
{
	[Serializable]
	public class WmsStockPandian_base :BaseModel
	{
		#region internal field
		internal string _orderNo = string.Empty;
		internal int _ownerId;
		internal int _type;
		internal int _status;
		internal string _planStartTime = string.Empty;
		internal string _planEndTime = string.Empty;
		internal string _startTime = string.Empty;
		internal string _endTime = string.Empty;
		internal int _createby;
		internal int _priority;
		internal int _approvedby;
		internal string _inputValus = string.Empty;
		/// <summary>
		/// This is the text WmsStockPandian passes through getCondition; it starts as an empty
		/// string, which yields an empty fragment.
		/// </summary>
		internal string _condition = string.Empty;
		internal int _adjustStatus;
		internal string _createtime = string.Empty;
		#endregion
		public WmsStockPandian_base(){}
		public WmsStockPandian_base(int id)
		{
			// _id is set first, so getModel, with custOperFlag reset to 0, works on an object
			// whose ID is set.
			_id=id;
			 getModel();;
			
		}
		/// <summary>
		/// The implicit BaseModel() call runs getImp before the row is read, so model_imp is ready
		/// for getModel(dr).
		/// </summary>
		public WmsStockPandian_base(DataRow dr)
		{
			getModel(dr);
		}
		public WmsStockPandian_base(System.Data.SqlClient.SqlConnection _Conn):base(_Conn)
		{
		}
		/// <summary>
		/// createtime has no entry, so the enum stops at operater, 14; inserting a member would
		/// shift the later numbers.
		/// </summary>
		public new enum fields 
		{ 
			orderNo=0,
			ownerId=1,
			type=2,
			status=3,
			planStartTime=4,
			planEndTime=5,
			startTime=6,
			endTime=7,
			createby=8,
			priority=9,
			approvedby=10,
			inputValus=11,
			condition=12,
			adjustStatus=13,
			operater=14
		} 

		protected override void getImp()
		{
			// WmsStockPandian overrides this, so only direct instances of the base use
			// WmsStockPandian_base_Imp.
			model_imp= new WmsStockPandian_base_Imp();
		}



		#region public properties
		public string orderNo
		{
			get {return this._orderNo; }
			set {this._orderNo = value;}
		}
		public int ownerId
		{
			get {return this._ownerId; }
			set {this._ownerId = value;}
		}
		public int type
		{
			get {return this._type; }
			set {this._type = value;}
		}
		public int status
		{
			get {return this._status; }
			set {this._status = value;}
		}
		public string planStartTime
		{
			get {return this._planStartTime; }
			set {this._planStartTime = value;}
		}
		public string planEndTime
		{
			get {return this._planEndTime; }
			set {this._planEndTime = value;}
		}
		public string startTime
		{
			get {return this._startTime; }
			set {this._startTime = value;}
		}
		public string endTime
		{
			get {return this._endTime; }
			set {this._endTime = value;}
		}
		public int createby
		{
			get {return this._createby; }
			set {this._createby = value;}
		}
		public int priority
		{
			get {return this._priority; }
			set {this._priority = value;}
		}
		public int approvedby
		{
			get {return this._approvedby; }
			set {this._approvedby = value;}
		}
		public string inputValus
		{
			get {return this._inputValus; }
			set {this._inputValus = value;}
		}
		public string condition
		{
			get {return this._condition; }
			set {this._condition = value;}
		}
		public int adjustStatus
		{
			get {return this._adjustStatus; }
			set {this._adjustStatus = value;}
		}
		/// <summary>
		/// Backed by BaseOperModel's _operater, not by a field of this class.
		/// </summary>
		public int operater
		{
			get {return this._operater; }
			set {this._operater = value;}
		}
		public bool dr
		{
			get {return this._dr; }
		}
		public string createtime
		{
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
