/***********************************************************
 * 文件名：WmsStockRecord_base
 * 描述：表[WmsStockRecord ] 的业务类层WmsStockRecord_base，本类由工具自动生成，请勿修改!
 * 外键对象:[WmsOutRequest],[WmsStockRecord]
 ***********************************************************/
using System;
using System.Data;
using System.Data.SqlClient;

using ZalviRo.Utils;
using ZalviRo.Data;
using ZalviRo.Data.BaseObject;


namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    ///WmsStockRecord_base
    /// </summary>
    [Serializable]
    public class WmsStockRecord_base : BaseModel
    {
        /// <summary>
        /// id128 is the primary key, a string of up to 128 characters, and is separate from the int
        /// _id that the (int id) constructor sets; it stays empty until assigned.
        /// </summary>
        internal string _id128 = String.Empty;
        /// <summary>

        ///序列号
        ///<para>
        ///数据类型:string
        ///长度:128
        ///主键:PK
        ///非空:Y
        ///</para>
        ///</summary>
        public string id128
        {
            get { return _id128;}
            set {this._id128 = value;}
        }

        /// <summary>
        /// orderNo is a foreign key and matches in name and length the orderNo of WmsOutRequest,
        /// which the header lists among the foreign-key objects.
        /// </summary>
        internal string _orderNo = String.Empty;
        /// <summary>

        ///单号
        ///<para>
        ///数据类型:string
        ///长度:128
        ///外键:FK
        ///非空:Y
        ///</para>
        ///</summary>
        public string orderNo
        {
            get { return _orderNo;}
            set {this._orderNo = value;}
        }

        /// <summary>
        /// orderDetailId and skuId are int foreign keys that read 0 when never assigned.
        /// </summary>
        internal int _orderDetailId;
        /// <summary>

        ///订单明细ID
        ///<para>
        ///数据类型:int
        ///长度:4
        ///外键:FK
        ///非空:Y
        ///</para>
        ///</summary>
        public int orderDetailId
        {
            get { return _orderDetailId;}
            set {this._orderDetailId = value;}
        }

        internal string _goodsId = String.Empty;
        /// <summary>

        ///业主编码
        ///<para>
        ///数据类型:string
        ///长度:32
        ///Y
        ///</para>
        ///</summary>
        public string goodsId
        {
            get { return _goodsId;}
            set {this._goodsId = value;}
        }

        internal int _skuId;
        /// <summary>

        ///SKUID
        ///<para>
        ///数据类型:int
        ///长度:4
        ///外键:FK
        ///非空:Y
        ///</para>
        ///</summary>
        public int skuId
        {
            get { return _skuId;}
            set {this._skuId = value;}
        }

        /// <summary>
        /// skuCode is stored independently of skuId; nothing here keeps the two in step.
        /// </summary>
        internal string _skuCode = String.Empty;
        /// <summary>

        ///SKU编码
        ///<para>
        ///数据类型:string
        ///长度:32
        ///非空:Y
        ///</para>
        ///</summary>
        public string skuCode
        {
            get { return _skuCode;}
            set {this._skuCode = value;}
        }

        internal string _batch = String.Empty;
        /// <summary>

        ///批次号
        ///<para>
        ///数据类型:string
        ///长度:64
        ///Y
        ///</para>
        ///</summary>
        public string batch
        {
            get { return _batch;}
            set {this._batch = value;}
        }

        internal string _locationId = String.Empty;
        /// <summary>

        ///库位
        ///<para>
        ///数据类型:string
        ///长度:64
        ///非空:Y
        ///</para>
        ///</summary>
        public string locationId
        {
            get { return _locationId;}
            set {this._locationId = value;}
        }

        /// <summary>
        /// count, count1, countIn and countOuting are decimals, so fractional quantities stay
        /// exact; only count is NOT NULL in the metadata, though all four read 0 when unset.
        /// </summary>
        internal decimal _count;
        /// <summary>

        ///数量
        ///<para>
        ///数据类型:decimal
        ///长度:9
        ///非空:Y
        ///</para>
        ///</summary>
        public decimal count
        {
            get { return _count;}
            set {this._count = value;}
        }

        internal decimal _count1;
        /// <summary>

        ///数量
        ///<para>
        ///数据类型:decimal
        ///长度:9
        ///</para>
        ///</summary>
        public decimal count1
        {
            get { return _count1;}
            set {this._count1 = value;}
        }

        internal decimal _countIn;
        /// <summary>

        ///累计入库
        ///<para>
        ///数据类型:decimal
        ///长度:9
        ///</para>
        ///</summary>
        public decimal countIn
        {
            get { return _countIn;}
            set {this._countIn = value;}
        }

        internal decimal _countOuting;
        /// <summary>

        ///在途出库
        ///<para>
        ///数据类型:decimal
        ///长度:9
        ///</para>
        ///</summary>
        public decimal countOuting
        {
            get { return _countOuting;}
            set {this._countOuting = value;}
        }

        /// <summary>
        /// rectype is a plain int with 0 as the unset default; no setter here restricts it.
        /// </summary>
        internal int _rectype;
        /// <summary>

        ///记录类型
        ///<para>
        ///数据类型:int
        ///长度:4
        ///非空:Y
        ///</para>
        ///</summary>
        public int rectype
        {
            get { return _rectype;}
            set {this._rectype = value;}
        }

        /// <summary>
        /// validDate and productDate are strings; nothing here parses or orders them, so expiry
        /// checks must convert them first.
        /// </summary>
        internal string _validDate = String.Empty;
        /// <summary>

        ///有效期
        ///<para>
        ///数据类型:string
        ///长度:32
        ///</para>
        ///</summary>
        public string validDate
        {
            get { return _validDate;}
            set {this._validDate = value;}
        }

        internal string _productDate = String.Empty;
        /// <summary>

        ///生产日期
        ///<para>
        ///数据类型:string
        ///长度:32
        ///</para>
        ///</summary>
        public string productDate
        {
            get { return _productDate;}
            set {this._productDate = value;}
        }

        internal string _regeditCode = String.Empty;
        /// <summary>

        ///注册证号
        ///<para>
        ///数据类型:string
        ///长度:32
        ///</para>
        ///</summary>
        public string regeditCode
        {
            get { return _regeditCode;}
            set {this._regeditCode = value;}
        }

        internal string _description = String.Empty;
        /// <summary>

        ///描述
        ///<para>
        ///数据类型:string
        ///长度:64
        ///</para>
        ///</summary>
        public string description
        {
            get { return _description;}
            set {this._description = value;}
        }

        /// <summary>
        /// partion defaults to 0; no uniqueness or ordering is enforced by this class.
        /// </summary>
        internal int _partion;
        /// <summary>

        ///顺序号
        ///<para>
        ///数据类型:int
        ///长度:4
        ///非空:Y
        ///</para>
        ///</summary>
        public int partion
        {
            get { return _partion;}
            set {this._partion = value;}
        }

        /// <summary>
        /// printcnt is never incremented by this class; callers update it themselves.
        /// </summary>
        internal int _printcnt;
        /// <summary>

        ///打印次数
        ///<para>
        ///数据类型:int
        ///长度:4
        ///非空:Y
        ///</para>
        ///</summary>
        public int printcnt
        {
            get { return _printcnt;}
            set {this._printcnt = value;}
        }

        /// <summary>

        ///操作人
        ///<para>
        ///数据类型:int
        ///长度:4
        ///外键:FK
        ///非空:Y
        ///</para>
        ///</summary>
        public int operater
        {
            // operater uses _operater, declared outside this class, like the fields behind dr and
            // lastmodified.
            get { return _operater;}
            set {this._operater = value;}
        }

        /// <summary>

        ///修改时间
        ///<para>
        ///数据类型:string
        ///长度:32
        ///非空:Y
        ///</para>
        ///</summary>
        public string lastmodified
        {
            // lastmodified has no setter, so it cannot be assigned through this model.
            get { return _lastmodified;}
        }

        internal string _createtime = String.Empty;
        /// <summary>

        ///创建时间
        ///<para>
        ///数据类型:string
        ///长度:32
        ///非空:Y
        ///</para>
        ///</summary>
        public string createtime
        {
            get { return _createtime;}
            set {this._createtime = value;}
        }

        /// <summary>

        ///删除标记（1：未删除 0：删除）
        ///<para>
        ///数据类型:bool
        ///长度:1
        ///非空:Y
        ///</para>
        ///</summary>
        public bool dr
        {
            // dr is read-only here, so a record cannot be marked deleted through this property.
            get { return _dr;}
        }

        ///<summary>
        ///Model属性名枚举类
        ///</summary>
        public enum fields
        {
            /// <summary>
            ///序列号
            ///</summary>
            id128 = 0,
            /// <summary>
            ///单号
            ///</summary>
            orderNo = 1,
            /// <summary>
            ///订单明细ID
            ///</summary>
            orderDetailId = 2,
            /// <summary>
            ///业主编码
            ///</summary>
            goodsId = 3,
            /// <summary>
            ///SKUID
            ///</summary>
            skuId = 4,
            /// <summary>
            ///SKU编码
            ///</summary>
            skuCode = 5,
            /// <summary>
            ///批次号
            ///</summary>
            batch = 6,
            /// <summary>
            ///库位
            ///</summary>
            locationId = 7,
            /// <summary>
            ///数量
            ///</summary>
            count = 8,
            /// <summary>
            ///数量
            ///</summary>
            count1 = 9,
            /// <summary>
            ///累计入库
            ///</summary>
            countIn = 10,
            /// <summary>
            ///在途出库
            ///</summary>
            countOuting = 11,
            /// <summary>
            ///记录类型
            ///</summary>
            rectype = 12,
            /// <summary>
            ///有效期
            ///</summary>
            validDate = 13,
            /// <summary>
            ///生产日期
            ///</summary>
            productDate = 14,
            /// <summary>
            ///注册证号
            ///</summary>
            regeditCode = 15,
            /// <summary>
            ///描述
            ///</summary>
            description = 16,
            /// <summary>
            ///顺序号
            ///</summary>
            partion = 17,
            /// <summary>
            ///打印次数
            ///</summary>
            printcnt = 18,
            /// <summary>
            ///操作人
            ///</summary>
            operater = 19,
        }
        
        
        #region 截断构造
        /// <summary>
        ///
        ///</summary>
        public WmsStockRecord_base()
        {            
        }
        
        /// <summary>
        ///全字段构造
        ///</summary>
        public WmsStockRecord_base(int id)
        {
            // Assign _id before getModel(), which takes no arguments and so can only load by state
            // already on the object.
            this._id = id;
            getModel();
        }
        
        /// <summary>
        /// 数据库DataRow转换为Model
        ///</summary>
        /// <param name="dr">数据库DataRow对象</param>
        public WmsStockRecord_base(System.Data.DataRow dr)
        {
            // This constructor never sets _id or id128 itself; the row passed in supplies them.
            getModel(dr);
        }
        
        /// <summary>
        /// 使用现有的数据库链接，这样可以共用事务
        ///</summary>
        /// <param name="_Conn">数据库链接对象</param>
        public WmsStockRecord_base(System.Data.SqlClient.SqlConnection _Conn):base(_Conn)
        {
        	
        }
        #endregion
        #region 工厂方法
        /// <summary>
        /// Factory hook: this model builds its SQL through WmsStockRecord_base_Imp.
        /// </summary>
        protected override void getImp()
        {
            model_imp = new WmsStockRecord_base_Imp();
        }
        #endregion
    }
}
