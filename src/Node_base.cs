/*
 * Holds one node row as fields behind matching properties, and getImp names Node_base_Imp as the
 * data-access class. An object is created empty, loaded by id through getModel, filled from a
 * DataRow, or given a SqlConnection.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using ZalviRo.Data;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// 数据访问类:Node
    /// </summary>
    [Serializable]
     public class Node_base : BaseModel
    {
        /// <summary>
        /// Names for the settable properties. createtime, lastmodified and dr are not listed.
        /// </summary>
        public enum fields
        {
            name,
            value,
            valueType,
            isOn,
            description,
            parentid,
            flag,
            isSystem,
            operater
        }
        #region Model
        /// <summary>
        /// String fields start as string.Empty, so an object that was never loaded returns ""
        /// rather than null.
        /// </summary>
        internal string _name = string.Empty;
        internal string _value = string.Empty;
        internal int _valueType;
        internal bool _isOn;
        internal string _description = string.Empty;
        internal int _parentid;
        internal int _flag;
        internal bool _isSystem;
        internal string _createtime = string.Empty;

        #endregion Model
		
		#region constructor
		
		public Node_base() : base() {}
        /// <summary>
        /// _id is set before getModel is called, so the load can use it.
        /// </summary>
        public Node_base(int id) { _id = id; getModel(); }
		public Node_base(DataRow dr) { getModel(dr); }
        public Node_base(SqlConnection _Conn) : base(_Conn) { }
		#endregion
		
		#region method
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		protected override void getImp(){
			model_imp = new Node_base_Imp();
		}
		#endregion

        #region public Propertys
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string value
        {
            get { return _value; }
            set { _value = value; }
        }
        public int valueType
        {
            get { return _valueType; }
            set { _valueType = value; }
        }
        public bool isOn
        {
            get { return _isOn; }
            set { _isOn = value; }
        }
        public string description
        {
            get { return _description; }
            set { _description = value; }
        }
        public int parentid
        {
            get { return _parentid; }
            set { _parentid = value; }
        }
        public int flag
        {
            get { return _flag; }
            set { _flag = value; }
        }
        public bool isSystem
        {
            get { return _isSystem; }
            set { _isSystem = value; }
        }
        /// <summary>
        /// operater, lastmodified and dr use fields inherited from BaseModel rather than fields
        /// declared in this class.
        /// </summary>
        public int operater
        {
            get { return _operater; }
            set { _operater = value; }
        }
        /// <summary>
        /// No setter is declared for lastmodified or dr, so they can be read but not assigned
        /// through these properties.
        /// </summary>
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
