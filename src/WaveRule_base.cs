/*
 * Holds a wave rule with the ruleName, lineId, sales, owner, type, active and interval columns.
 * The id constructor stores _id and calls getModel, the DataRow constructor fills the object from
 * the row, and getImp names WaveRule_base_Imp as the data-access class.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class WaveRule_base : BaseModel
    {
        #region fields
        /// <summary>
        /// The fields are internal, so data-access classes in the same assembly can read and set
        /// them directly, bypassing the properties.
        /// </summary>
        internal Int32 _lineId;
        internal String _ruleName = String.Empty;
        internal String _sales = String.Empty;
        internal String _owner = String.Empty;
        internal Int32 _type;
        /// <summary>
        /// active is a Boolean here, and interval is a whole number.
        /// </summary>
        internal Boolean _active;
        internal Int32 _interval;
        internal String _createtime = String.Empty;

        #endregion
        #region construct
        public WaveRule_base() { }

        public WaveRule_base(int id)
        {
            // _id is set before getModel is called, so the load can use it.
            _id = id;
            getModel();

        }

        public WaveRule_base(DataRow dr)
        {
            getModel(dr);
        }

        public WaveRule_base(SqlConnection _Conn)
            : base(_Conn)
        {
        }

        protected override void getImp()
        {
            model_imp = new Data.Model.WaveRule_base_Imp();
        }

        #endregion

        #region properties
        public String ruleName
        {
            get { return _ruleName; }
            set
            {
                _ruleName = value;
            }
        }
        public Int32 lineId
        {
            get { return _lineId; }
            set
            {
                _lineId = value;
            }
        }

        public String sales
        {
            get { return _sales; }
            set
            {
                _sales = value;
            }
        }
        public String owner
        {
            get { return _owner; }
            set
            {
                _owner = value;
            }
        }
        public Int32 type
        {
            get { return _type; }
            set
            {
                _type = value;
            }
        }
        public Boolean active
        {
            get { return _active; }
            set
            {
                _active = value;
            }
        }
        public Int32 interval
        {
            get { return _interval; }
            set
            {
                _interval = value;
            }
        }
        public Int32 operater
        {
            get
            {
                return _operater;
            }
            set
            {
                _operater = value;
            }
        }
        /// <summary>
        /// lastmodified and dr have no setter, so they are read-only through this class, while
        /// operater can be assigned.
        /// </summary>
        public String lastmodified
        {
            get { return _lastmodified; }
        }
        public String createtime
        {
            get { return _createtime; }
            set
            {
                _createtime = value;
            }
        }
        public Boolean dr
        {
            get
            {
                return _dr;
            }
        }
        #endregion


        /// <summary>
        /// Column names for the settable properties, operater included; createtime, lastmodified
        /// and dr are left out. The comma after the last member is allowed in C#.
        /// </summary>
        public enum fields
        {
            ruleName,
            lineId,
            sales,
            owner,
            type,
            active,
            interval,
            operater,
        }
    }
}
