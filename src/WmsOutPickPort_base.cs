/*
 * Carries the values of one pick record as fields with get/set properties, and can be created
 * empty, from a key, from a DataRow, or around a supplied SqlConnection. The key and row
 * constructors pass their work to the inherited getModel overloads. getImp puts a
 * WmsOutPickPort_base_Imp into model_imp. The nested fields enum names the record's columns.
 */
using System;
using System.Data;
using ZalviRo.Data.BaseObject;
namespace ZalviRo.wms.Data.Model{
	/// <summary>
	/// Model for table: T_WMS_OUT_PICK_PORT
	/// </summary>
	[System.Serializable]
	public class WmsOutPickPort_base : BaseModel
	{
		/// <summary>
		/// Each column has a pair of fields: the current value, and an O-prefixed counterpart of
		/// the same type. The properties below read and write only the unprefixed field of each
		/// pair.
		/// </summary>
		internal string _id128 = string.Empty; 
		internal string _Oid128 = string.Empty; 
		internal string _pickOrderNo = string.Empty; 
		internal string _OpickOrderNo = string.Empty; 
		internal string _flowNo = string.Empty; 
		internal string _OflowNo = string.Empty; 
		internal string _waveOrder = string.Empty; 
		internal string _OwaveOrder = string.Empty; 
		internal string _jobNo = string.Empty; 
		internal string _OjobNo = string.Empty; 
		internal string _dpsOrder = string.Empty; 
		internal string _OdpsOrder = string.Empty; 
		/// <summary>
		/// Integer and decimal fields start at zero, so an unset id or count cannot be told apart
		/// from a stored zero.
		/// </summary>
		internal int _recordId; 
		internal int _OrecordId; 
		internal int _recType; 
		internal int _OrecType; 
		/// <summary>
		/// Quantities are decimal rather than int, so fractional amounts are kept exactly.
		/// </summary>
		internal decimal _count; 
		internal decimal _Ocount; 
		internal string _locationId = string.Empty; 
		internal string _OlocationId = string.Empty; 
		internal int _partion; 
		internal int _Opartion; 
		internal int _volType; 
		internal int _OvolType; 
		internal string _tranLocationId = string.Empty; 
		internal string _OtranLocationId = string.Empty; 
		internal int _tranArea; 
		internal int _OtranArea; 
		internal int _state; 
		internal int _Ostate; 
		internal decimal _pickCount; 
		internal decimal _OpickCount; 
		internal string _description = string.Empty; 
		internal string _Odescription = string.Empty; 
		internal int _takeBy; 
		internal int _OtakeBy; 
		internal int _printcnt; 
		internal int _Oprintcnt; 
		internal int _pickBy; 
		internal int _OpickBy; 
		/// <summary>
		/// Times are held as strings, defaulting to empty, so no date parsing or formatting happens
		/// in this class.
		/// </summary>
		internal string _pickTime = string.Empty; 
		internal string _OpickTime = string.Empty; 
		internal int _checkBy; 
		internal int _OcheckBy; 
		internal string _checkTime = string.Empty; 
		internal string _OcheckTime = string.Empty; 
		internal int _checkBy2; 
		internal int _OcheckBy2; 
		internal string _checkByTime2 = string.Empty; 
		internal string _OcheckByTime2 = string.Empty; 
		internal int _pickDetailId; 
		internal int _OpickDetailId; 
		/// <summary>
		/// Only the O-prefixed half of this pair is declared here; the operater property reads and
		/// writes the inherited _operater.
		/// </summary>
		internal int _Ooperater; 
		internal string _createtime = string.Empty; 
		internal string _Ocreatetime = string.Empty;
		
	#region  Construction and Destruction

		/// <summary>
		/// Leaves every field at its default, either empty string or zero, and calls no getModel
		/// overload.
		/// </summary>
		public WmsOutPickPort_base(){}
		/// <summary>
		/// One-parameter constructor
		/// </summary>
		public WmsOutPickPort_base( int id )
		{
			// The key is stored in the inherited _id before getModel() runs, so that call can use
			// it.
			this._id = id;
			getModel();
		}

		/// <summary>
		/// Initialize table data with a row from a given datarow.
		/// </summary>
		public WmsOutPickPort_base( DataRow dr )
		{
			// No key is set here; the getModel(dr) overload works from the row alone.
			getModel(dr);
		}

		/// <summary>
		/// Set the Sqlconnection . Supply this to avoid extra DB connection is set.
		/// </summary>
		public WmsOutPickPort_base( System.Data.SqlClient.SqlConnection _Conn ) : base(_Conn)
		{
		}

		/// <summary>
		/// Get/Set IModel object
		/// </summary>
		protected override void getImp()
		{
			// Called through the override, so each instance gets its own new implementation object
			// in model_imp.
			this.model_imp = new WmsOutPickPort_base_Imp();
		}
		#endregion ------ Finish ------

