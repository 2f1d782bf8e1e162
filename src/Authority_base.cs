/*
 * Holds one menu or permission record as a BaseModel entity. Each public property reads and writes
 * an internal backing field, and the fields enum names the editable columns. The constructors
 * either leave the object empty, load it by integer id through getModel(), fill it from a DataRow,
 * or hand a SqlConnection to BaseModel. getImp() supplies Authority_base_Imp as the data-access
 * helper, and Authority overrides that with Authority_Imp.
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
	/// 类名：Authority_base
	/// </summary>
	[Serializable]
	public class Authority_base : BaseModel
	{

		protected override void getImp()
		{
			model_imp = new Authority_base_Imp ();
		}

		#region Model
		/// <summary>
		/// The backing fields are internal, so other types in this assembly can read and write them
		/// directly. String fields start as string.Empty rather than null.
		/// </summary>
		internal int _auth_uplevel;
		internal string _auth_name=string.Empty;
		internal string _auth_link=string.Empty;
		internal string _auth_class=string.Empty;
		internal bool _auth_public;
		internal string _auth_desc=string.Empty;
		internal string _create_time=string.Empty;
		internal bool _auth_marqueen;
		internal bool _auth_publicInfomation;
		internal bool _auth_special;
		internal int _auth_order;
		/// <summary>
		/// 上级菜单
		/// </summary>
		public int auth_uplevel
		{
			set{ _auth_uplevel=value;}
			get{return _auth_uplevel;}
		}
		/// <summary>
		/// 菜单名称
		/// </summary>
		public string auth_name
		{
			set{ _auth_name=value;}
			get{return _auth_name;}
		}
		/// <summary>
		/// 连接页面,相对路径
		/// </summary>
		public string auth_link
		{
			set{ _auth_link=value;}
			get{return _auth_link;}
		}
		/// <summary>
		/// 权限类型
		/// </summary>
		public string auth_class
		{
			set{ _auth_class=value;}
			get{return _auth_class;}
		}
		/// <summary>
		/// 公共权限0否，1是
		/// </summary>
		public bool auth_public
		{
			set{ _auth_public=value;}
			get{return _auth_public;}
		}
		/// <summary>
		/// 说明
		/// </summary>
		public string auth_desc
		{
			set{ _auth_desc=value;}
			get{return _auth_desc;}
		}
		/// <summary>
		/// 跑马灯菜单
		/// </summary>
		public bool auth_marqueen
		{
			set{ _auth_marqueen=value;}
			get{return _auth_marqueen;}
		}
		/// <summary>
		/// 公共资料
		/// </summary>
		public bool auth_publicInfomation
		{
			set{ _auth_publicInfomation=value;}
			get{return _auth_publicInfomation;}
		}
		/// <summary>
		/// 管理员专用
		/// </summary>
		public bool auth_special
		{
			set{ _auth_special=value;}
			get{return _auth_special;}
		}
		/// <summary>
		/// 菜单排序
		/// </summary>
		public int auth_order
		{
			set{ _auth_order=value;}
			get{return _auth_order;}
		}
		#endregion Model
		#region 系统字段

		/// <summary>
		/// Wraps _dr, which is inherited from BaseModel. Unlike Employee_base, this class gives dr
		/// a setter, so callers can change the validity flag directly.
		/// </summary>
		public bool dr
		{
			get { return _dr; }
			set { _dr = value; }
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
			// There is no setter, so this value only changes through _lastmodified outside this
			// class.
			get{return _lastmodified;}
		}
		#endregion

		#region 自定义字段枚举
		/// <summary>
		/// Lists the custom columns in declaration order. create_time, dr and lastmodified are not
		/// in it, while operater is.
		/// </summary>
		public enum fields
		{
			auth_uplevel,
			auth_name,
			auth_link,
			auth_class,
			auth_public,
			auth_desc,
			auth_marqueen,
			auth_publicInfomation,
			auth_special,
			auth_order,
			operater
		}
		#endregion 自定义字段枚举
		/// <summary>
		/// 构造函数，初始化。如milk.ml_fish_head_rate = 0.9;
		/// </summary>
		public Authority_base()
		{
		}
		/// <summary>
		/// 构造函数，主键id
		/// 如YkjyLabData tmp = new YkjyLabData(1);
		/// </summary>
		/// <param name="id">自动增长的主键id</param>
		public Authority_base( int id)
		{
			// _id is assigned before getModel() runs, so the key is already in place when the load
			// starts.
			this._id = id;
			getModel();
		}

		public Authority_base(DataRow dr)
		{
			// Fills the fields from an existing row instead of querying by id.
			getModel (dr);
		}

		/// <summary>
		/// Passes the connection to BaseModel and loads nothing.
		/// </summary>
		public Authority_base(SqlConnection _Conn) : base(_Conn)
		{
		}

	}
}
