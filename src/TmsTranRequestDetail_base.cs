/*
 * Holds the transNo, pickOrderNo, state and creation-time values of one detail record as internal
 * fields behind properties. Its constructors start empty, load by id, load from a DataRow, or bind
 * to a SqlConnection. getImp supplies the implementation that performs the loading, while
 * operater, dr and lastmodified read fields inherited from BaseModel.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	///基类TmsTranRequestDetail_base 的摘要说明。
	/// </summary>
	[Serializable]
	public class TmsTranRequestDetail_base:BaseModel
	{
		/// <summary>
		/// Enum order gives each name's index into cmdParameters, so transNo is 0.
		/// </summary>
		public enum fields { 
			transNo,pickOrderNo,state,operater};
		internal int _state;
		internal string _transNo=string.Empty;
		internal string _pickOrderNo=string.Empty;
		internal string _createtime=string.Empty;

		public TmsTranRequestDetail_base(){}
	    public TmsTranRequestDetail_base(int id)
		{
			// The id is stored first because getModel loads the record by it.
			_id=id;
			getModel();
        }

        public TmsTranRequestDetail_base(DataRow dr)
        {
            getModel(dr);
        }
        public TmsTranRequestDetail_base(SqlConnection _Conn) : base(_Conn)          {
        }
        protected override void getImp() {
            model_imp = new TmsTranRequestDetail_base_Imp();
        }

	    public string transNo
		{
			get{ return _transNo; } 
			set{ _transNo=value; }
		}
		
	    public string pickOrderNo
		{
			get{ return _pickOrderNo; } 
			set{ _pickOrderNo=value; }
		}
		
	    public int state
		{
			get{ return _state; } 
			set{ _state=value; }
		}
		
	    public int operater
		{
			get{ return _operater; } 
			set{ _operater=value; }
		}
		
	    public string lastmodified
		{
			get{ return _lastmodified; } 
			 
		}
		
	    public string createtime
		{
			get{ return _createtime; } 
			set{ _createtime=value; }
		}
		
	    public bool dr
		{
			get{ return _dr; } 
			 
		}
		



	}
}