		#region  [ Class Properties ]

		//device,content
		public string id128
		{
			get{ return this._id128; }
			set{ this._id128 = value; }
		}
		//device,content
		public string pickOrderNo
		{
			get{ return this._pickOrderNo; }
			set{ this._pickOrderNo = value; }
		}
		//index,content
		public string flowNo
		{
			get{ return this._flowNo; }
			set{ this._flowNo = value; }
		}
		//index,content
		public string waveOrder
		{
			get{ return this._waveOrder; }
			set{ this._waveOrder = value; }
		}
		//device,content
		public string jobNo
		{
			get{ return this._jobNo; }
			set{ this._jobNo = value; }
		}
		//index,content
		public string dpsOrder
		{
			get{ return this._dpsOrder; }
			set{ this._dpsOrder = value; }
		}
		//id,fk
		public int recordId
		{
			get{ return this._recordId; }
			set{ this._recordId = value; }
		}
		public int recType
		{
			get{ return this._recType; }
			set{ this._recType = value; }
		}
		//amount,content
		public decimal count
		{
			// The count property wraps the _count field and is not a row count.
			get{ return this._count; }
			set{ this._count = value; }
		}
		public string locationId
		{
			get{ return this._locationId; }
			set{ this._locationId = value; }
		}
		public int partion
		{
			get{ return this._partion; }
			set{ this._partion = value; }
		}
		public int volType
		{
			get{ return this._volType; }
			set{ this._volType = value; }
		}
		public string tranLocationId
		{
			get{ return this._tranLocationId; }
			set{ this._tranLocationId = value; }
		}
		public int tranArea
		{
			get{ return this._tranArea; }
			set{ this._tranArea = value; }
		}
		public int state
		{
			get{ return this._state; }
			set{ this._state = value; }
		}
		//amount,content
		public decimal pickCount
		{
			get{ return this._pickCount; }
			set{ this._pickCount = value; }
		}
		//device,content
		public string description
		{
			get{ return this._description; }
			set{ this._description = value; }
		}
		public int takeBy
		{
			get{ return this._takeBy; }
			set{ this._takeBy = value; }
		}
		public int printcnt
		{
			get{ return this._printcnt; }
			set{ this._printcnt = value; }
		}
		public int pickBy
		{
			get{ return this._pickBy; }
			set{ this._pickBy = value; }
		}
		//datetime,content
		public string pickTime
		{
			// Takes any string unchecked; an empty string is the unset state.
			get{ return this._pickTime; }
			set{ this._pickTime = value; }
		}
		public int checkBy
		{
			get{ return this._checkBy; }
			set{ this._checkBy = value; }
		}
		//datetime,content
		public string checkTime
		{
			get{ return this._checkTime; }
			set{ this._checkTime = value; }
		}
		public int checkBy2
		{
			get{ return this._checkBy2; }
			set{ this._checkBy2 = value; }
		}
		//datetime,content
		public string checkByTime2
		{
			get{ return this._checkByTime2; }
			set{ this._checkByTime2 = value; }
		}
		public int pickDetailId
		{
			get{ return this._pickDetailId; }
			set{ this._pickDetailId = value; }
		}
		public int operater
		{
			// Backed by a base-class field, unlike the other properties, which use fields declared
			// above.
			get{ return this._operater; }
			set{ this._operater = value; }
		}
		public bool dr
		{
			// Read-only here; _dr is declared outside this class.
			get{ return this._dr; }
		}
		//Oracle [datetime]:0,4,Unknown | SqlServer [datetime]:0,4,Unknown
		public string createtime
		{
			get{ return this._createtime; }
			set{ this._createtime = value; }
		}
		//Oracle [datetime]:0,4,Unknown | SqlServer [datetime]:0,4,Unknown
		public string lastmodified
		{
			// Get-only: this class gives callers no way to set the value.
			get{ return this._lastmodified; }
		}

		#endregion  ------ Finish ------

		#region Field Names In Enum
		/// <summary>
		/// The members follow the same order as the properties, from id128 to operater. dr,
		/// createtime and lastmodified have properties but no member in this enum.
		/// </summary>
		public enum fields
		{
			id128,
			pickOrderNo,
			flowNo,
			waveOrder,
			jobNo,
			dpsOrder,
			recordId,
			recType,
			count,
			locationId,
			partion,
			volType,
			tranLocationId,
			tranArea,
			state,
			pickCount,
			description,
			takeBy,
			printcnt,
			pickBy,
			pickTime,
			checkBy,
			checkTime,
			checkBy2,
			checkByTime2,
			pickDetailId,
			/// <summary>
			/// operater is the last of the 27 members, because createtime, the property after it,
			/// has no member.
			/// </summary>
			operater
		}
		#endregion  ------ Finish ------
	} // end of class
} // end of namespace
