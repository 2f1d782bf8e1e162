/***********************************************************
 * 文件名：WmsOutRequest_base
 * 描述：表[WmsOutRequest ] 的业务类层WmsOutRequest_base，本类由工具自动生成，请勿修改!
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
    ///WmsOutRequest_base
    /// </summary>
    [Serializable]
    public class WmsOutRequest_base : BaseModel
    {
        /// <summary>
        /// String fields start as String.Empty, so an unset value reads back as an empty string,
        /// never null; orderNo is NOT NULL, so an order that never sets it still carries an empty
        /// value.
        /// </summary>
        internal string _orderNo = String.Empty;
        /// <summary>

        ///订单号
        ///<para>
        ///数据类型:string
        ///长度:128
        ///非空:Y
        ///</para>
        ///</summary>
        public string orderNo
        {
            get { return _orderNo;}
            set {this._orderNo = value;}
        }

        internal string _pickOrderNo = String.Empty;
        /// <summary>

        ///拣货单号
        ///<para>
        ///数据类型:string
        ///长度:128
        ///</para>
        ///</summary>
        public string pickOrderNo
        {
            get { return _pickOrderNo;}
            set {this._pickOrderNo = value;}
        }

        /// <summary>
        /// Value-type fields such as this start at 0 and keep 0 when never assigned; no setter in
        /// this class checks ranges or lengths.
        /// </summary>
        internal int _orderType;
        /// <summary>

        ///订单类型
        ///<para>
        ///数据类型:int
        ///长度:4
        ///非空:Y
        ///</para>
        ///</summary>
        public int orderType
        {
            get { return _orderType;}
            set {this._orderType = value;}
        }

        /// <summary>
        /// orderTypeName is stored beside orderType and is not derived from it here, so the caller
        /// must set both to keep them consistent.
        /// </summary>
        internal string _orderTypeName = String.Empty;
        /// <summary>

        ///订单类型名称
        ///<para>
        ///数据类型:string
        ///长度:32
        ///</para>
        ///</summary>
        public string orderTypeName
        {
            get { return _orderTypeName;}
            set {this._orderTypeName = value;}
        }

        internal string _ownerCode = String.Empty;
        /// <summary>

        ///业主编码
        ///<para>
        ///数据类型:string
        ///长度:32
        ///</para>
        ///</summary>
        public string ownerCode
        {
            get { return _ownerCode;}
            set {this._ownerCode = value;}
        }

        internal string _owner = String.Empty;
        /// <summary>

        ///业主名称
        ///<para>
        ///数据类型:string
        ///长度:64
        ///</para>
        ///</summary>
        public string owner
        {
            get { return _owner;}
            set {this._owner = value;}
        }

        /// <summary>
        /// customerId is NOT NULL with length 64, but the setter accepts any string, including
        /// null, which would replace the empty default.
        /// </summary>
        internal string _customerId = String.Empty;
        /// <summary>

        ///客户编码
        ///<para>
        ///数据类型:string
        ///长度:64
        ///非空:Y
        ///</para>
        ///</summary>
        public string customerId
        {
            get { return _customerId;}
            set {this._customerId = value;}
        }

        internal string _customerName = String.Empty;
        /// <summary>

        ///客户名称
        ///<para>
        ///数据类型:string
        ///长度:64
        ///</para>
        ///</summary>
        public string customerName
        {
            get { return _customerName;}
            set {this._customerName = value;}
        }

        internal string _custAddress = String.Empty;
        /// <summary>

        ///客户地址信息
        ///<para>
        ///数据类型:string
        ///长度:64
        ///</para>
        ///</summary>
        public string custAddress
        {
            get { return _custAddress;}
            set {this._custAddress = value;}
        }

        /// <summary>
        /// delivery holds an ID as a plain int; 0 is the unset default and nothing here looks the
        /// value up.
        /// </summary>
        internal int _delivery;
        /// <summary>

        ///物流配送方式ID
        ///<para>
        ///数据类型:int
        ///长度:4
        ///非空:Y
        ///</para>
        ///</summary>
        public int delivery
        {
            get { return _delivery;}
            set {this._delivery = value;}
        }

        internal string _phone1 = String.Empty;
        /// <summary>

        ///客户电话
        ///<para>
        ///数据类型:string
        ///长度:32
        ///</para>
        ///</summary>
        public string phone1
        {
            get { return _phone1;}
            set {this._phone1 = value;}
        }

        internal string _phone2 = String.Empty;
        /// <summary>

        ///客户电话2
        ///<para>
        ///数据类型:string
        ///长度:32
        ///</para>
        ///</summary>
        public string phone2
        {
            get { return _phone2;}
            set {this._phone2 = value;}
        }

        internal string _salesperson = String.Empty;
        /// <summary>

        ///业务员
        ///<para>
        ///数据类型:string
        ///长度:32
        ///</para>
        ///</summary>
        public string salesperson
        {
            get { return _salesperson;}
            set {this._salesperson = value;}
        }

        internal string _contactperson = String.Empty;
        /// <summary>

        ///联系人
        ///<para>
        ///数据类型:string
        ///长度:32
        ///</para>
        ///</summary>
        public string contactperson
        {
            get { return _contactperson;}
            set {this._contactperson = value;}
        }

        /// <summary>
        /// totalnumber is stored as given and is not recomputed from anything in this class.
        /// </summary>
        internal int _totalnumber;
        /// <summary>

        ///订单总数
        ///<para>
        ///数据类型:int
        ///长度:4
        ///非空:Y
        ///</para>
        ///</summary>
        public int totalnumber
        {
            get { return _totalnumber;}
            set {this._totalnumber = value;}
        }

        /// <summary>
        /// remark is a text column with no length in its metadata, unlike the other string fields.
        /// </summary>
        internal string _remark = String.Empty;
        /// <summary>

        ///备注
        ///<para>
        ///数据类型:string
        ///文本类型:Y
        ///</para>
        ///</summary>
        public string remark
        {
            get { return _remark;}
            set {this._remark = value;}
        }

        /// <summary>
        /// orderDate and dueDate are strings of up to 32 characters; nothing here parses or
        /// compares them, so their format and order are whatever the caller writes.
        /// </summary>
        internal string _orderDate = String.Empty;
        /// <summary>

        ///下单日期
        ///<para>
        ///数据类型:string
        ///长度:32
        ///</para>
        ///</summary>
        public string orderDate
        {
            get { return _orderDate;}
            set {this._orderDate = value;}
        }

        internal string _dueDate = String.Empty;
        /// <summary>

        ///到期日期
        ///<para>
        ///数据类型:string
        ///长度:32
        ///</para>
        ///</summary>
        public string dueDate
        {
            get { return _dueDate;}
            set {this._dueDate = value;}
        }

        internal int _state;
        /// <summary>

        ///订单状态
        ///<para>
        ///数据类型:int
        ///长度:4
        ///非空:Y
        ///</para>
        ///</summary>
        public int state
        {
            get { return _state;}
            set {this._state = value;}
        }

        /// <summary>
        /// isMergable starts as false, so an order counts as not mergeable unless it is set.
        /// </summary>
        internal bool _isMergable;
        /// <summary>

        ///是否合拣
        ///<para>
        ///数据类型:bool
        ///长度:1
        ///非空:Y
        ///</para>
        ///</summary>
        public bool isMergable
        {
            get { return _isMergable;}
            set {this._isMergable = value;}
        }

        internal int _priority;
        /// <summary>

        ///拣货优先级
        ///<para>
        ///数据类型:int
        ///长度:4
        ///非空:Y
        ///</para>
        ///</summary>
        public int priority
        {
            get { return _priority;}
            set {this._priority = value;}
        }

        internal int _pickgroup;
        /// <summary>

        ///拣货队列
        ///<para>
        ///数据类型:int
        ///长度:4
        ///非空:Y
        ///</para>
        ///</summary>
        public int pickgroup
        {
            get { return _pickgroup;}
            set {this._pickgroup = value;}
        }

        internal int _pickType;
        /// <summary>

        ///拣货模式
        ///<para>
        ///数据类型:int
        ///长度:4
        ///非空:Y
        ///</para>
        ///</summary>
        public int pickType
        {
            get { return _pickType;}
            set {this._pickType = value;}
        }

        internal int _pickStartOn;
        /// <summary>

        ///拣货开始时间
        ///<para>
        ///数据类型:int
        ///长度:4
        ///非空:Y
        ///</para>
        ///</summary>
        public int pickStartOn
        {
            get { return _pickStartOn;}
            set {this._pickStartOn = value;}
        }

        /// <summary>
        /// The setter takes any int; no hour range is checked here.
        /// </summary>
        internal int _pickStartAtHour;
        /// <summary>

        ///每日几时开始执行
        ///<para>
        ///数据类型:int
        ///长度:4
        ///非空:Y
        ///</para>
        ///</summary>
        public int pickStartAtHour
        {
            get { return _pickStartAtHour;}
            set {this._pickStartAtHour = value;}
        }

        /// <summary>
        /// fandian has no NOT NULL mark in its metadata, yet the C# field is a non-nullable
        /// decimal, so it reads 0 rather than null when unset.
        /// </summary>
        internal decimal _fandian;
        /// <summary>

        ///返点金额
        ///<para>
        ///数据类型:decimal
        ///长度:9
        ///</para>
        ///</summary>
        public decimal fandian
        {
            get { return _fandian;}
            set {this._fandian = value;}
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
            // operater reads and writes _operater, which is declared outside this class, so its
            // storage is shared with the base class.
            get { return _operater;}
            set {this._operater = value;}
        }

        internal int _OorderType;

        internal int _Odelivery;

        internal int _Ototalnumber;

        internal int _Ostate;

        internal bool _OisMergable;

        internal int _Opriority;

        internal int _Opickgroup;

        internal int _OpickType;

        internal int _OpickStartOn;

        internal int _OpickStartAtHour;

        internal decimal _Ofandian;

        internal int _Ooperater;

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
            // dr has only a getter over a field declared outside this class, so a row cannot be
            // marked deleted through this property.
            get { return _dr;}
        }

        /// <summary>
        /// createtime is settable and starts empty, unlike lastmodified, which has no setter.
        /// </summary>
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

        ///修改时间
        ///<para>
        ///数据类型:string
        ///长度:32
        ///非空:Y
        ///</para>
        ///</summary>
        public string lastmodified
        {
            // lastmodified is read-only here; its value comes from a field declared outside this
            // class.
            get { return _lastmodified;}
        }

        internal string _OorderNo = String.Empty;

        internal string _OpickOrderNo = String.Empty;

        internal string _OorderTypeName = String.Empty;

        internal string _OownerCode = String.Empty;

        internal string _Oowner = String.Empty;

        internal string _OcustomerId = String.Empty;

        internal string _OcustomerName = String.Empty;

        internal string _OcustAddress = String.Empty;

        internal string _Ophone1 = String.Empty;

        internal string _Ophone2 = String.Empty;

        internal string _Osalesperson = String.Empty;

        internal string _Ocontactperson = String.Empty;

        internal string _Oremark = String.Empty;

        internal string _OorderDate = String.Empty;

        internal string _OdueDate = String.Empty;

        internal string _Ocreatetime = String.Empty;

        ///<summary>
        ///Model属性名枚举类
        ///</summary>
        public enum fields
        {
            /// <summary>
            ///订单号
            ///</summary>
            orderNo = 0,
            /// <summary>
            ///拣货单号
            ///</summary>
            pickOrderNo = 1,
            /// <summary>
            ///订单类型
            ///</summary>
            orderType = 2,
            /// <summary>
            ///订单类型名称
            ///</summary>
            orderTypeName = 3,
            /// <summary>
            ///业主编码
            ///</summary>
            ownerCode = 4,
            /// <summary>
            ///业主名称
            ///</summary>
            owner = 5,
            /// <summary>
            ///客户编码
            ///</summary>
            customerId = 6,
            /// <summary>
            ///客户名称
            ///</summary>
            customerName = 7,
            /// <summary>
            ///客户地址信息
            ///</summary>
            custAddress = 8,
            /// <summary>
            ///物流配送方式ID
            ///</summary>
            delivery = 9,
            /// <summary>
            ///客户电话
            ///</summary>
            phone1 = 10,
            /// <summary>
            ///客户电话2
            ///</summary>
            phone2 = 11,
            /// <summary>
            ///业务员
            ///</summary>
            salesperson = 12,
            /// <summary>
            ///联系人
            ///</summary>
            contactperson = 13,
            /// <summary>
            ///订单总数
            ///</summary>
            totalnumber = 14,
            /// <summary>
            ///备注
            ///</summary>
            remark = 15,
            /// <summary>
            ///下单日期
            ///</summary>
            orderDate = 16,
            /// <summary>
            ///到期日期
            ///</summary>
            dueDate = 17,
            /// <summary>
            ///订单状态
            ///</summary>
            state = 18,
            /// <summary>
            ///是否合拣
            ///</summary>
            isMergable = 19,
            /// <summary>
            ///拣货优先级
            ///</summary>
            priority = 20,
            /// <summary>
            ///拣货队列
            ///</summary>
            pickgroup = 21,
            /// <summary>
            ///拣货模式
            ///</summary>
            pickType = 22,
            /// <summary>
            ///拣货开始时间
            ///</summary>
            pickStartOn = 23,
            /// <summary>
            ///每日几时开始执行
            ///</summary>
            pickStartAtHour = 24,
            /// <summary>
            ///返点金额
            ///</summary>
            fandian = 25,
            /// <summary>
            ///操作人
            ///</summary>
            operater = 26,
        }
        
        
        #region 截断构造
        /// <summary>
        ///
        ///</summary>
        public WmsOutRequest_base()
        {            
        }
        
        /// <summary>
        ///全字段构造
        ///</summary>
        public WmsOutRequest_base(int id)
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
        public WmsOutRequest_base(System.Data.DataRow dr)
        {
            // This constructor never sets _id; everything the model holds must come from the row
            // passed in.
            getModel(dr);
        }
        
        /// <summary>
        /// 使用现有的数据库链接，这样可以共用事务
        ///</summary>
        /// <param name="_Conn">数据库链接对象</param>
        public WmsOutRequest_base(System.Data.SqlClient.SqlConnection _Conn):base(_Conn)
        {
        	
        }
        #endregion
        #region 工厂方法
        /// <summary>
        /// Factory hook: each model class chooses the Imp that builds its SQL commands, here
        /// WmsOutRequest_base_Imp.
        /// </summary>
        protected override void getImp()
        {
            model_imp = new WmsOutRequest_base_Imp();
        }
        #endregion
    }
}
