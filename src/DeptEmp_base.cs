/*
 * Holds one department–employee row as a BaseModel, with operater, dr and lastmodified backed by
 * fields declared outside this class. Instances are built empty, loaded by id, filled from a
 * DataRow or bound to a connection, and getImp plugs in DeptEmp_base_Imp as model_imp.
 */
namespace ZalviRo.wms.Data.Model
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using Utils;
	using Model;
	using ZalviRo.Data;
	using ZalviRo.Data.BaseObject;

	
[Serializable]
public class DeptEmp_base : BaseModel
{
	internal int _de_dept;
	internal int _de_employee;
	internal string _de_title = string.Empty;
	internal string _create_time = string.Empty;

	/// <summary>
	/// Only de_dept, de_employee, de_title and operater are listed; create_time, dr and
	/// lastmodified are not.
	/// </summary>
	public enum fields {
		de_dept, de_employee, de_title, operater
	}

	public DeptEmp_base(){}
	public DeptEmp_base(int id)
	{
		// _id is assigned before getModel runs, so the load call sees the requested key.
		_id=id;
		getModel();
	}
	public DeptEmp_base(System.Data.DataRow dr)
	{
		getModel(dr);
	}
	public DeptEmp_base(SqlConnection _Conn) : base (_Conn) {}
	protected override void getImp () {
		model_imp = new DeptEmp_base_Imp();
	} 


	/// <summary>
	/// 部门id
	/// </summary>
	public int de_dept 
	{
		set {_de_dept = value;}
		get {return _de_dept;}
	}


	/// <summary>
	/// 员工id
	/// </summary>
	public int de_employee 
	{
		set {_de_employee = value;}
		get {return _de_employee;}
	}


	/// <summary>
	/// 标题
	/// </summary>
	public string de_title 
	{
		set {_de_title = value;}
		get {return _de_title;}
	}


	/// <summary>
	/// 操作者
	/// </summary>
	public int operater 
	{
		set {_operater = value;}
		get {return _operater;}
	}


	/// <summary>
	/// 非删除状态
	/// </summary>
	public bool dr 
	{
		get {return _dr;}
	}


	/// <summary>
	/// 创建时间
	/// </summary>
	public string create_time 
	{
		set {_create_time = value;}
		get {return _create_time;}
	}


	/// <summary>
	/// 最后修改时间
	/// </summary>
	public string lastmodified 
	{
		get {return _lastmodified;}
	}


}

}
