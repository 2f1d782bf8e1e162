/*
 * Holds one link row between a role id and an authority id, along with an operator, a creation
 * time and the read-only dr and lastmodified values. The id constructor sets _id and then calls
 * getModel(), the DataRow constructor fills the object from that row, and the connection
 * constructor passes the connection to BaseModel. getImp gives BaseModel a RoleAuthority_base_Imp
 * to use.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model 
{
	/// <summary>
	///RoleAuthority_base ,角色权限表
	/// </summary>
	[Serializable]
	public  class RoleAuthority_base:BaseModel
	{
		/// <summary>
		/// These re-expose each enumOperators member as an int constant, so code that expects plain
		/// ints can use the operation codes without casting.
		/// </summary>
		public const int OPERATION_CREATE = (int)enumOperators.ADD, OPERATION_UPDATE = (int)enumOperators.MODIFY, OPERATION_DELETE = (int)enumOperators.DELETE,
		    OPERATION_QUERYBYID = (int)enumOperators.QUERYBYPK, OPERATION_QUERYCUSTDATASET = (int)enumOperators.QUERY, OPERATION_QUERYALLDATASET = (int)enumOperators.QUERYACTIVED,
		    OPERATION_QUERYMAXID = (int)enumOperators.QUERYMAXPK, OPERATION_QUERYCOUNT = (int)enumOperators.QUERYCOUNT;
		//构造函数

		public RoleAuthority_base():base()
		{
		}

		public RoleAuthority_base(int id):base()
		{
			// _id is assigned before getModel() runs, so the id is already in place when loading
			// starts.
			this._id=id;
			this.getModel();
		}

		public RoleAuthority_base(DataRow dr):base()
		{
			this.getModel(dr);
		}

		public RoleAuthority_base(SqlConnection _Conn):base(_Conn) 
		{
		}

		#region override
		
		#region	getImp

		protected override void getImp()
		{
			this.model_imp = new RoleAuthority_base_Imp();
		}

		#endregion

		#endregion

		//定义字段类型

		#region 字段类型的定义


		/// <summary>
		/// 角色Id
		/// </summary>
		internal int _ra_role = 0;
		/// <summary>
		/// 角色Id
		/// </summary>
		public  int ra_role
		{
			get{ return _ra_role;}
			set{_ra_role = value;}
		}

		/// <summary>
		/// 权限Id
		/// </summary>
		internal int _ra_authority = 0;
		/// <summary>
		/// 权限Id
		/// </summary>
		public  int ra_authority
		{
			get{ return _ra_authority;}
			set{_ra_authority = value;}
		}
		/// <summary>
		/// dr has no setter, so callers can only read it.
		/// </summary>
		public bool dr
		{
			get{ return _dr; }
		}

		/// <summary>
		/// 操作员
		/// </summary>
		public  int operater
		{
			get{ return _operater;}
			set{_operater = value;}
		}

		/// <summary>
		/// createtime
		/// </summary>
		internal string _create_time = string.Empty;
		/// <summary>
		/// createtime
		/// </summary>
		public  string create_time
		{
			get{ return _create_time;}
			set{_create_time = value;}
		}
		public string lastmodified
		{
			get{ return _lastmodified; }
		}

		#endregion

        #region dataset fields define
        /// <summary>
        /// Only ra_role, ra_authority and operater have positions, at 0 to 2. create_time, dr and
        /// lastmodified are absent.
        /// </summary>
        public enum fields
        {
            ra_role = 0,
            ra_authority = 1,
            operater = 2,

        }
        #endregion
    }
}
