/*
 * Holds the columns of one purchase receive-log record as internal fields behind public
 * properties, so implementation classes in the same assembly can fill them directly. An object can
 * be built empty, loaded by id, loaded from a DataRow, or bound to a given SqlConnection. getImp
 * supplies the implementation object that does the loading. The operater, dr and lastmodified
 * properties use fields that are not declared here, so they come from BaseModel.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	///基类Erp_purch_receive_log_base 的摘要说明。
	/// </summary>
	[Serializable]
	public class Erp_purch_receive_log_base:BaseModel
	{
		/// <summary>
		/// Member order fixes each name's index into cmdParameters, and the derived QueryByName
		/// relies on that index.
		/// </summary>
		public enum fields { 
			preInOrder,pur_order,purch_d_id,shipId,arriveCount,receiveCount,rejectCount,temperature,receiveRemark,operater};
		internal int _purch_d_id;
		internal int _shipId;
		internal decimal _arriveCount;
		internal decimal _receiveCount;
		internal decimal _rejectCount;
		internal decimal _temperature;
		/// <summary>
		/// Text fields start as empty strings, so an unloaded object reads back "" rather than
		/// null.
		/// </summary>
		internal string _preInOrder=string.Empty;
		internal string _pur_order=string.Empty;
		internal string _receiveRemark=string.Empty;
		internal string _createtime=string.Empty;

		public Erp_purch_receive_log_base(){}
	    public Erp_purch_receive_log_base(int id)
		{
			// _id must be set before getModel, so the load can look the record up by it.
			_id=id;
			getModel();
        }

        public Erp_purch_receive_log_base(DataRow dr)
        {
            getModel(dr);
        }
        public Erp_purch_receive_log_base(SqlConnection _Conn) : base(_Conn)          {
        }
        protected override void getImp() {
            model_imp = new Erp_purch_receive_log_base_Imp();
        }

	    public string preInOrder
		{
			get{ return _preInOrder; } 
			set{ _preInOrder=value; }
		}
		
	    public string pur_order
		{
			get{ return _pur_order; } 
			set{ _pur_order=value; }
		}
		
	    public int purch_d_id
		{
			get{ return _purch_d_id; } 
			set{ _purch_d_id=value; }
		}
		
	    public int shipId
		{
			get{ return _shipId; } 
			set{ _shipId=value; }
		}
		
	    public decimal arriveCount
		{
			get{ return _arriveCount; } 
			set{ _arriveCount=value; }
		}
		
	    public decimal receiveCount
		{
			get{ return _receiveCount; } 
			set{ _receiveCount=value; }
		}
		
	    public decimal rejectCount
		{
			get{ return _rejectCount; } 
			set{ _rejectCount=value; }
		}
		
	    public decimal temperature
		{
			get{ return _temperature; } 
			set{ _temperature=value; }
		}
		
	    public string receiveRemark
		{
			get{ return _receiveRemark; } 
			set{ _receiveRemark=value; }
		}
		
	    public int operater
		{
			get{ return _operater; } 
			set{ _operater=value; }
		}
		
	    public bool dr
		{
			get{ return _dr; } 
			 
		}
		
	    public string createtime
		{
			get{ return _createtime; } 
			set{ _createtime=value; }
		}
		
	    public string lastmodified
		{
			get{ return _lastmodified; } 
			 
		}
		



	}
}
