/*
 * Holds one plate stock record as typed fields behind get/set properties, with getImp naming
 * WmsPlateStock_base_Imp as the data-access class. Objects are built empty, loaded by id through
 * getModel, filled from a DataRow, or tied to a given SqlConnection. The class only stores values
 * and does no arithmetic between its quantity fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using ZalviRo.Data;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// 数据访问类:WmsPlateStock
    /// </summary>
    [Serializable]
     public class WmsPlateStock_base : BaseModel
    {
        /// <summary>
        /// Names of the settable properties in declaration order. createtime, lastmodified and dr
        /// are left out.
        /// </summary>
        public enum fields
        {
            plateId,
            skuId,
            skuCode,
            goodsId,
            batch,
            productDate,
            validDate,
            validationTerm,
            count,
            countLock,
            countOut,
            countIn,
            countOuting,
            preLockOut,
            state,
            maintainDate,
            description,
            operater
        }
        #region Model
        /// <summary>
        /// skuId is an int, while plateId, skuCode and goodsId are strings that start as "".
        /// </summary>
        internal string _plateId = string.Empty;
        internal int _skuId;
        internal string _skuCode = string.Empty;
        internal string _goodsId = string.Empty;
        internal string _batch = string.Empty;
        internal string _productDate = string.Empty;
        internal string _validDate = string.Empty;
        /// <summary>
        /// validationTerm is an int kept separately from the productDate and validDate strings, and
        /// no date arithmetic happens in this class.
        /// </summary>
        internal int _validationTerm;
        /// <summary>
        /// Every quantity is a decimal, so count, countLock, countOut, countIn, countOuting and
        /// preLockOut can carry fractions, and each starts at 0.
        /// </summary>
        internal decimal _count;
        internal decimal _countLock;
        internal decimal _countOut;
        internal decimal _countIn;
        internal decimal _countOuting;
        internal decimal _preLockOut;
        /// <summary>
        /// state is a plain int, and this class defines no enum for it.
        /// </summary>
        internal int _state;
        internal string _maintainDate = string.Empty;
        internal string _description = string.Empty;
        internal string _createtime = string.Empty;

        #endregion Model
		
		#region constructor
		
		public WmsPlateStock_base() : base() {}
        /// <summary>
        /// _id is set before getModel is called, so the load can use it.
        /// </summary>
        public WmsPlateStock_base(int id) { _id = id; getModel(); }
		public WmsPlateStock_base(DataRow dr) { getModel(dr); }
        public WmsPlateStock_base(SqlConnection _Conn) : base(_Conn) { }
		#endregion
		
		#region method
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		protected override void getImp(){
			model_imp = new WmsPlateStock_base_Imp();
		}
		#endregion

        #region public Propertys
        public string plateId
        {
            get { return _plateId; }
            set { _plateId = value; }
        }
        public int skuId
        {
            get { return _skuId; }
            set { _skuId = value; }
        }
        public string skuCode
        {
            get { return _skuCode; }
            set { _skuCode = value; }
        }
        public string goodsId
        {
            get { return _goodsId; }
            set { _goodsId = value; }
        }
        public string batch
        {
            get { return _batch; }
            set { _batch = value; }
        }
        public string productDate
        {
            get { return _productDate; }
            set { _productDate = value; }
        }
        public string validDate
        {
            get { return _validDate; }
            set { _validDate = value; }
        }
        public int validationTerm
        {
            get { return _validationTerm; }
            set { _validationTerm = value; }
        }
        public decimal count
        {
            get { return _count; }
            set { _count = value; }
        }
        public decimal countLock
        {
            get { return _countLock; }
            set { _countLock = value; }
        }
        public decimal countOut
        {
            get { return _countOut; }
            set { _countOut = value; }
        }
        public decimal countIn
        {
            get { return _countIn; }
            set { _countIn = value; }
        }
        public decimal countOuting
        {
            get { return _countOuting; }
            set { _countOuting = value; }
        }
        public decimal preLockOut
        {
            get { return _preLockOut; }
            set { _preLockOut = value; }
        }
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        public string maintainDate
        {
            get { return _maintainDate; }
            set { _maintainDate = value; }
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
        /// <summary>
        /// lastmodified and dr have no setter and read fields inherited from BaseModel, as operater
        /// does.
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
