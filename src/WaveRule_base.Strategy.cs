/*
 * Holds a wave rule as typed fields behind get/set properties, with getImp naming
 * WaveRule_base_Imp as its data-access class. Unlike the other models here, the id and DataRow
 * constructors pass their argument to the BaseModel constructor instead of calling getModel
 * themselves.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Utils;
using ZalviRo.Data;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// 数据访问类:WaveRule
    /// </summary>
    [Serializable]
     public class WaveRule_base : BaseModel
    {
        /// <summary>
        /// Names of the settable properties declared here. operater, createtime, lastmodified and
        /// dr are not listed.
        /// </summary>
        public enum fields
        {
            name,
            description,
            num,
            expireTime,
            raw,
            combin,
            active,
            activeManner,
            activeTime,
            finished,
            strategy,
            whType,
            warehouse,
            type,
            cspId
        }
        #region Model
        /// <summary>
        /// Text fields start as string.Empty, and the numeric and decimal fields start at 0.
        /// </summary>
        internal string _name = string.Empty;
        internal string _description = string.Empty;
        internal int _num;
        internal int _expireTime;
        /// <summary>
        /// raw and combin are decimals, so they keep fractional values; the other numeric settings
        /// are whole numbers.
        /// </summary>
        internal decimal _raw;
        internal decimal _combin;
        /// <summary>
        /// active, activeManner and finished are ints rather than bools, so they can hold values
        /// other than 0 and 1.
        /// </summary>
        internal int _active;
        internal int _activeManner;
        internal int _activeTime;
        internal int _finished;
        internal int _strategy;
        internal int _whType;
        internal string _warehouse = string.Empty;
        internal int _type;
        internal string _cspId = string.Empty;
        internal string _createtime = string.Empty;

        #endregion Model
		
		#region constructor
		
		public WaveRule_base() : base() {}
        /// <summary>
        /// Loading by id is handed to the BaseModel(int) constructor.
        /// </summary>
        public WaveRule_base(int id) : base(id) {}
		public WaveRule_base(DataRow dr):base(dr){}
        public WaveRule_base(SqlConnection _Conn) : base(_Conn) { }
		#endregion
		
		#region method
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		protected override void getImp(){
			model_imp = new WaveRule_base_Imp();
		}
		#endregion

        #region public Propertys
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string description
        {
            get { return _description; }
            set { _description = value; }
        }
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        /// <summary>
        /// 单位为分钟转化为秒来使用
        /// </summary>
        public int expireTime
        {
            get { return _expireTime; }
            set { _expireTime = value; }
        }
        public decimal raw
        {
            get { return _raw; }
            set { _raw = value; }
        }
        public decimal combin
        {
            get { return _combin; }
            set { _combin = value; }
        }
        public int active
        {
            get { return _active; }
            set { _active = value; }
        }
        public int activeManner
        {
            get { return _activeManner; }
            set { _activeManner = value; }
        }
        /// <summary>
        /// 单位为分钟转换为秒使用
        /// </summary>
        public int activeTime
        {
            get { return _activeTime; }
            set { _activeTime = value; }
        }
        public int finished
        {
            get { return _finished; }
            set { _finished = value; }
        }
        public int strategy
        {
            get { return _strategy; }
            set { _strategy = value; }
        }
        public int whType
        {
            get { return _whType; }
            set { _whType = value; }
        }
        public string warehouse
        {
            get { return _warehouse; }
            set { _warehouse = value; }
        }
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        public string cspId
        {
            get { return _cspId; }
            set { _cspId = value; }
        }
        /// <summary>
        /// operater, lastmodified and dr use fields inherited from BaseModel, and lastmodified and
        /// dr have no setter.
        /// </summary>
        public int operater
        {
            get { return _operater; }
            set { _operater = value; }
        }
        public string lastmodified
        {
            get { return _lastmodified; }
        }
        public string createtime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }
        public bool dr
        {
            get { return _dr; }
        }
        #endregion
    }
}
