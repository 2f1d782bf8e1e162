/*
 * Defines a serializable BaseModel holding a line id, a customer id and an order within the line,
 * plus the operater, createtime, lastmodified and dr values. Objects can be made empty, loaded by
 * id through getModel(), filled from a DataRow, or tied to a given SqlConnection through the base
 * constructor. getImp pairs the object with TmsLineDetail_base_Imp.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace ZalviRo.wms.Data.Model
{ 
	[Serializable]
	public class TmsLineDetail_base:ZalviRo.Data.BaseObject.BaseModel
	{ 
		#region GetSetMethods

		internal int _lineId;
		public int lineId
		{
			get { return _lineId; }
			set
			{
			    _lineId = value;
			}
		}
		/// <summary>
		/// _custId and _createtime start as empty strings rather than null.
		/// </summary>
		internal string _custId = string.Empty;
		public string custId
		{
			get { return _custId; }
			set
			{
			    _custId = value;
			}
		}
		internal int _lineOrder;
		public int lineOrder
		{
			get { return _lineOrder; }
			set
			{
			    _lineOrder = value;
			}
		}
		/// <summary>
		/// 操作人
		/// </summary>
		public int operater
		{
			get { return _operater; }
			set
			{
			    _operater = value;
			}
		}
		/// <summary>
		/// lastmodified and dr have getters only, so callers can read them but not set them through
		/// this class.
		/// </summary>
		public string lastmodified
		{
			get { return _lastmodified; }
		}
		internal string _createtime = string.Empty;
		public string createtime
		{
			get { return _createtime; }
			set
			{
			    _createtime = value;
			}
		}
		/// <summary>
		/// 有效性
		/// </summary>
		public bool dr
		{
			get { return _dr; }
		}

		#endregion GetSetMethods

		#region Constructure

		public TmsLineDetail_base() 
		{ 
		} 

		/// <summary>
		/// _id is assigned before getModel() is called, so getModel sees the requested id.
		/// </summary>
		public TmsLineDetail_base(int id) 
		{ 
             _id = id; 
			 getModel();
		} 

		public TmsLineDetail_base(System.Data.DataRow dr) 
		{ 
			getModel(dr);
		}

        public TmsLineDetail_base(SqlConnection _Conn)
            : base(_Conn)
        {
        }
		#endregion Constructure
		
		#region Instance

		protected override void getImp() 
		{ 
			model_imp =new TmsLineDetail_base_Imp();
		}

		#region TmsLineDetail_base_fields

		/// <summary>
		/// Has four members, lineId, custId, lineOrder and operater; it leaves out createtime,
		/// lastmodified and dr.
		/// </summary>
		public enum fields 
		{ 
			/// <summary>
			/// lineId
			/// </summary>       
            lineId ,

			/// <summary>
			/// custId
			/// </summary>       
            custId ,

			/// <summary>
			/// lineOrder
			/// </summary>       
            lineOrder ,

			/// <summary>
			/// operater
			/// </summary>       
            operater ,
		} 
		#endregion TmsLineDetail_base_fields

		#endregion Instance
	}
}
