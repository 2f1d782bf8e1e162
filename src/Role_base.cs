/*
 * Holds one role record: a name, a description, a role_4Approve flag and create_time kept as a
 * string, over state shared with BaseModel. It is built empty, from a connection, from a DataRow,
 * or by id. With an id, _id is set before getModel() loads the row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class Role_base : BaseModel
    {
        #region fields
        internal Boolean _role_4Approve;
        internal String _role_name = String.Empty;
        internal String _role_desc = String.Empty;
        internal String _create_time = String.Empty;

        #endregion
        #region construct
        public Role_base() { }

        public Role_base(int id)
        {
            _id = id;
            getModel();

        }

        /// <summary>
        /// Does not take an id, and the row's values are read by getModel(dr).
        /// </summary>
        public Role_base(DataRow dr)
        {
            getModel(dr);
        }

        public Role_base(SqlConnection _Conn)
            : base(_Conn)
        {
        }

        protected override void getImp()
        {
            model_imp = new Data.Model.Role_base_Imp();
        }

        #endregion

        #region properties
        /// <summary>
        /// Stays false until it is set or loaded.
        /// </summary>
        public Boolean role_4Approve
        {
            get { return _role_4Approve; }
            set
            {
                _role_4Approve = value;
            }
        }
        public String role_name
        {
            get { return _role_name; }
            set
            {
                _role_name = value;
            }
        }
        public String role_desc
        {
            get { return _role_desc; }
            set
            {
                _role_desc = value;
            }
        }
        /// <summary>
        /// No setter, so dr and lastmodified only reflect values held in BaseModel.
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
        public String lastmodified
        {
            get { return _lastmodified; }
        }
        #endregion


        /// <summary>
        /// Lists the four settable properties other than create_time, and the read-only dr and
        /// lastmodified are also absent.
        /// </summary>
        public enum fields
        {
            role_4Approve,
            role_name,
            role_desc,
            operater,
        }
    }
}
