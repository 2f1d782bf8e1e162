/*
 * Entity that assigns a role to a user within a warehouse. Its fields are internal and wrapped by
 * public properties. getImp installs RoleEmp_base_Imp to do the data access for these fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;  
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model  {
	/// <summary>
	/// 角色用户分配表RoleEmp_base
	/// </summary>
	[Serializable] 
	public class RoleEmp_base:BaseModel
	{ 
		#region properties define:
		    internal int _re_role; // 角色id 
			internal int _re_employee; // 用户id 
			internal int _warehouse; // 仓库id 
			
			internal string _create_time = string.Empty; 

		#endregion 
		public RoleEmp_base(){			
		}
		public RoleEmp_base(int id)
		{
			// The key is stored before getModel() so the load can use it.
			this._id = id;
			getModel(); 
		}
		//construct for DataRow
		public RoleEmp_base(DataRow dr) 
		{
			getModel(dr);
		} 

		public RoleEmp_base(SqlConnection _Conn):base(_Conn) 
		{
		}
		/// <summary>
		/// 新增/修改对象获得具体的行为实现
		/// </summary>
		protected override void getImp() 
		{
			// RoleEmp_base_Imp does the data access for this type.
			model_imp = new RoleEmp_base_Imp();
		} 
				
		/// <summary>
		/// 角色id 
		/// </summary>
		public int re_role
		{
			set {this._re_role=value;}
			get {return this._re_role;}
		} 		
		/// <summary>
		/// 用户id 
		/// </summary>
		public int re_employee
		{
			set {this._re_employee=value;}
			get {return this._re_employee;}
		} 		
		/// <summary>
		/// 仓库id 
		/// </summary>
		public int warehouse
		{
			set {this._warehouse=value;}
			get {return this._warehouse;}
		} 		
		/// <summary>
		/// 操作员 
		/// </summary>
		public int operater
		{
			set {this._operater=value;}
			get {return this._operater;}
		} 		
		/// <summary>
		/// Read-only: _dr and _lastmodified are never assigned in this class.
		/// </summary>
		public bool dr
		{			
			get {return this._dr;}
		} 		
		public string create_time
		{
			set {this._create_time=value;}
			get {return this._create_time;}
		} 
		public string lastmodified
		{			
			get {return this._lastmodified;}
		} 						

		#region obj Operation fields define:
		/// <summary>
		/// Lists the four editable columns. dr, create_time and lastmodified are not in it.
		/// </summary>
		public enum fields
		{		    
			    re_role,
			    re_employee,
			    warehouse,
			    operater
		} 
		#endregion
		
	}
} 
