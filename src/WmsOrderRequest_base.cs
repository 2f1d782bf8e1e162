/*
 * Holds the column values of one order request in memory, each in an internal field exposed
 * through a public property. getImp supplies WmsOrderRequest_base_Imp. The id and DataRow
 * constructors load values through getModel, and the fields enum names the columns a caller can
 * address.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data.DataAccess;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model {
	/// <summary>
	/// Model:WmsOrderRequest
	/// Description:WmsOrderRequest 模型类
	/// </summary>
	[Serializable]
	public class  WmsOrderRequest_base  : BaseModel {

		#region Model 元素

		/// <summary>
		/// Strings start empty and ints start at zero, so an unloaded model returns empty text
		/// rather than null unless a caller assigns null.
		/// </summary>
		internal string _orderNo = string.Empty;
		internal int _orderType;
		internal string _orderTypeName = string.Empty;
		internal string _ownerCode = string.Empty;
		internal string _owner = string.Empty;
		internal int _state;
		/// <summary>
		/// Dates are stored as plain strings; no parsing or format check happens in this class.
		/// </summary>
		internal string _orderDate = string.Empty;
		internal string _description = string.Empty;
		internal int _requestBy;
		internal string _requestDate = string.Empty;
		internal int _approvedBy;
		internal string _approveDate = string.Empty;
		internal int _toWareHouse;
		internal int _WhType;
		internal int _toWhType;
		internal string _venderNo = string.Empty;
		internal int _customerId;
		internal string _referOrderNo = string.Empty;
		internal string _createtime = string.Empty;

		#endregion
		/// <summary>
		/// 构造函数,数据库字段名作为属性名,属性值作为字段值
		/// </summary>
		public WmsOrderRequest_base() {}
		
		public WmsOrderRequest_base(int id)
		{
			// _id is assigned before getModel is called, so the lookup runs for this key.
			_id = id;
			getModel();
		}
		
		/// <summary>
		/// Fills the model from a row that has already been fetched.
		/// </summary>
		public WmsOrderRequest_base(DataRow dr) { getModel(dr);}
		public WmsOrderRequest_base(SqlConnection _Conn) : base(_Conn){}
		

		protected override void getImp()
		{
			model_imp = new WmsOrderRequest_base_Imp();
		}
		
		public string orderNo
		{
			get{ return _orderNo; }
			set{ _orderNo = value; }
		}

		public int orderType
		{
			get{ return _orderType; }
			set{ _orderType = value; }
		}

		
		public string orderTypeName
		{
			get{ return _orderTypeName; }
			set{ _orderTypeName = value; }
		}

		
		public string ownerCode
		{
			get{ return _ownerCode; }
			set{ _ownerCode = value; }
		}

		
		public string owner
		{
			get{ return _owner; }
			set{ _owner = value; }
		}

		
		public int state
		{
			get{ return _state; }
			set{ _state = value; }
		}

		
		public string orderDate
		{
			get{ return _orderDate; }
			set{ _orderDate = value; }
		}

		
		public string description
		{
			get{ return _description; }
			set{ _description = value; }
		}

		/// <summary>
		/// operater, lastmodified and dr read _operater, _lastmodified and _dr, which come from
		/// BaseModel rather than being declared here.
		/// </summary>
		public int operater
		{
			get{ return _operater; }
			set{ _operater = value; }
		}

		public int requestBy
		{
			get{ return _requestBy; }
			set{ _requestBy = value; }
		}

		
		public string requestDate
		{
			get{ return _requestDate; }
			set{ _requestDate = value; }
		}

		public int approvedBy
		{
			get{ return _approvedBy; }
			set{ _approvedBy = value; }
		}

		
		public string approveDate
		{
			get{ return _approveDate; }
			set{ _approveDate = value; }
		}

		public int toWareHouse
		{
			get{ return _toWareHouse; }
			set{ _toWareHouse = value; }
		}

		public int WhType
		{
			get{ return _WhType; }
			set{ _WhType = value; }
		}

		public int toWhType
		{
			get{ return _toWhType; }
			set{ _toWhType = value; }
		}

		
		public string venderNo
		{
			get{ return _venderNo; }
			set{ _venderNo = value; }
		}

		public int customerId
		{
			get{ return _customerId; }
			set{ _customerId = value; }
		}

		
		public string referOrderNo
		{
			get{ return _referOrderNo; }
			set{ _referOrderNo = value; }
		}

		/// <summary>
		/// Read-only here; neither lastmodified nor dr has a setter.
		/// </summary>
		public string lastmodified
		{
			get{ return _lastmodified; }
		}

		public string createtime
		{
			get{ return _createtime; }
			set{ _createtime = value; }
		}

		public bool dr
		{
			get{ return _dr; }
		}

		/// <summary>
		/// Nineteen names in property order, with operater placed between description and
		/// requestBy. lastmodified, createtime and dr are left out.
		/// </summary>
		public enum fields{
		orderNo,
		orderType,
		orderTypeName,
		ownerCode,
		owner,
		state,
		orderDate,
		description,
		operater,
		requestBy,
		requestDate,
		approvedBy,
		approveDate,
		toWareHouse,
		WhType,
		toWhType,
		venderNo,
		customerId,
		referOrderNo};
	}
}
