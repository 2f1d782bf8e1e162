/*
 * Entity for an owner record that holds a code, a lot id and a date-validity flag. It exposes
 * these fields through properties, and getImp installs Owner_base_Imp for data access.
 */
using System;
using System.Data;
using System.Data.SqlClient;  
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model  {
	/// <summary>
	/// Owner_base
	/// </summary>
	[Serializable] 
	public class Owner_base:BaseModel
	{ 
		#region properties define:
		    internal string _ownerCode=string.Empty; // size:200 for  alter cmd use, variabl; defindes by javabean creator utils
			internal int	_lotId; // size:2
			internal bool	_isDateValid; // size:1
			
			internal string _createtime = string.Empty; 

		#endregion 
		public Owner_base(){		
		}
		/// <summary>
		/// Sets _id before getModel() so the load keys on it.
		/// </summary>
		public Owner_base(int id)
		{
			this._id = id;
			getModel(); 
		}
		//construct for DataRow
		public Owner_base(DataRow dr) 
		{
			getModel(dr);
		} 

		public Owner_base(SqlConnection _Conn):base(_Conn) 
		{
		}
		/// <summary>
		/// 新增/修改对象获得具体的行为实现
		/// </summary>
		protected override void getImp() 
		{
			// Owner_base_Imp carries the data access for this type.
			model_imp = new Owner_base_Imp();
		} 
				
		public string ownerCode
		{
			set {this._ownerCode=value;}
			get {return this._ownerCode;}
		} 		
		public int lotId
		{
			set {this._lotId=value;}
			get {return this._lotId;}
		} 		
		public bool isDateValid
		{
			set {this._isDateValid=value;}
			get {return this._isDateValid;}
		} 		
		public int operater
		{
			set {this._operater=value;}
			get {return this._operater;}
		} 	
		/// <summary>
		/// lastmodified and dr have getters only, so callers cannot change them through this class.
		/// </summary>
		public string lastmodified
		{			
			get {return this._lastmodified;}
		} 						
		public string createtime
		{
			set {this._createtime=value;}
			get {return this._createtime;}
		} 
		public bool dr
		{			
			get {return this._dr;}
		} 						

		#region obj Operation fields define:
		/// <summary>
		/// Names the four editable columns. create_time, lastmodified and dr are not included.
		/// </summary>
		public enum fields
		{		    
			    ownerCode,
			    lotId,
			    isDateValid,
			    operater
		} 
		#endregion
		
	}
} 
