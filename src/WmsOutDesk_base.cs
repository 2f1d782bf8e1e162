/*
 * Holds the configuration of a desk record: colour mark, name, IP and MAC address, port, seed
 * counts, starting label, desk type, state and availability. Constructors leave it empty, load by
 * id through getModel, fill it from a DataRow, or hand a connection to BaseModel, and getImp
 * supplies WmsOutDesk_base_Imp for storage. The properties read and write the internal fields
 * directly. dr and lastmodified are read-only views of base fields, and operater wraps the
 * inherited _operater.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using ZalviRo.Data.BaseObject;
using System;
namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    ///  实体类 WmsOutDesk_base
    /// </summary>
    [Serializable]
    public class WmsOutDesk_base: BaseModel
    {
	
	     /// <summary>
	     /// color is an int code, not a colour object; how codes map to colours is not defined
	     /// here.
	     /// </summary>
	     internal int _color;
	     internal string _deskName=string.Empty;
	     /// <summary>
	     /// IP and MAC address are free strings with no format check.
	     /// </summary>
	     internal string _ip=string.Empty;
	     internal string _macaddress=string.Empty;
	     internal string _remark=string.Empty;
	     /// <summary>
	     /// state and available are separate fields, and nothing here keeps them consistent, so
	     /// state 1 can coexist with available set to true.
	     /// </summary>
	     internal int _state;
	     internal bool _available;
	     internal int _port;
	     /// <summary>
	     /// seedsCount and seedsMinCount are independent ints; no check keeps the minimum at or
	     /// below the count.
	     /// </summary>
	     internal int _seedsCount;
	     internal int _startLabelId;
	     internal int _deskType;
	     internal int _seedsMinCount;
	     internal string _createtime=string.Empty;
	     /// <summary>
	     /// The O-prefixed group repeats the fields above with the same types and defaults, plus
	     /// _Ooperater.
	     /// </summary>
	     internal int _Ocolor ;
	     internal string _OdeskName=string.Empty;
	     internal string _Oip=string.Empty;
	     internal string _Omacaddress=string.Empty;
	     internal string _Oremark=string.Empty;
	     internal int _Ostate ;
	     internal bool _Oavailable ;
	     internal int _Oport ;
	     internal int _OseedsCount ;
	     internal int _OstartLabelId ;
	     internal int _OdeskType ;
	     internal int _OseedsMinCount ;
	     internal int _Ooperater ;
	     internal string _Ocreatetime=string.Empty;
		
		
		#region 构造函数
        /// <summary>
        /// Leaves every field at its default and loads nothing.
        /// </summary>
        public WmsOutDesk_base()
        {
        }
		
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id">编号</param>
        public WmsOutDesk_base(int id)
        {
            // The id is stored before getModel runs, so loading sees the requested id.
            _id = id;
            getModel();
        }
		
		/// <summary>
        /// 构造函数(通过DataRow构造)
        /// </summary>
        public WmsOutDesk_base(DataRow dr)
        {
            // Fills the object from the given row through getModel(dr) without setting _id first.
            getModel(dr);
        }
		
    	/// <summary>
    	/// Hands the connection to BaseModel and loads nothing.
    	/// </summary>
    	public WmsOutDesk_base(System.Data.SqlClient.SqlConnection _Conn):base(_Conn)
    	{
    	}
		#endregion

		protected override void getImp(){
			model_imp= new WmsOutDesk_base_Imp();
		}
		
		#region 属性
        /// <summary>
        /// 色标
        /// </summary>
        public int color
        {
            get { return _color; }
            set{  this._color = value;}
        }
        
        
        /// <summary>
        /// 名称
        /// </summary>
        public string deskName
        {
        	get { return _deskName; }
            set{  _deskName = value;}
        }
        
        
        /// <summary>
        /// IP
        /// </summary>
        public string ip
        {
        	get { return _ip; }
            set{  _ip = value;}
        }
        
        
        /// <summary>
        /// MAC地址
        /// </summary>
        public string macaddress
        {
        	get { return _macaddress; }
            set{  _macaddress = value;}
        }
        
        
        /// <summary>
        /// 备注
        /// </summary>
        public string remark
        {
        	get { return _remark; }
            set{  _remark = value;}
        }
        
        
        /// <summary>
        /// 状态：0正常 1停用
        /// </summary>
        public int state
        {
            // Any int is accepted, not only 0 or 1.
            get { return _state; }
            set{  this._state = value;}
        }
        
        
        /// <summary>
        /// 能否工作
        /// </summary>
        public bool available
        {
            get { return _available; }
            set{  this._available = value;}
        }
        
        
        /// <summary>
        /// 端口
        /// </summary>
        public int port
        {
            // Any int is accepted; no port range check is made.
            get { return _port; }
            set{  this._port = value;}
        }
        
        
        /// <summary>
        /// 可对货数量
        /// </summary>
        public int seedsCount
        {
            get { return _seedsCount; }
            set{  this._seedsCount = value;}
        }
        
        
        /// <summary>
        /// 起始标签值
        /// </summary>
        public int startLabelId
        {
            get { return _startLabelId; }
            set{  this._startLabelId = value;}
        }
        
        
        /// <summary>
        /// 截面类型
        /// </summary>
        public int deskType
        {
            get { return _deskType; }
            set{  this._deskType = value;}
        }
        
        
        /// <summary>
        /// 最小复核量
        /// </summary>
        public int seedsMinCount
        {
            get { return _seedsMinCount; }
            set{  this._seedsMinCount = value;}
        }
        
        
        /// <summary>
        /// 操作员
        /// </summary>
        public int operater
        {
        	// Backed by _operater, which this class does not declare, so it comes from BaseModel.
        	get { return _operater; }
            set{  this._operater = value;}
        }
        
        
        /// <summary>
        /// 是否删除，0:未删除 1:已删除
        /// </summary>
        public bool dr
        {
        	// Read-only; the value changes only when the base field _dr is written.
        	get { return _dr; }
        }
        
        
        /// <summary>
        /// 创建时间
        /// </summary>
        public string createtime
        {
        	get { return _createtime; }
            set{  _createtime = value;}
        }
        
        
        /// <summary>
        /// 最后修改时间
        /// </summary>
        public string lastmodified
        {
        	// Read-only view of the base field _lastmodified.
        	get { return _lastmodified; }
        }
        
        
		#endregion
        
        #region 字段名（同时只可用于WFC List）
        /// <summary>
        /// Lists 13 members in property order, one for each settable property except createtime; dr
        /// and lastmodified are also left out.
        /// </summary>
        public enum fields
		{
            /// <summary>
			/// 色标
			/// </summary>
       		color,            
			/// <summary>
			/// 名称
			/// </summary>
       		deskName,            
			/// <summary>
			/// IP
			/// </summary>
       		ip,            
			/// <summary>
			/// MAC地址
			/// </summary>
       		macaddress,            
			/// <summary>
			/// 备注
			/// </summary>
       		remark,            
			/// <summary>
			/// 状态：0正常 1停用
			/// </summary>
       		state,            
			/// <summary>
			/// 能否工作
			/// </summary>
       		available,            
			/// <summary>
			/// 端口
			/// </summary>
       		port,            
			/// <summary>
			/// 可对货数量
			/// </summary>
       		seedsCount,            
			/// <summary>
			/// 起始标签值
			/// </summary>
       		startLabelId,            
			/// <summary>
			/// 截面类型
			/// </summary>
       		deskType,            
			/// <summary>
			/// 最小复核量
			/// </summary>
       		seedsMinCount,            
			/// <summary>
			/// 操作员
			/// </summary>
       		operater,            
       }
       #endregion
    }
}
