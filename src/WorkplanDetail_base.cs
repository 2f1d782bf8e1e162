/*
 * Holds the wpd_ values of a model built on BaseModel, plus a WmsStockLack subclass whose lookups
 * fill cmdParameters by position and then run a numbered custom operation. Both classes override
 * getImp to choose their own _Imp class for data access. The properties read and write the
 * internal fields directly. _dr, _lastmodified, _operater and _id are inherited, and dr and
 * lastmodified can only be read here.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// WorkplanDetail 的摘要说明。
    /// </summary>
    [Serializable]
    public class WorkplanDetail_base : BaseModel
    {
        internal int _wpd_workplan;
        internal int _wpd_number;
        /// <summary>
        /// Text fields start as empty strings, not null.
        /// </summary>
        internal string _wpd_content = string.Empty;
        internal string _wpd_mem = string.Empty;

        internal string _create_time = string.Empty;

        public WorkplanDetail_base()
        {
        }
        public WorkplanDetail_base(int id)
        {
            // _id is set before getModel() runs, so the key is already in place when loading
            // starts.
            this._id = id;
            getModel();
        }

        public WorkplanDetail_base(System.Data.DataRow dr)
        {
            getModel(dr);
        }

        /// <summary>
        /// Unlike the id and row constructors, this one calls no getModel overload; it only hands
        /// the connection to the base constructor.
        /// </summary>
        public WorkplanDetail_base(SqlConnection _Conn)
            : base(_Conn)
        { }
        protected override void getImp()
        {
            model_imp = new WorkplanDetail_base_Imp();
        }

        public int wpd_workplan
        {
            get { return _wpd_workplan; }
            set { _wpd_workplan = value; }
        }

        public int wpd_number
        {
            get { return _wpd_number; }
            set { _wpd_number = value; }
        }

        public string wpd_content
        {
            get { return _wpd_content; }
            set { _wpd_content = value; }
        }

        public string wpd_mem
        {
            get { return _wpd_mem; }
            set { _wpd_mem = value; }
        }


        public bool dr
        {
            get { return _dr; }
        }

        public int operater
        {
            get { return _operater; }
            set { _operater = value; }
        }

        public string create_time
        {
            get { return _create_time; }
            set { _create_time = value; }
        }

        public string lastmodified
        {
            get { return _lastmodified; }
        }


        /// <summary>
        /// 对象的属性名字枚举。主要用于从界面传值到对象的转换和 验证。
        /// 为了防止属性名字拼写错误， 在ASPX页面调用从界面获取对象的 方法时，请使用此属性。
        /// </summary>
        public enum fields
        {
            /// <summary>
            /// Numbered from 0 in declaration order, from wpd_workplan 0 to operater 4.
            /// create_time, dr and lastmodified have no entry.
            /// </summary>
            wpd_workplan = 0,
            wpd_number,
            wpd_content,
            wpd_mem,

            operater,
        }
    }

    /// <summary>
    /// 自定义扩展类WmsStockLack。
    /// </summary>
    [Serializable]
    public class WmsStockLack : WmsStockLack_base
    {
        public WmsStockLack() { }
        public WmsStockLack(int id)
            : base(id)
        { }

        public WmsStockLack(System.Data.DataRow dr)
            : base(dr)
        { }

        protected override void getImp()
        {
            model_imp = new WmsStockLack_Imp();
        }

        public System.Data.DataSet QueryByName(string name)
        {
            cmdParameters[0] = name;
            return CustQuery(enumCUST_OP_FLAG.CUST_OP_FLAG_100);
        }

        /// <summary>
        /// Both lookups fill slots 0 to 2 in the same order (order, goods id, sku) and differ only
        /// in the flag: 200 for a pick order and 300 for a sale order. They load into this object
        /// and return nothing.
        /// </summary>
        public void getByPickOrder(string pickOrder, string goodsId, int skuId)
        {
            cmdParameters[0] = pickOrder;
            cmdParameters[1] = goodsId;
            cmdParameters[2] = skuId;
            this.getModel(enumCUST_OP_FLAG.CUST_OP_FLAG_200);
        }

        public void getBySaleOrder(string saleOrder, string goodsId, int skuId)
        {
            cmdParameters[0] = saleOrder;
            cmdParameters[1] = goodsId;
            cmdParameters[2] = skuId;
            this.getModel(enumCUST_OP_FLAG.CUST_OP_FLAG_300);
        }
    }
}
