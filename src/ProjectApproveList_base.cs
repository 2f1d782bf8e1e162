/*
 * Entity for one project approval record. It holds internal fields for each column, with public
 * properties over them. Data access goes through ProjectApproveList_base_Imp, which getImp
 * installs. That class reads and writes the internal fields directly when it maps rows and binds
 * parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;  
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model  {
	/// <summary>
	/// ProjectApproveList_base
	/// </summary>
	[Serializable] 
	public class ProjectApproveList_base:BaseModel
	{ 
		#region properties define:
		    /// <summary>
		    /// These fields are internal so that ProjectApproveList_base_Imp can fill them from a
		    /// DataRow and bind them without using the properties.
		    /// </summary>
		    internal int	_pk_projectApproveList; // size:9
			internal bool	_pa_isProj; // size:1
			internal int	_pa_id; // size:9
			internal int	_pa_emp; // size:9
			internal int	_pa_dept; // size:9
			internal bool	_pa_pass; // size:1
			internal decimal	_pa_score; // size:9
			internal string _pa_mem=string.Empty; // size:500 for  alter cmd use, variabl; defindes by javabean creator utils
			
			internal string _create_time = string.Empty; 

		#endregion 
		public ProjectApproveList_base(){			
		}
		/// <summary>
		/// _id is stored before getModel() is called, so the load has its key.
		/// </summary>
		public ProjectApproveList_base(int id)
		{
			this._id = id;
			getModel(); 
		}
		//construct for DataRow
		public ProjectApproveList_base(DataRow dr) 
		{
			// Builds the object from an existing row by calling getModel(dr).
			getModel(dr);
		} 

		public ProjectApproveList_base(SqlConnection _Conn):base(_Conn) 
		{
		}
		/// <summary>
		/// 新增/修改对象获得具体的行为实现
		/// </summary>
		protected override void getImp() 
		{
			// Installs ProjectApproveList_base_Imp, which holds the SQL and the row mapping for
			// this table.
			model_imp = new ProjectApproveList_base_Imp();
		} 
				
		public int pk_projectApproveList
		{
			set {this._pk_projectApproveList=value;}
			get {return this._pk_projectApproveList;}
		} 		
		public bool pa_isProj
		{
			set {this._pa_isProj=value;}
			get {return this._pa_isProj;}
		} 		
		public int pa_id
		{
			set {this._pa_id=value;}
			get {return this._pa_id;}
		} 		
		public int pa_emp
		{
			set {this._pa_emp=value;}
			get {return this._pa_emp;}
		} 		
		public int pa_dept
		{
			set {this._pa_dept=value;}
			get {return this._pa_dept;}
		} 		
		public bool pa_pass
		{
			set {this._pa_pass=value;}
			get {return this._pa_pass;}
		} 		
		public decimal pa_score
		{
			set {this._pa_score=value;}
			get {return this._pa_score;}
		} 		
		public string pa_mem
		{
			set {this._pa_mem=value;}
			get {return this._pa_mem;}
		} 		
		/// <summary>
		/// There is no setter. Only the row mapping writes _dr.
		/// </summary>
		public bool dr
		{			
			get {return this._dr;}
		} 		
		public int operater
		{
			set {this._operater=value;}
			get {return this._operater;}
		} 		
		public string create_time
		{
			set {this._create_time=value;}
			get {return this._create_time;}
		} 
		public string lastmodified
		{			
			// Read-only; the update statement stamps this column with getdate() on the server.
			get {return this._lastmodified;}
		} 						

		#region obj Operation fields define:
		/// <summary>
		/// The nine members are exactly the columns the INSERT and UPDATE statements write, in the
		/// same order.
		/// </summary>
		public enum fields
		{		    
			    pk_projectApproveList,
			    pa_isProj,
			    pa_id,
			    pa_emp,
			    pa_dept,
			    pa_pass,
			    pa_score,
			    pa_mem,
			    operater
		} 
		#endregion
		
	}
} 
