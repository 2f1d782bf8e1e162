using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Common;

using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;
namespace ZalviRo.wms.Data.Model{
	/// <summary>
	/// 实体类
	/// 摘要说明: T_WMSOUTBOX 的实体类（基类）
	/// </summary>
	[Serializable]
	public class WmsOutBox_base : BaseModel
	{
		public WmsOutBox_base():base(){}

		/// <summary>
		/// Loads the row for this ID at construction time, so this constructor needs database
		/// access.
		/// </summary>
		public WmsOutBox_base(int id){
			_id = id;
			getModel();
		}
		/// <summary>
		/// Fills the fields from an existing row without a query.
		/// </summary>
		public WmsOutBox_base(DataRow dr){
			getModel(dr);
		}
        public WmsOutBox_base(SqlConnection _Conn) : base(_Conn) { }

		protected override void getImp(){
			// Each entity pairs with its own mapper, which builds the SQL and maps rows for it.
			model_imp = new WmsOutBox_base_Imp();
		}


	#region 字段定义(T_WMSOUTBOX)
		/// <summary>
		/// The numeric values are column positions for T_WMSOUTBOX; reordering or renumbering them
		/// shifts which column a value maps to.
		/// </summary>
		public enum fields:int{
		/// <summary>
		/// 包裹条码
		/// 可否为DBNull.Value: 不可以
		/// </summary>
		boxid = 0,

		/// <summary>
		/// 包裹颜色标识
		/// 可否为DBNull.Value: 不可以
		/// </summary>
		color = 1,

		/// <summary>
		/// 波次号
		/// 可否为DBNull.Value: 不可以
		/// </summary>
		waveNo = 2,

		/// <summary>
		/// 拣配单号
		/// 可否为DBNull.Value: 不可以
		/// </summary>
		pickOrderNo = 3,

        /// <summary>
        /// This member has no DBNull note, unlike its neighbours.
        /// </summary>
        transNo = 4,

		/// <summary>
		/// 分区
		/// 可否为DBNull.Value: 不可以
		/// </summary>
		partion = 5,

		/// <summary>
		/// 箱子位置
		/// 可否为DBNull.Value: 不可以
		/// </summary>
		locationId = 6,

		/// <summary>
		/// 包裹承载量
		/// 可否为DBNull.Value: 不可以
		/// </summary>
		load = 7,

		/// <summary>
		/// 包裹体积
		/// 可否为DBNull.Value: 不可以
		/// </summary>
		volume = 8,

		/// <summary>
		/// 包裹长度
		/// 可否为DBNull.Value: 不可以
		/// </summary>
		length = 9,

		/// <summary>
		/// 包裹宽度
		/// 可否为DBNull.Value: 不可以
		/// </summary>
		width = 10,

		/// <summary>
		/// 包裹高度
		/// 可否为DBNull.Value: 不可以
		/// </summary>
		height = 11,

		/// <summary>
		/// 包裹类型 1：箱子 2：袋子 3：筐子
		/// 可否为DBNull.Value: 不可以
		/// </summary>
		type = 12,

		/// <summary>
		/// 包裹状态 0：清空 1：使用中 2：满载
		/// 可否为DBNull.Value: 不可以
		/// </summary>
		state = 13,

		/// <summary>
		/// 操作人
		/// </summary>
		operater = 14,

		}
	#endregion
	#region variable

		/// <summary>
		/// String fields start as empty strings rather than null, so a fresh entity never yields
		/// null for them.
		/// </summary>
		internal string _boxid = string.Empty;
		internal int _color;
		internal string _waveNo = string.Empty;
		internal string _pickOrderNo = string.Empty;
		internal string _transNo = string.Empty;
        internal int _partion;
		internal string _locationId = string.Empty;
		internal int _load;
		/// <summary>
		/// Size fields are decimal, so dimensions keep fractional values exactly.
		/// </summary>
		internal decimal _volume;
		internal decimal _length;
		internal decimal _width;
		internal decimal _height;
		/// <summary>
		/// Type is 1 box, 2 bag or 3 basket, per the field comment; other values are not rejected
		/// here.
		/// </summary>
		internal int _type;
		/// <summary>
		/// State is 0 cleared, 1 in use or 2 full, per the field comment; the setter accepts any
		/// integer.
		/// </summary>
		internal int _state;
		internal string _createtime = string.Empty;
	
				public string boxid{ 
					get{ return _boxid;}
					set{
						_boxid = value;}
				}
				public int color{ 
					get{ return _color;}
					set{
						_color = value;}
				}
				public string waveNo{ 
					get{ return _waveNo;}
					set{
						_waveNo = value;}
				}
				public string pickOrderNo{ 
					get{ return _pickOrderNo;}
					set{
						_pickOrderNo = value;}
				}
				public string transNo { 
					get{ return _transNo;}
					set{
						_transNo = value;}
				}
				public int partion{ 
					get{ return _partion;}
					set{
						_partion = value;}
				}
				public string locationId{ 
					get{ return _locationId;}
					set{
						_locationId = value;}
				}
				public int load{ 
					get{ return _load;}
					set{
						_load = value;}
				}
				public decimal volume{ 
					get{ return _volume;}
					set{
						_volume = value;}
				}
				public decimal length{ 
					get{ return _length;}
					set{
						_length = value;}
				}
				public decimal width{ 
					get{ return _width;}
					set{
						_width = value;}
				}
				public decimal height{ 
					get{ return _height;}
					set{
						_height = value;}
				}
				public int type{ 
					get{ return _type;}
					set{
						_type = value;}
				}
				public int state{ 
					get{ return _state;}
					set{
						_state = value;}
				}
				/// <summary>
				/// Backed by _operater, which this class does not declare.
				/// </summary>
				public int operater{ 
					get{ return _operater;}
					set{
						_operater = value;}
				}
				/// <summary>
				/// Read-only here; it is meant to be set only by the mapping layer when a row is
				/// loaded.
				/// </summary>
				public bool dr{ 
					get{ return _dr;}
				}
                public string createtime{
					get{ return _createtime;}
					set{
						_createtime = value;}
				}
				/// <summary>
				/// Read-only like dr, because this value comes from the database rather than the
				/// caller.
				/// </summary>
				public string lastmodified{ 
					get{ return _lastmodified;}
				}
	#endregion
	}
	}
