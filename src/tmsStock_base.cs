/*
 * Holds a record with a text locationId and pickOrderNo plus an int count and state, in internal
 * fields behind properties, on top of BaseModel's id, operater, dr and lastmodified values. It can
 * be created empty, loaded by id through getModel() once _id is set, or filled from a DataRow.
 * getImp() places a TmsStock_base_Imp in model_imp.
 */
using System;
using System.Data;
using ZalviRo.Data.BaseObject;
using System.Data.SqlClient;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class TmsStock_base : BaseModel
    {
        //model的字段
        public enum fields
        {
            /// <summary>
            /// Column names mapped by the model; createtime, dr and lastmodified are exposed below
            /// but absent from this list.
            /// </summary>
            locationId,
            pickOrderNo,
            count,
            state,
            operater,
        }

        /// <summary>
        /// count and state are ints defaulting to 0; the two text fields and createtime default to
        /// empty strings, never null.
        /// </summary>
        internal int _count;
        internal int _state;
        internal string _locationId = string.Empty;
        internal string _pickOrderNo = string.Empty;
        internal string _createtime = string.Empty;

        public TmsStock_base()
        {
        }

        public TmsStock_base(int id)
        {
            this._id = id;
            this.getModel();
        }

        public TmsStock_base(DataRow dr)
        {
            this.getModel(dr);
        }

        // 带独立数据库connection的构造函数
        public TmsStock_base(SqlConnection _Conn)
            : base(_Conn) { }

        protected override void getImp()
        {
            this.model_imp = new TmsStock_base_Imp();
        }


        public string locationId
        {
            get { return _locationId; }
            set { _locationId = value; }
        }

        public string pickOrderNo
        {
            get { return _pickOrderNo; }
            set { _pickOrderNo = value; }
        }
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        public int state
        {
            get { return _state; }
            set { _state = value; }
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
        /// <summary>
        /// createtime is settable text, whereas lastmodified above and dr below are read-only.
        /// </summary>
        public string createtime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }
        public bool dr
        {
            get { return _dr; }
        }
    }
}
