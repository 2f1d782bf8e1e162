using System;
using System.Data;
using System.Collections;
using ZalviRo.Utils;
using ZalviRo.Data;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// 
	/// 实体类Employee 。
	/// 说明：发挥基础表字段+自定义字段+操作方法（基础操作+自定义操作）+详细数据方法（如明细表的,只能对应一张表）
	/// 
	/// </summary>
	[Serializable]
	public partial class Employee:Employee_base
	{
		private ArrayList _departments;

		public ArrayList Departments
		{
			get { return _departments; }
			set { _departments = value; }
		}

		/// <summary>
		/// 构造函数，初始化。如milk.ml_fish_head_rate = 0.9;
		/// </summary>
		public Employee()
		{
		}
		/// <summary>
		/// 构造函数，主键id
		/// 如YkjyLabData tmp = new YkjyLabData(1);
		/// </summary>
		/// <param name="id">自动增长的主键id</param>
		public Employee(int id):base(id)
		{
		}

		protected override void getImp()
		{
			model_imp = new Employee_Imp();
		}
	   	   
	   
		#region 自定义基本操作

		/// <summary>
		/// 按名字查询，前100条
		/// </summary>
		/// <returns></returns>
		public DataSet QueryByName()
		{
			return CustQuery (110);
		}

		/// <summary>
		/// 获取所有激活在职的雇员数据
		/// </summary>
		/// <returns></returns>
		public DataTable GetActivedEmplyeesByDept(int deptId)
		{
			cmdParameters[0] = deptId;
			return CustQuery (100).Tables [0];
		}

		/// <summary>
		/// 验证登录用户名和密码
		/// </summary>
		/// <param name="userName">登录用户名</param>
		/// <param name="passwd">登录密码</param>
		/// <returns></returns>
		public int ValidUser(string userName, string passwd)
		{
			cmdParameters[0] = userName;
			cmdParameters[1] = passwd;
			DataTable dt= CustQuery (200).Tables[0];
			if (dt.Rows.Count==1)
			{
				return Convert.ToInt32 (dt.Rows[0]["id"].ToString ());
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// 验证登录用户名和密码
		/// </summary>
		/// <param name="userName">登录用户名</param>
		/// <param name="passwd">登录密码</param>
		/// <returns></returns>
		public bool login(string userName, string passwd)
		{
			cmdParameters[0] = userName;
			cmdParameters[1] = passwd;
			DataTable dt = CustQuery(200).Tables[0];
			if (dt.Rows.Count == 1)
			{
				getModel(dt.Rows[0]);
				token = Util.Encrypt(_em_account + DateTime.Now);
				Update();
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 验证登录令牌
		/// </summary>
		/// <param name="token">登录令牌</param>
		/// <returns></returns>
		public bool login(string token)
		{
			cmdParameters[0] = token;
			DataTable dt = CustQuery(210).Tables[0];
			if (dt.Rows.Count == 1)
			{
				getModel(dt.Rows[0]);
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 验证登录用户名是否已存在
		/// </summary>
		/// <param name="userName">登录用户名</param>
		/// <returns></returns>
		public bool ValidUser(string userName)
		{
			cmdParameters[0] = userName;
			DataTable dt = CustQuery (201).Tables[0];
			if (dt.Rows.Count>0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 提取雇员当前课时数据
		/// </summary>
		/// <param name="empId">雇员id</param>
		/// <returns>bi_num 总课时，bi_cost 总费用</returns>
		public DataTable GetLessons(int empId)
		{
			cmdParameters [0] = empId;
			return CustQuery (300).Tables [0];
		}

		/// <summary>
		/// 提取雇员的部门
		/// </summary>
		/// <param name="empId">雇员id</param>
		/// <returns></returns>
		public DataTable GetDepartments(int empId)
		{
			_departments = new ArrayList ();
			cmdParameters [0] = empId;
			return CustQuery (400).Tables [0];
		}

		/// <summary>
		/// 提取雇员的部门
		/// </summary>
		/// <returns></returns>
		public DataTable GetDepartments()
		{
			return _id != 0 ? GetDepartments(_id) : null;
		}

		#endregion 自定义基本操作
		#region 基础操作

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add()
		{
			try
			{
				base.Add();
				var de = new DeptEmp();
				de.de_dept = Convert.ToInt32(_em_dept);
				de.de_employee = _id;
				de.de_title = _em_jobcode;
				de.Add();
			}
			catch (MyException)
			{
				throw;
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update()
		{
			base.Update();
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete()
		{
			base.Delete();
			var de = new DeptEmp();
			de.Delete(Convert.ToInt32(_id));
		}

		/// <summary>
		/// 获取在线用户列表
		/// </summary>
		/// <returns></returns>
		public ArrayList GetUsersOnLine()
		{
			ArrayList currentList = new ArrayList();
			DataTable dt = CustQuery(500).Tables[0];

			foreach (DataRow dr in dt.Rows)
			{
				currentList.Add(dr[0].ToString());
			}

			return currentList;
		}
		#endregion 基础操作
	}
}
