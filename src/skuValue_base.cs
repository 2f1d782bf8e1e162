/*
 * Holds an int skuId and attID plus a text value in internal fields behind properties, on top of
 * BaseModel's id, operater, dr and lastmodified values. It offers the usual empty, by-id and
 * from-DataRow constructors, and getImp() selects SkuValue_base_Imp.
 */
using System;
using System.Data;
using ZalviRo.Data.BaseObject;
using System.Data.SqlClient;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class SkuValue_base : BaseModel
    {
        //model的字段
        public enum fields
        {
            skuId,
            attID,
            value,
            operater,
        }

        /// <summary>
        /// Both ids default to 0 when never set or loaded.
        /// </summary>
        internal int _skuId;
        internal int _attID;
        internal string _value = string.Empty;
        internal string _createtime = string.Empty;

        public SkuValue_base()
        {
        }

        /// <summary>
        /// _id is stored before getModel() runs, so that call has it.
        /// </summary>
        public SkuValue_base(int id)
        {
            this._id = id;
            this.getModel();
        }

        public SkuValue_base(DataRow dr)
        {
            this.getModel(dr);
        }

        // 带独立数据库connection的构造函数
        public SkuValue_base(SqlConnection _Conn)
            : base(_Conn) { }

        protected override void getImp()
        {
            this.model_imp = new SkuValue_base_Imp();
        }


        public int skuId
        {
            get { return _skuId; }
            set { _skuId = value; }
        }
        public int attID
        {
            get { return _attID; }
            set { _attID = value; }
        }
        /// <summary>
        /// Inside this setter, value is the setter keyword, so _value receives the assigned string
        /// and not the property itself.
        /// </summary>
        public string value
        {
            get { return _value; }
            set { _value = value; }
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
        /// Get-only; the inherited _dr backs it.
        /// </summary>
        public bool dr
        {
            get { return _dr; }
        }
    }
}
