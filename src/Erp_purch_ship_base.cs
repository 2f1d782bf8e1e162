/*
 * Holds one shipment record in memory: the shipment order, the driver's id, name and phone, the
 * vehicle number, the temperature, the company, a remark and the creation time. Each of these is a
 * plain get/set property over an internal field. Loading and saving come from BaseModel, and the
 * constructor chosen sets the source: an id loaded through getModel(), a DataRow read through
 * getModel(dr), or a connection handed to the base. getImp puts this class's implementation object
 * into model_imp.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
	///<summary>
	/// Erp_ship
	///</summary>
	[Serializable]
	public class Erp_purch_ship_base : BaseModel
	{
		#region Model
		/// <summary>
		/// String fields start as string.Empty, so an unloaded instance reads empty text rather
		/// than null; temperature starts at 0.
		/// </summary>
		internal string _shipOrder=string.Empty;
		internal string _driverID=string.Empty;
		internal string _driverName=string.Empty;
		internal string _driverPhone=string.Empty;
		internal string _veNumber=string.Empty;
		internal decimal _temperature;
		internal string _company=string.Empty;
		internal string _remark=string.Empty;
		internal string _createtime=string.Empty;
        
		public string shipOrder
		{
			set{ _shipOrder=value;}
			get{return _shipOrder;}
		}
		public string driverID
		{
			set{ _driverID=value;}
			get{return _driverID;}
		}
		public string driverName
		{
			set{ _driverName=value;}
			get{return _driverName;}
		}
		public string driverPhone
		{
			set{ _driverPhone=value;}
			get{return _driverPhone;}
		}
		public string veNumber
		{
			set{ _veNumber=value;}
			get{return _veNumber;}
		}
		public decimal temperature
		{
			set{ _temperature=value;}
			get{return _temperature;}
		}
		public string company
		{
			set{ _company=value;}
			get{return _company;}
		}
		public string remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		/// <summary>
		/// 操作人
		/// </summary>
		public int operater
		{
			set{ _operater=value;}
			get{return _operater;}
		}
      	public bool dr
		{
			get{return _dr;}
		}
      	public string createtime
		{
			set{ _createtime=value;}
			get{return _createtime;}
		}
      	public string lastmodified
		{
			get{return _lastmodified;}
		}
		#endregion Model
		#region enumFields
		/// <summary>
		/// Lists the nine settable columns by name; createtime, dr and lastmodified are not
		/// members.
		/// </summary>
		public enum fields
		{
			shipOrder,
			driverID,
			driverName,
			driverPhone,
			veNumber,
			temperature,
			company,
			remark,
			operater
		}
		#endregion enumFields
		#region
		public Erp_purch_ship_base()
		{}
        /// <summary>
        /// _id must be set before getModel(), which loads the row for that id into this instance.
        /// </summary>
        public Erp_purch_ship_base(int id)
        {
            this._id = id;
            getModel();
        }
        public Erp_purch_ship_base(DataRow dr)
        {
            getModel(dr);
        }
		public Erp_purch_ship_base(SqlConnection _Conn) : base( _Conn )
		{}

        override protected void getImp()
        {
            model_imp = new Erp_purch_ship_base_Imp();
        }
		#endregion

	}
}
