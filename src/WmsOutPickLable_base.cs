/*
 * Holds one electronic-label pick line: pick and DPS order numbers, light color, order detail and
 * stock record ids, quantities, location, label id, port and address, state, partition, plate,
 * volume, and minimum operating unit and count. Every public property reads and writes its
 * matching unprefixed field, while dr and lastmodified are read-only. An instance loads by id
 * through getModel(), fills from a DataRow through getModel(dr), or hands a connection to
 * BaseModel. WmsOutPickLable replaces the implementation object that getImp sets.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
	///<summary>
	/// WmsOutPickLable
	///</summary>
	[Serializable]
	public class WmsOutPickLable_base : BaseModel
	{
		#region Model
		internal string _pickOrderNo=string.Empty;
		internal string _OpickOrderNo=string.Empty;
		internal string _dpsOrder=string.Empty;
		internal string _OdpsOrder=string.Empty;
		/// <summary>
		/// color, elabId and elabAddress together identify the label that the status updates in
		/// WmsOutPickLable address.
		/// </summary>
		internal int _color;
		internal int _Ocolor;
		internal int _orderDetailId;
		internal int _OorderDetailId;
		/// <summary>
		/// recordId is the id WmsOutPickLable uses to load a WmsStockRecord when a wave is
		/// force-closed.
		/// </summary>
		internal int _recordId;
		internal int _OrecordId;
		/// <summary>
		/// count, pickCount, minOperateCount and calVol are decimal, so fractional quantities pass
		/// through unchanged; WmsOutPickLable hands count to updatePickingStatus as the picked
		/// amount.
		/// </summary>
		internal decimal _count;
		internal decimal _Ocount;
		internal string _locationId=string.Empty;
		internal string _OlocationId=string.Empty;
		internal int _elabId;
		internal int _OelabId;
		internal int _port;
		internal int _Oport;
		internal int _elabAddress;
		internal int _OelabAddress;
		internal int _state;
		internal int _Ostate;
		internal decimal _pickCount;
		internal decimal _OpickCount;
		internal string _description=string.Empty;
		internal string _Odescription=string.Empty;
		internal int _partion;
		internal int _Opartion;
		/// <summary>
		/// plate holds the id used to build a WmsPlate, which the forced whole-wave close frees.
		/// </summary>
		internal string _plate=string.Empty;
		internal string _Oplate=string.Empty;
		internal decimal _minOperateCount;
		internal decimal _OminOperateCount;
		internal decimal _calVol;
		internal decimal _OcalVol;
		internal string _minOperateUnit=string.Empty;
		internal string _OminOperateUnit=string.Empty;
		internal int _Ooperater;
		internal string _createtime=string.Empty;
		internal string _Ocreatetime=string.Empty;
        
		public string pickOrderNo
		{
			set{ _pickOrderNo=value;}
			get{return _pickOrderNo;}
		}

        public string dpsOrder
        {
            set { _dpsOrder = value; }
            get { return _dpsOrder; }
        }

        public int color
		{
            set { _color = value; }
			get{return _color;}
		}
      	public int orderDetailId
		{
			set{ _orderDetailId=value;}
			get{return _orderDetailId;}
		}
        public int recordId
		{
			set{ _recordId=value;}
			get{return _recordId;}
		}
      	public decimal count
		{
			set{ _count=value;}
			get{return _count;}
		}
       	public string locationId
		{
			set{ _locationId=value;}
			get{return _locationId;}
		}
       	public int elabId
		{
			set{ _elabId=value;}
			get{return _elabId;}
		}
       	public int port
		{
			set{ _port=value;}
			get{return _port;}
		}
       	public int elabAddress
		{
			set{ _elabAddress=value;}
			get{return _elabAddress;}
		}
       	public int state
		{
			set{ _state=value;}
			get{return _state;}
		}

        public decimal pickCount
		{
			set{ _pickCount=value;}
			get{return _pickCount;}
		}
      	public string description
		{
			set{ _description=value;}
			get{return _description;}
		}
       	public int partion
		{
			set{ _partion=value;}
			get{return _partion;}
		}
       	public string plate
		{
			set{ _plate=value;}
			get{return _plate;}
		}
        public decimal calVol
        {
            set { _calVol = value; }
            get { return _calVol; }
        }
        public string minOperateUnit
        {
            set { _minOperateUnit = value; }
            get { return _minOperateUnit; }
        }
        public decimal minOperateCount
        {
            set { _minOperateCount = value; }
            get { return _minOperateCount; }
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
		/// Lists the settable columns; dpsOrder, calVol, minOperateUnit and minOperateCount are
		/// members, while dr, createtime and lastmodified are not.
		/// </summary>
		public enum fields
		{
			pickOrderNo,
			dpsOrder,
			color,
			orderDetailId,
			recordId,
			count,
			locationId,
			elabId,
			port,
			elabAddress,
			state,
			pickCount,
			description,
			partion,
			plate,
           calVol,
           minOperateUnit,
            minOperateCount,
            operater
		}
		#endregion enumFields
		#region
		public WmsOutPickLable_base()
		{}
        /// <summary>
        /// _id is set before getModel(), so the load targets that id.
        /// </summary>
        public WmsOutPickLable_base(int id)
        {
            this._id = id;
            getModel();
        }
        /// <summary>
        /// Fills the instance from a row already read; WmsOutPickLable turns each pick-list row
        /// into a model this way.
        /// </summary>
        public WmsOutPickLable_base(DataRow dr)
        {
            getModel(dr);
        }
		public WmsOutPickLable_base(SqlConnection _Conn) : base( _Conn )
		{}

        /// <summary>
        /// WmsOutPickLable overrides this with WmsOutPickLable_Imp.
        /// </summary>
        override protected void getImp()
        {
            model_imp = new WmsOutPickLable_base_Imp();
        }
		#endregion

	}
}
