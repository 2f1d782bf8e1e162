/*
 * Vehicle record mapped onto BaseModel. The internal fields hold one vehicle's dimensions,
 * capacity, ownership and status, exposed through plain get/set properties, while the operator,
 * last-modified time and dr flag come from the base class. The constructors choose how a record is
 * filled: empty, loaded by id, copied from a DataRow, or bound to a given SqlConnection. getImp
 * installs the base implementation object; TmsViechle replaces it with its own.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class TmsViechle_base : BaseModel
    {
        #region fields

        /// <summary>
        /// Numeric fields start at 0 and the string fields at String.Empty, so an unloaded vehicle
        /// returns zeros and empty strings rather than null.
        /// </summary>
        internal int _volume;
        internal int _load;
        internal int _airCondition;
        internal decimal _length;
        internal decimal _width;
        internal decimal _height;
        internal decimal _weight;
        internal int _owner;
        internal int _driver;
        internal int _state;
        internal int _transState;
        internal string _viechleId = String.Empty;
        internal string _transOrder = String.Empty;
        internal string _createtime = String.Empty;

        /// <summary>
        /// The 14 members name the vehicle columns; the list includes operater, which is stored in
        /// the base class, and has no member for createtime.
        /// </summary>
        public enum fields
        {
            viechleId,
            volume,
            load,
            airCondition,
            length,
            width,
            height,
            weight,
            owner,
            driver,
            state,
            transOrder,
            transState,
            operater
        }

        #endregion

        #region constructor

        public TmsViechle_base()
        {
        }

        public TmsViechle_base(int id)
        {
            // getModel is called without arguments, so _id has to be set before it runs.
            _id = id;
            getModel();
        }

        public TmsViechle_base(DataRow dr)
        {
            getModel(dr);
        }

        public TmsViechle_base(SqlConnection _Conn)
            : base(_Conn)
        {
        }

        #endregion

        #region implements of baseobject

        protected override void getImp()
        {
            model_imp = new TmsViechle_base_Imp();
        }

        #endregion

        #region properties

        public string viechleId
        {
            get { return _viechleId; }
            set { _viechleId = value; }
        }

        public int volume
        {
            get { return _volume; }
            set { _volume = value; }
        }

        public int load
        {
            get { return _load; }
            set { _load = value; }
        }

        public int airCondition
        {
            get { return _airCondition; }
            set { _airCondition = value; }
        }

        public decimal length
        {
            get { return _length; }
            set { _length = value; }
        }

        public decimal width
        {
            get { return _width; }
            set { _width = value; }
        }

        public decimal height
        {
            get { return _height; }
            set { _height = value; }
        }

        public decimal weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        public int owner
        {
            get { return _owner; }
            set { _owner = value; }
        }

        public int driver
        {
            get { return _driver; }
            set { _driver = value; }
        }

        public int state
        {
            get { return _state; }
            set { _state = value; }
        }

        public string transOrder
        {
            get { return _transOrder; }
            set { _transOrder = value; }
        }

        public int transState
        {
            get { return _transState; }
            set { _transState = value; }
        }

        /// <summary>
        /// Backed by the base-class field _operater rather than a field declared here.
        /// </summary>
        public int operater
        {
            get { return _operater; }
            set { _operater = value; }
        }

        /// <summary>
        /// Read-only here: lastmodified and dr expose base-class fields and have no setters.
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
