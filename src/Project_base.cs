/*
 * Holds one project record in memory as internal fields behind public properties, and names the
 * operation codes used with the data layer. The constants copy enumOperators values for create,
 * update, delete, fetch by ID, custom and full queries, highest ID and count. The id constructor
 * loads the record through getModel. getImp supplies Project_base_Imp for data access, and the
 * fields enum lists twenty column names.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model {
	[Serializable]
	public class  Project_base  : BaseModel {
		/// <summary>
		/// As const ints, these values can serve as switch case labels and be compared with an int
		/// operation code without a cast.
		/// </summary>
		public const int OPERATION_CREATE = (int)enumOperators.ADD, OPERATION_UPDATE = (int)enumOperators.MODIFY, OPERATION_DELETE = (int)enumOperators.DELETE,
		    OPERATION_QUERYBYID = (int)enumOperators.QUERYBYPK, OPERATION_QUERYCUSTDATASET = (int)enumOperators.QUERY, OPERATION_QUERYALLDATASET = (int)enumOperators.QUERYACTIVED,
		    OPERATION_QUERYMAXID = (int)enumOperators.QUERYMAXPK, OPERATION_QUERYCOUNT = (int)enumOperators.QUERYCOUNT;

		#region Model 元素


		/// <summary>
		/// In the fields below, date values are kept as strings that start empty, and numeric
		/// fields stay zero until they are loaded or set.
		/// </summary>
		internal int _pk_t_project;
		internal string _pj_name = string.Empty;
		internal string _pj_type = string.Empty;
		internal int _pj_dept;
		internal int _pj_nextDept;
		internal int _pj_master;
		internal string _pj_planStartDate = string.Empty;
		internal string _pj_planEndDate = string.Empty;
		internal string _pj_finishDate = string.Empty;
		internal int _pj_percent;
		internal string _pj_status = string.Empty;
		internal string _pj_mem = string.Empty;
		internal string _pj_memPreSubmit = string.Empty;
		internal string _pj_mem4del = string.Empty;
		internal string _pj_memPreApprove = string.Empty;
		internal string _pj_memApprove = string.Empty;
		internal string _pj_memFinalApprove = string.Empty;
		/// <summary>
		/// _pj_score is a decimal, so fractional scores such as 87.5 are held exactly.
		/// </summary>
		internal decimal _pj_score;
		internal int _pj_progress;
		internal string _create_time=string.Empty;

		#endregion
		/// <summary>
		/// 构造函数,数据库字段名作为属性名,属性值作为字段值
		/// </summary>
		public Project_base() {}
		
		public Project_base(int id)
		{
			// The key is stored before getModel, so the load uses it.
			_id = id;
			getModel();
		}
		
		/// <summary>
		/// Hands the row to getModel(dr) without setting _id first, unlike the id constructor.
		/// </summary>
		public Project_base(DataRow dr) { getModel(dr);}
		/// <summary>
		/// Passes the connection to BaseModel instead of loading anything.
		/// </summary>
		public Project_base(SqlConnection _Conn) : base(_Conn){}
		

		protected override void getImp()
		{
			model_imp = new Project_base_Imp();
		}
		 public int pk_t_project
		{
			get{ return _pk_t_project; }
			set{ _pk_t_project = value; }
		}

		
		public string pj_name
		{
			get{ return _pj_name; }
			set{ _pj_name = value; }
		}

		public string pj_type
		{
			get{ return _pj_type; }
			set{ _pj_type = value; }
		}

		public int pj_dept
		{
			get{ return _pj_dept; }
			set{ _pj_dept = value; }
		}

		public int pj_nextDept
		{
			get{ return _pj_nextDept; }
			set{ _pj_nextDept = value; }
		}

		public int pj_master
		{
			get{ return _pj_master; }
			set{ _pj_master = value; }
		}

		
		public string pj_planStartDate
		{
			get{ return _pj_planStartDate; }
			set{ _pj_planStartDate = value; }
		}

		
		public string pj_planEndDate
		{
			get{ return _pj_planEndDate; }
			set{ _pj_planEndDate = value; }
		}

		
		public string pj_finishDate
		{
			get{ return _pj_finishDate; }
			set{ _pj_finishDate = value; }
		}

		public int pj_percent
		{
			get{ return _pj_percent; }
			set{ _pj_percent = value; }
		}

		
		public string pj_status
		{
			get{ return _pj_status; }
			set{ _pj_status = value; }
		}

		
		public string pj_mem
		{
			get{ return _pj_mem; }
			set{ _pj_mem = value; }
		}

		
		public string pj_memPreSubmit
		{
			get{ return _pj_memPreSubmit; }
			set{ _pj_memPreSubmit = value; }
		}

		
		public string pj_mem4del
		{
			get{ return _pj_mem4del; }
			set{ _pj_mem4del = value; }
		}

		
		public string pj_memPreApprove
		{
			get{ return _pj_memPreApprove; }
			set{ _pj_memPreApprove = value; }
		}

		
		public string pj_memApprove
		{
			get{ return _pj_memApprove; }
			set{ _pj_memApprove = value; }
		}

		
		public string pj_memFinalApprove
		{
			get{ return _pj_memFinalApprove; }
			set{ _pj_memFinalApprove = value; }
		}

		public decimal pj_score
		{
			get{ return _pj_score; }
			set{ _pj_score = value; }
		}

		public int pj_progress
		{
			get{ return _pj_progress; }
			set{ _pj_progress = value; }
		}

		/// <summary>
		/// dr and lastmodified have no setter here, unlike every other property of this class.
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
		/// Ordinals follow declaration order, from pk_t_project = 0 to operater = 19. create_time,
		/// dr and lastmodified are not listed.
		/// </summary>
		public enum fields{
		pk_t_project,
		pj_name,
		pj_type,
		pj_dept,
		pj_nextDept,
		pj_master,
		pj_planStartDate,
		pj_planEndDate,
		pj_finishDate,
		pj_percent,
		pj_status,
		pj_mem,
		pj_memPreSubmit,
		pj_mem4del,
		pj_memPreApprove,
		pj_memApprove,
		pj_memFinalApprove,
		pj_score,
		pj_progress,
		operater};
	}
}
