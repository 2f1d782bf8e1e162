/*
 * Holds one lesson record as plain fields with matching get and set properties. A record is loaded
 * by id or from a DataRow through BaseModel. The start date, end date and create_time are kept as
 * strings that default to String.Empty rather than DateTime. The id, dr and lastmodified are
 * inherited state, and dr and lastmodified are read-only here. The nested fields enum names ten of
 * the properties: every settable one except create_time.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class Lesson_base : BaseModel
    {
        #region fields
        internal Int32 _le_category;
        internal String _le_name = String.Empty;
        internal String _le_desc = String.Empty;
        internal String _le_startdate = String.Empty;
        internal String _le_enddate = String.Empty;
        internal String _le_location = String.Empty;
        internal Int32 _le_xuefen;
        internal String _le_trainer = String.Empty;
        internal Int32 _le_master;
        internal String _create_time = String.Empty;

        #endregion
        #region construct
        public Lesson_base() { }

        /// <summary>
        /// _id has to be assigned before getModel() so the load knows which record to fetch. The
        /// base is built with its parameterless constructor.
        /// </summary>
        public Lesson_base(int id)
        {
            _id = id;
            getModel();

        }

        /// <summary>
        /// Fills the fields from an existing row through getModel(dr) rather than by id.
        /// </summary>
        public Lesson_base(DataRow dr)
        {
            getModel(dr);
        }

        /// <summary>
        /// Only hands the connection to BaseModel, and no record is loaded.
        /// </summary>
        public Lesson_base(SqlConnection _Conn)
            : base(_Conn)
        {
        }

        protected override void getImp()
        {
            model_imp = new Data.Model.Lesson_base_Imp();
        }

        #endregion

        #region properties
        public Int32 le_category
        {
            get { return _le_category; }
            set
            {
                _le_category = value;
            }
        }
        public String le_name
        {
            get { return _le_name; }
            set
            {
                _le_name = value;
            }
        }
        public String le_desc
        {
            get { return _le_desc; }
            set
            {
                _le_desc = value;
            }
        }
        public String le_startdate
        {
            get { return _le_startdate; }
            set
            {
                _le_startdate = value;
            }
        }
        public String le_enddate
        {
            get { return _le_enddate; }
            set
            {
                _le_enddate = value;
            }
        }
        public String le_location
        {
            get { return _le_location; }
            set
            {
                _le_location = value;
            }
        }
        public Int32 le_xuefen
        {
            get { return _le_xuefen; }
            set
            {
                _le_xuefen = value;
            }
        }
        public String le_trainer
        {
            get { return _le_trainer; }
            set
            {
                _le_trainer = value;
            }
        }
        public Int32 le_master
        {
            get { return _le_master; }
            set
            {
                _le_master = value;
            }
        }
        /// <summary>
        /// There is no setter, so this class never changes _dr, and its value comes from BaseModel
        /// state.
        /// </summary>
        public Boolean dr
        {
            get
            {
                return _dr;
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
        public String create_time
        {
            get { return _create_time; }
            set
            {
                _create_time = value;
            }
        }
        /// <summary>
        /// Read-only like dr, and also left out of the fields enum.
        /// </summary>
        public String lastmodified
        {
            get { return _lastmodified; }
        }
        #endregion


        /// <summary>
        /// Members mirror property names, and dr, lastmodified and create_time have no entry.
        /// </summary>
        public enum fields
        {
            le_category,
            le_name,
            le_desc,
            le_startdate,
            le_enddate,
            le_location,
            le_xuefen,
            le_trainer,
            le_master,
            operater,
        }
    }
}
