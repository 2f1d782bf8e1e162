/*
 * Holds one lesson category row in memory as internal fields behind public properties. getImp
 * supplies LessonCategory_base_Imp as its data-access object.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model {
	[Serializable]
	public class  LessonCategory_base  : BaseModel {

		#region Model 元素


		internal int _lc_uplevel;
		internal string _lc_name = string.Empty;
		internal string _lc_desc = string.Empty;
		internal string _create_time=string.Empty;

		#endregion
		/// <summary>
		/// 构造函数,数据库字段名作为属性名,属性值作为字段值
		/// </summary>
		public LessonCategory_base() {}
		
		public LessonCategory_base(int id)
		{
			// _id is set before getModel runs, so that call already sees the requested key.
			_id = id;
			getModel();
		}
		
		public LessonCategory_base(DataRow dr) { getModel(dr);}
		public LessonCategory_base(SqlConnection _Conn) : base(_Conn){}
		

		protected override void getImp()
		{
			model_imp = new LessonCategory_base_Imp();
		}
		 
		
		public int lc_uplevel
		{
			get{ return _lc_uplevel; }
			set{ _lc_uplevel = value; }
		}

		
		public string lc_name
		{
			get{ return _lc_name; }
			set{ _lc_name = value; }
		}

		
		public string lc_desc
		{
			get{ return _lc_desc; }
			set{ _lc_desc = value; }
		}

		/// <summary>
		/// dr and lastmodified have getters only and cannot be assigned through these properties.
		/// </summary>
		public bool dr
		{
			get { return _dr;}
		}

		public int operater
		{
			get{ return _operater; }
			set{ _operater = value; }
		}

		public string create_time
		{
			get{ return _create_time; }
			set{ _create_time = value; }
		}

		public string lastmodified
		{
			get{ return _lastmodified; }
		}

		/// <summary>
		/// Leaves out create_time, dr and lastmodified, so code walking this enum skips those
		/// columns.
		/// </summary>
		public enum fields{
		lc_uplevel,
		lc_name,
		lc_desc,
		operater};
	}
}
