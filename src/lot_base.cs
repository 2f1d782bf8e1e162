/*
 * Holds a lot record with a name and description in internal fields behind properties, on top of
 * BaseModel's id, operater, dr and lastmodified values. It can load by id or from a DataRow, and
 * it uses Lot_base_Imp unless a subclass overrides getImp().
 */
using System;
using System.Data;
using ZalviRo.Data.BaseObject;
using System.Data.SqlClient;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class Lot_base : BaseModel
    {
        //model的字段
        public enum fields
        {
            /// <summary>
            /// Mapped field names; createtime, dr and lastmodified have properties but no entry
            /// here.
            /// </summary>
            lotName,
            description,
            operater,
        }

        internal string _lotName = string.Empty;
        internal string _description = string.Empty;
        internal string _createtime = string.Empty;

        public Lot_base()
        {
        }

        /// <summary>
        /// _id is set before getModel() is called, so that call runs with it.
        /// </summary>
        public Lot_base(int id)
        {
            this._id = id;
            this.getModel();
        }

        public Lot_base(DataRow dr)
        {
            this.getModel(dr);
        }

        // 带独立数据库connection的构造函数
        public Lot_base(SqlConnection _Conn)
            : base(_Conn) { }

        protected override void getImp()
        {
            this.model_imp = new Lot_base_Imp();
        }


        public string lotName
        {
            get { return _lotName; }
            set { _lotName = value; }
        }
        public string description
        {
            get { return _description; }
            set { _description = value; }
        }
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
        /// <summary>
        /// No setter: dr is only readable from outside.
        /// </summary>
        public bool dr
        {
            get { return _dr; }
        }
    }
}
