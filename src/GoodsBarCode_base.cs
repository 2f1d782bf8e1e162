/*
 * Holds one barcode row for the BaseModel data layer: a barcode string, a goods id, an integer
 * unit id and a creation time, plus the operator, last-modified and dr values kept in the base
 * class. A constructor gives an empty object, one loaded by id, one filled from a DataRow, or one
 * bound to a SqlConnection. getImp names the implementation object that does the database work,
 * and subclasses may replace it.
 */
using System;
using System.Data;

using System.Data.SqlClient;



using ZalviRo.Data.BaseObject;



namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class GoodsBarCode_base : BaseModel
    {
        internal string _barcode = string.Empty;
        internal string _goodsId = string.Empty;
        internal int _unitID;
        internal string _createtime = string.Empty;
         
        public GoodsBarCode_base() : base()
        {}

        public GoodsBarCode_base(int id)
            : base()
        {
            // _id is assigned first, so it already holds the key when getModel() runs.
            _id = id;
            getModel();
        }

        public GoodsBarCode_base(System.Data.DataRow dr)
            : base()
        {
            getModel(dr);
        }

        public GoodsBarCode_base(SqlConnection _Conn)
            : base(_Conn)
        { }

        protected override void getImp()
        {
            model_imp = new GoodsBarCode_base_Imp();
        }




        public string barcode
        {
            get { return _barcode; }
            set { _barcode = value; }
        }

        public string goodsId
        {
            get { return _goodsId; }
            set { _goodsId = value; }
        }

        public int unitID
        {
            get { return _unitID; }
            set { _unitID = value; }
        }

        /// <summary>
        /// Backed by the base-class field _operater, not by a field declared here.
        /// </summary>
        public int operater
        {
            get { return _operater; }
            set { _operater = value; }
        }

        /// <summary>
        /// There is no setter, so callers can read lastmodified and dr but cannot assign them
        /// through this class.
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
        ///Eg:GoodsBarCode_base.fields.name
        ///</Summary>
        public enum fields
        {
            /// <summary>
            /// Indices 0 to 3 follow the property order; createtime, lastmodified and dr have no
            /// entry.
            /// </summary>
            barcode        ,//Index:0
            goodsId        ,//Index:1
            unitID         ,//Index:2
            operater        //Index:3
        }

    }
}
