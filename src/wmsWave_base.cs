/*
 * Holds a record with a text waveNo and typeName and an int type and state, stored in internal
 * fields behind properties on top of BaseModel's id, operater, dr and lastmodified values.
 * Instances start empty, load by id via getModel() after _id is set, or fill from a DataRow, and
 * getImp() places a WmsWave_base_Imp in model_imp.
 */
using System;
using System.Data;
using ZalviRo.Data.BaseObject;
using System.Data.SqlClient;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class WmsWave_base : BaseModel
    {
        //model的字段
        public enum fields
        {
            /// <summary>
            /// type and typeName are listed separately, so the numeric code and its text are stored
            /// as two values and nothing here keeps them in step.
            /// </summary>
            waveNo,
            type,
            typeName,
            state,
            operater,
        }

        internal int _type;
        internal int _state;
        internal string _waveNo = string.Empty;
        internal string _typeName = string.Empty;
        internal string _createtime = string.Empty;

        public WmsWave_base()
        {
        }

        public WmsWave_base(int id)
        {
            this._id = id;
            this.getModel();
        }

        public WmsWave_base(DataRow dr)
        {
            this.getModel(dr);
        }

        // 带独立数据库connection的构造函数
        public WmsWave_base(SqlConnection _Conn)
            : base(_Conn) { }

        protected override void getImp()
        {
            this.model_imp = new WmsWave_base_Imp();
        }


        public string waveNo
        {
            get { return _waveNo; }
            set { _waveNo = value; }
        }
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        public string typeName
        {
            get { return _typeName; }
            set { _typeName = value; }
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
        /// <summary>
        /// dr and lastmodified only have getters; createtime can be set.
        /// </summary>
        public bool dr
        {
            get { return _dr; }
        }
        public string createtime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }
        public string lastmodified
        {
            get { return _lastmodified; }
        }
    }
}
