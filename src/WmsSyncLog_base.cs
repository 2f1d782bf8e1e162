/*
 * Sync-log record model with type, last sync time, result and last order number as read/write
 * properties over internal fields, plus read-only dr and lastmodified from the base. The
 * constructors load by id or from a DataRow through the handler that getImp installs. The fields
 * enum fixes the column ordinals used for SQL generation.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class WmsSyncLog_base : BaseModel
    {
        internal int _type;
        /// <summary>
        /// The O-prefixed fields pair with the main ones but have no property here, so only code
        /// inside the assembly can reach them.
        /// </summary>
        internal int _Otype;
        internal string _lastSyncTime = String.Empty;
        internal string _OlastSyncTime = String.Empty;
        internal int _result;
        internal int _Oresult;
        internal string _lastOrderNo = String.Empty;
        internal string _OlastOrderNo = String.Empty;
        internal string _createtime = String.Empty;
        internal string _Ocreatetime = String.Empty;

        public WmsSyncLog_base() { }
        public WmsSyncLog_base(int id)
        {
            // _id is set first because getModel loads by the current id.
            _id = id;
            getModel();
        }
        public WmsSyncLog_base(DataRow dr)
        {
            this.getModel(dr);
        }
        public WmsSyncLog_base(SqlConnection _Conn) : base(_Conn)
        {
        }
        protected override void getImp()
        {
            model_imp = new WmsSyncLog_base_Imp();
        }

        #region 属性字段
        public int type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }
        public string lastSyncTime
        {
            get { return _lastSyncTime; }
            set { _lastSyncTime = value; }
        }
        public int result
        {
            get
            {
                return _result;
            }
            set
            {
                _result = value;
            }
        }
        public string lastOrderNo
        {
            get { return _lastOrderNo; }
            set { _lastOrderNo = value; }
        }
        public bool  dr
        {
            get { return _dr; }
          }
        public string createtime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }
        public string  lastmodified
        {
             get { return _lastmodified; }
             }
        #endregion
        #region enum_fields
        /// <summary>
        /// 字段序号，对应表对象中字段的顺序，用作SQL语句生成
        /// </summary>
        public new enum fields
        {
            /// <summary>
            /// Ordinals run from 0 to 3. createtime, dr and lastmodified are outside this
            /// numbering, so new columns belong after lastOrderNo.
            /// </summary>
            type = 0,
            lastSyncTime = 1,
            result = 2,
            lastOrderNo = 3
        }
        #endregion
    }
}
