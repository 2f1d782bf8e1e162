/*
 * Holds one employee record as a BaseModel entity: account, password, login token and online flag
 * alongside personal data. Each property wraps an internal backing field. The constructors load by
 * id through getModel(), fill from a DataRow, or pass a SqlConnection to BaseModel. getImp()
 * supplies Employee_base_Imp, which Employee overrides with Employee_Imp.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// 类名：Employee_base
	/// </summary>
	[Serializable]
	public class Employee_base : BaseModel
	{

		protected override void getImp()
		{
			model_imp = new Employee_base_Imp ();
		}

		#region Model
		/// <summary>
		/// The backing fields are internal, so other types in this assembly can use them directly;
		/// for example, Employee reads _em_account, _em_dept and _em_jobcode. Strings start as
		/// string.Empty rather than null.
		/// </summary>
		internal string _em_name=string.Empty;
		internal bool _em_sex;
		internal string _em_birthday=string.Empty;
		internal string _em_education=string.Empty;
		internal string _em_dept=string.Empty;
		internal string _em_jobcode=string.Empty;
		internal string _em_type=string.Empty;
		internal string _em_idnum=string.Empty;
		internal string _em_cellnum=string.Empty;
		internal string _em_email=string.Empty;
		internal string _em_account=string.Empty;
		internal string _em_passwd=string.Empty;
		internal string _em_profile=string.Empty;
		/// <summary>
		/// Holds the login token. Employee.login(userName, passwd) stores a value encrypted from
		/// the account and the current time here, then saves the record.
		/// </summary>
		internal string _token=string.Empty;
		internal string _create_time=string.Empty;
		internal bool _em_isOnline;
		public string em_name
		{
			set{ _em_name=value;}
			get{return _em_name;}
		}
		public bool em_sex
		{
			set{ _em_sex=value;}
			get{return _em_sex;}
		}
		public string em_birthday
		{
			set{ _em_birthday=value;}
			get{return _em_birthday;}
		}
		public string em_education
		{
			set{ _em_education=value;}
			get{return _em_education;}
		}
		public string em_dept
		{
			set{ _em_dept=value;}
			get{return _em_dept;}
		}
		public string em_jobcode
		{
			set{ _em_jobcode=value;}
			get{return _em_jobcode;}
		}
		public string em_type//1管理员,2普通员工,3登录用户
		{
			set{ _em_type=value;}
			get{return _em_type;}
		}
		public string em_idnum
		{
			set{ _em_idnum=value;}
			get{return _em_idnum;}
		}
		public string em_cellnum
		{
			set{ _em_cellnum=value;}
			get{return _em_cellnum;}
		}
		public string em_email
		{
			set{ _em_email=value;}
			get{return _em_email;}
		}
		public string em_account
		{
			set{ _em_account=value;}
			get{return _em_account;}
		}
		public string em_passwd
		{
			set{ _em_passwd=value;}
			get{return _em_passwd;}
		}
		public string em_profile
		{
			set{ _em_profile=value;}
			get{return _em_profile;}
		}
		public string token
		{
			set{ _token=value;}
			get{return _token;}
		}
		/// <summary>
		/// 是否有效,1有效，0无效,无效不显示
		/// </summary>
		public bool dr
		{
			// There is no setter in this class, so the validity flag inherited as _dr can only be
			// read here.
			get{return _dr;}
		}
		/// <summary>
		/// 操作员
		/// </summary>
		public int operater
		{
			set{ _operater=value;}
			get{return _operater;}
		}
		/// <summary>
		/// 创建时间
		/// </summary>
		public string create_time
		{
			set{ _create_time=value;}
			get{return _create_time;}
		}
		/// <summary>
		/// 最后修改时间
		/// </summary>
		public string lastmodified
		{
			// This value is read-only and comes from _lastmodified, which is set outside this
			// class.
			get{return _lastmodified;}
		}
		/// <summary>
		/// 在线
		/// </summary>
		public bool em_isOnline
		{
			set{ _em_isOnline=value;}
			get{return _em_isOnline;}
		}
		#endregion Model
		#region 自定义字段枚举
		/// <summary>
		/// Names the editable columns. dr, create_time and lastmodified are left out, while token
		/// and em_isOnline are included.
		/// </summary>
		public enum fields
		{
			em_name,
			em_sex,
			em_birthday,
			em_education,
			em_dept,
			em_jobcode,
			em_type,
			em_idnum,
			em_cellnum,
			em_email,
			em_account,
			em_passwd,
			em_profile,
			token,
			operater,
			em_isOnline
		}
		#endregion 自定义字段枚举
		/// <summary>
		/// 构造函数，初始化。如milk.ml_fish_head_rate = 0.9;
		/// </summary>
		public Employee_base()
		{
		}
		/// <summary>
		/// 构造函数，主键id
		/// 如YkjyLabData tmp = new YkjyLabData(1);
		/// </summary>
		/// <param name="id">自动增长的主键id</param>
		public Employee_base( int id)
		{
			// The key is assigned before getModel() runs, so it is in place when the load starts.
			this._id = id;
			getModel();
		}

		public Employee_base(DataRow dr)
		{
			// Fills the fields from a row that has already been fetched, with no query by id.
			getModel (dr);
		}

		public Employee_base(SqlConnection _Conn) : base(_Conn)
		{
		}
	}
}
