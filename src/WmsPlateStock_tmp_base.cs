/*
 * Holds one row of the plate-stock temp table as fields behind public properties. An object can be
 * filled from an id or from a DataRow, or left empty for the caller to set. Strings start as
 * string.Empty and numbers as 0, so an unloaded object shows no null in these fields. The id and
 * DataRow constructors hand loading to getModel, and getImp names WmsPlateStock_tmp_base_Imp as
 * the implementation object.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ZalviRo.wms.Data.Model
{
    [Serializable()]
    public class WmsPlateStock_tmp_base : ZalviRo.Data.BaseObject.BaseModel
    {
		#region Variables
        internal string _plateId = string.Empty;
        internal int _skuId = 0;
        internal string _skuCode = string.Empty;
        internal string _goodsId = string.Empty;
        internal string _barcode = string.Empty;
        internal string _batch = string.Empty;
        /// <summary>
        /// Dates are kept as text, not DateTime; no parsing or format check happens in this class.
        /// </summary>
        internal string _productDate = string.Empty;
        internal string _validDate = string.Empty;
        /// <summary>
        /// Decimal, so fractional quantities are held exactly rather than as binary floating point.
        /// </summary>
        internal decimal _count = 0;
        internal int _state = 0;
        internal string _description = string.Empty;
        internal string _createtime = string.Empty;
		#endregion

		#region Constructor
        public WmsPlateStock_tmp_base() { }
        public WmsPlateStock_tmp_base(int id)
        {
            // The id is stored before getModel() so that it is already in place when loading runs.
            this._id = id;
            getModel();
        }
        public WmsPlateStock_tmp_base(DataRow dr)
        {
            getModel(dr);
        }
        /// <summary>
        /// Passes the connection to the base constructor and loads nothing.
        /// </summary>
        public WmsPlateStock_tmp_base(SqlConnection _Conn)
            : base(_Conn)
        {
        }
        #endregion

        /// <summary>
        /// Overridden again in WmsPlateStock_tmp, so objects of that subclass use its own
        /// implementation type instead.
        /// </summary>
        protected override void getImp()
        {
            model_imp = new WmsPlateStock_tmp_base_Imp();
        }

		#region Properties
        /// <summary>
        ///plateId
        /// </summary>
        public string plateId
        {
            get { return this._plateId; }
            set { this._plateId = value; }
        }
        /// <summary>
        ///skuId
        /// </summary>
        public int skuId
        {
            get { return this._skuId; }
            set { this._skuId = value; }
        }
        /// <summary>
        ///skuCode
        /// </summary>
        public string skuCode
        {
            get { return this._skuCode; }
            set { this._skuCode = value; }
        }
        /// <summary>
        ///goodsId
        /// </summary>
        public string goodsId
        {
            get { return this._goodsId; }
            set { this._goodsId = value; }
        }
        /// <summary>
        ///barcode
        /// </summary>
        public string barcode
        {
            get { return this._barcode; }
            set { this._barcode = value; }
        }
        /// <summary>
        ///batch
        /// </summary>
        public string batch
        {
            get { return this._batch; }
            set { this._batch = value; }
        }
        /// <summary>
        ///productDate
        /// </summary>
        public string productDate
        {
            get { return this._productDate; }
            set { this._productDate = value; }
        }
        /// <summary>
        ///validDate
        /// </summary>
        public string validDate
        {
            get { return this._validDate; }
            set { this._validDate = value; }
        }
        /// <summary>
        ///count
        /// </summary>
        public decimal count
        {
            get { return this._count; }
            set { this._count = value; }
        }
        /// <summary>
        ///state
        /// </summary>
        public int state
        {
            get { return this._state; }
            set { this._state = value; }
        }
        /// <summary>
        ///description
        /// </summary>
        public string description
        {
            get { return this._description; }
            set { this._description = value; }
        }
        /// <summary>
        ///operater
        /// </summary>
        public int operater
        {
            // operater, lastmodified and dr read fields that this class does not declare; they are
            // inherited through BaseModel.
            get { return this._operater; }
            set { this._operater = value; }
        }
        /// <summary>
        ///lastmodified
        /// </summary>
        public string lastmodified
        {
            // No setter, so callers cannot change the timestamp through this property.
            get { return this._lastmodified; }
        }
        /// <summary>
        ///createtime
        /// </summary>
        public string createtime
        {
            get { return this._createtime; }
            set { this._createtime = value; }
        }
        /// <summary>
        ///dr
        /// </summary>
        public bool dr
        {
            // Read-only here, like lastmodified.
            get { return this._dr; }
        }
		#endregion

        /// <summary>
        /// table's fields enum
        /// </summary>
        public enum fields
        {
            /// <summary>
            /// Member order follows the properties from plateId to operater; createtime,
            /// lastmodified and dr have no entry.
            /// </summary>
            plateId,skuId,skuCode,goodsId,barcode,batch,productDate,validDate,count,state,description,operater
        }

    }
}
