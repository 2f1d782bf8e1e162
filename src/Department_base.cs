/*
 * Holds one department record as settable properties over internal fields, built on BaseModel. The
 * id constructor stores the key and calls getModel to load the record. The DataRow constructor
 * fills the model from a row the caller already has, and the connection overload hands the
 * connection to BaseModel. The fields are internal so that implementation classes in the same
 * assembly can assign them directly while mapping rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;


using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;


namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// Department:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
	[Serializable]
    public class Department_base : BaseModel
    {

        #region --构造方法--
	    public Department_base(){}
        /// <summary>
        /// _id is assigned before getModel, so the requested key is already in place when the load
        /// runs.
        /// </summary>
        public Department_base(int id)
        {
            this._id = id;
            this.getModel();
        }

        public Department_base(DataRow dr) { this.getModel(dr); }


        public Department_base(SqlConnection _Conn) : base(_Conn) { }

        #endregion

        #region --模型回调协议--
        /// <summary>
        /// The base form uses Department_base_Imp; Department replaces this with its own
        /// implementation class.
        /// </summary>
        protected override void getImp() { model_imp = new Department_base_Imp(); }
        #endregion

        #region --模型属性--
        internal string _dep_name = string.Empty;
        /// <summary>
        /// 部门名称
        /// </summary>
        public string dep_name
        {
            set { this._dep_name = value; }
            get { return this._dep_name; }
        }
        /// <summary>
        /// Parent department ID; 0 is the default when nothing has been set or loaded.
        /// </summary>
        internal int _dep_mastdept = 0;
        /// <summary>
        /// 上级部门
        /// </summary>
        public int dep_mastdept
        {
            set { this._dep_mastdept = value; }
            get { return this._dep_mastdept; }
        }
        internal string _dep_code = string.Empty;
        /// <summary>
        /// 部门编码
        /// </summary>
        public string dep_code
        {
            set { this._dep_code = value; }
            get { return this._dep_code; }
        }
        internal string _dep_desc = string.Empty;
        /// <summary>
        /// 描述
        /// </summary>
        public string dep_desc
        {
            set { this._dep_desc = value; }
            get { return this._dep_desc; }
        }
        internal int _dep_type = 0;
        /// <summary>
        /// 类型(039)
        /// </summary>
        public int dep_type
        {
            set { this._dep_type = value; }
            get { return this._dep_type; }
        }


        /// <summary>
        /// Stored as an int ID, with 0 as the default when nothing has been set or loaded.
        /// </summary>
        internal int _dep_manager = 0;
        /// <summary>
        /// 负责人
        /// </summary>
        public int dep_manager
        {
            set { this._dep_manager = value; }
            get { return this._dep_manager; }
        }
        internal int _warehouse = 0;
        /// <summary>
        /// 客户ID(061)
        /// </summary>
        public int warehouse
        {
            set { this._warehouse = value; }
            get { return this._warehouse; }
        }
        internal string _svrAdress = string.Empty;
        /// <summary>
        /// 互联网地址
        /// </summary>
        public string svrAdress
        {
            set { this._svrAdress = value; }
            get { return this._svrAdress; }
        }
        /// <summary>
        /// Kept as text rather than DateTime, so it holds the value in whatever form it was given.
        /// </summary>
        internal string _create_time = string.Empty;
        /// <summary>
        /// 创建时间
        /// </summary>
        public string create_time
        {
            set { this._create_time = value; }
            get { return this._create_time; }
        }
        /// <summary>
        /// 删除标志
        /// </summary>
        public bool dr
        {
            // There is no setter, so the inherited _dr flag can't be changed through this
            // property.
            get { return this._dr; }
        }
        /// <summary>
        /// 操作人
        /// </summary>
        public int operater
        {
            // Reads and writes the inherited _operater field; this class declares no backing field
            // of its own for it.
            set { this._operater = value; }
            get { return this._operater; }
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        public string lastmodified
        {
            // Read-only; it exposes the inherited _lastmodified field.
            get { return this._lastmodified; }
        }
        #endregion

        #region --建立一个和数据表结构相同的枚举,可以通过GetFieldValue("field")获得相应字段的值--
        /// <summary>
        /// Lists the settable columns in property order. create_time is settable but has no member
        /// here, and dr and lastmodified are left out too.
        /// </summary>
        public enum fields
        {
            dep_name,
            dep_mastdept,
            dep_code,
            dep_desc,
            dep_type,
            dep_manager,
            warehouse,
            svrAdress,
            operater,

        }
        #endregion

    }
}
