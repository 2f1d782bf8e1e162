/*
 * Defines the serializable model for a transport request, which holds its column values in
 * internal fields that the matching _Imp class in the same assembly can fill and read directly.
 * Public properties wrap those fields, and the fields enum gives each mapped column a fixed
 * ordinal from 0 to 15. Each constructor either loads a record by id, loads from a DataRow, or
 * only binds a SqlConnection. getImp supplies TmsTranRequest_base_Imp as the worker that BaseModel
 * uses for data access.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
	[Serializable]
    public class TmsTranRequest_base : BaseModel
	{
      
        #region fields define
        /// <summary>
        /// Ordinals run 0 to 15 in column order; createtime, lastmodified and dr have no entry.
        /// </summary>
        public enum fields:int
		{  
			transNo = 0,
			lineId = 1,
			tranType = 2,
			viechleNo = 3,
			contact = 4,
			driver = 5,
			phone = 6,
			state = 7,
			description = 8,
			thirdPart = 9,
			sumVol = 10,
			sumWeight = 11,
			boxCnt = 12,
			bulkBox = 13,
			bulkBag = 14,
			operater = 15,
		}
        #endregion fields define
        
     	#region 变量定义
		/// <summary>
		/// Fields are internal rather than private so that the _Imp mapper can assign them without
		/// going through the properties.
		/// </summary>
		internal string _transNo = string.Empty;
		internal int _lineId = 0;
		internal int _tranType = 0;
		internal string _viechleNo = string.Empty;
		internal string _contact = string.Empty;
		internal int _driver = 0;
		internal string _phone = string.Empty;
		internal int _state = 0;
		internal string _description = string.Empty;
		internal int _thirdPart = 0;
		internal decimal _sumVol;
		internal decimal _sumWeight;
		internal int _boxCnt;
		internal int _bulkBox;
		internal int _bulkBag;
		internal string _createtime = string.Empty;
		#endregion 变量定义
		public TmsTranRequest_base(){}

		#region 构造函数
        public TmsTranRequest_base(Int32 id)
		{   
			// The id is stored before getModel runs, so the load works with the key already set.
			this._id = id;
			this.getModel();  
		}

		public TmsTranRequest_base(DataRow dr)
		{   
			this.getModel(dr);  
		}
        /// <summary>
        /// Only forwards the connection to BaseModel and loads nothing, so every field keeps its
        /// default.
        /// </summary>
        public TmsTranRequest_base(System.Data.SqlClient.SqlConnection _Conn)	: base(_Conn)	{}
		#endregion 构造函数

		#region override function
		protected override void getImp()
		{
			model_imp = new TmsTranRequest_base_Imp();
		}
		#endregion
		#region public properties
		public string transNo
		{
			get { return  _transNo; } 
			set { _transNo = value; } 
		}
	
		public int lineId
		{
			get { return  _lineId; } 
			set { _lineId = value; } 
		}
	
		public int tranType
		{
			get { return  _tranType; } 
			set { _tranType = value; } 
		}
	
		public string viechleNo
		{
			get { return  _viechleNo; } 
			set { _viechleNo = value; } 
		}
	
		public string contact
		{
			get { return  _contact; } 
			set { _contact = value; } 
		}
	
		public int driver
		{
			get { return  _driver; } 
			set { _driver = value; } 
		}
	
		public string phone
		{
			get { return  _phone; } 
			set { _phone = value; } 
		}
	
		public int state
		{
			get { return  _state; } 
			set { _state = value; } 
		}
	
		public string description
		{
			get { return  _description; } 
			set { _description = value; } 
		}
	
		public int thirdPart
		{
			get { return  _thirdPart; } 
			set { _thirdPart = value; } 
		}
	
		public decimal sumVol
		{
			get { return  _sumVol; } 
			set { _sumVol = value; } 
		}
	
		public decimal sumWeight
		{
			get { return  _sumWeight; } 
			set { _sumWeight = value; } 
		}
	
		public int boxCnt
		{
			get { return  _boxCnt; } 
			set { _boxCnt = value; } 
		}
	
		public int bulkBox
		{
			get { return  _bulkBox; } 
			set { _bulkBox = value; } 
		}
	
		public int bulkBag
		{
			get { return  _bulkBag; } 
			set { _bulkBag = value; } 
		}
	
		public int operater
		{
			// _operater is not declared in this class, so it comes from BaseModel.
			get { return  _operater; } 
			set { _operater = value; } 
		}
	
		/// <summary>
		/// Read-only here, so lastmodified can only be set by the data layer.
		/// </summary>
		public string lastmodified
		{
			get { return  _lastmodified; } 
		}
	
		public string createtime
		{
			get { return  _createtime; } 
			set { _createtime = value; } 
		}
	
		/// <summary>
		/// Read-only flag backed by an inherited field with no setter, so callers cannot change it
		/// through this model.
		/// </summary>
		public bool dr
		{
			get { return  _dr; } 
		}
		#endregion
	}
}
