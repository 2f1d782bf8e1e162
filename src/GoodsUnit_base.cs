/*
 * Holds one goods-unit row for the BaseModel data layer: goods id, an integer unit, a primary
 * flag, a decimal rate, a barcode and a creation time, next to the operator, last-modified and dr
 * values from the base class. The id constructor sets the key and then loads, the DataRow
 * constructor fills from a row, and the SqlConnection constructor only binds a connection. getImp
 * supplies GoodsUnit_base_Imp unless a subclass overrides it.
 */
using System;
using System.Data;

using System.Data.SqlClient;



using ZalviRo.Data.BaseObject;



namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class GoodsUnit_base : BaseModel
    {
        internal string _goodsId = string.Empty;
        internal int _unit;
        internal bool _isPrimary;
        /// <summary>
        /// Declared as decimal rather than int, so fractional values are kept.
        /// </summary>
        internal decimal _rate;
        internal string _barcode = string.Empty;
        internal string _createtime = string.Empty;
         
        public GoodsUnit_base() : base()
        {}

        public GoodsUnit_base(int id)
            : base()
        {
            // The key is set before getModel(), so it is in place when the load runs.
            _id = id;
            getModel();
        }

        public GoodsUnit_base(System.Data.DataRow dr)
            : base()
        {
            getModel(dr);
        }

        public GoodsUnit_base(SqlConnection _Conn)
            : base(_Conn)
        { }

        protected override void getImp()
        {
            model_imp = new GoodsUnit_base_Imp();
        }




        public string goodsId
        {
            get { return _goodsId; }
            set { _goodsId = value; }
        }

        public int unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        public bool isPrimary
        {
            get { return _isPrimary; }
            set { _isPrimary = value; }
        }

        public decimal rate
        {
            get { return _rate; }
            set { _rate = value; }
        }

        public string barcode
        {
            get { return _barcode; }
            set { _barcode = value; }
        }

        /// <summary>
        /// operater maps to the base-class field _operater.
        /// </summary>
        public int operater
        {
            get { return _operater; }
            set { _operater = value; }
        }

        /// <summary>
        /// Read-only: lastmodified and dr have no setter, so callers cannot assign them through
        /// this class.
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


        ///<Summary>
        ///供程序中的快速访问代码而设
        ///Eg:GoodsUnit_base.fields.name
        ///</Summary>
        public enum fields
        {
            /// <summary>
            /// Indices 0 to 5 follow the property order; createtime, lastmodified and dr are left
            /// out.
            /// </summary>
            goodsId        ,//Index:0
            unit           ,//Index:1
            isPrimary      ,//Index:2
            rate           ,//Index:3
            barcode        ,//Index:4
            operater        //Index:5
        }

    }
}
