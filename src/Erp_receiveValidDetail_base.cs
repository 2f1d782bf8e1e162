using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model 
{
	/// <summary>
	///Erp_receiveValidDetail_base ,入库单验货明细
	/// </summary>
	[Serializable]
	public  class Erp_receiveValidDetail_base:BaseModel
	{
		//构造函数

		public Erp_receiveValidDetail_base():base()
		{
		}

		/// <summary>
		/// Loads one detail by key. _id is set before getModel() runs, so swapping these two lines
		/// would call getModel() with the default id.
		/// </summary>
		public Erp_receiveValidDetail_base(int id):base()
		{
			this._id=id;
			this.getModel();
		}

		/// <summary>
		/// Fills this instance from a row already fetched, with no query by key.
		/// </summary>
		public Erp_receiveValidDetail_base(DataRow dr):base()
		{
			this.getModel(dr);
		}

		/// <summary>
		/// Hands the caller's connection to the base class; no row is loaded here.
		/// </summary>
		public Erp_receiveValidDetail_base(SqlConnection _Conn):base(_Conn) 
		{
		}

		#region override
		
		#region	getImp

		/// <summary>
		/// Binds this model to Erp_receiveValidDetail_base_Imp through model_imp.
		/// </summary>
		protected override void getImp()
		{
			this.model_imp = new Erp_receiveValidDetail_base_Imp();
		}

		#endregion

		#endregion

		//定义字段类型

		#region 字段类型的定义


		internal string _flowNo = string.Empty;
		/// <summary>
		/// Each value field has an O-prefixed twin of the same type and default. The property below
		/// reads and writes only _flowNo, never _OflowNo.
		/// </summary>
		internal string _OflowNo = string.Empty;
		public  string flowNo
		{
			get{ return _flowNo;}
			set{_flowNo = value;}
		}

		/// <summary>
		/// 入库单号
		/// </summary>
		internal string _receive_order = string.Empty;
		internal string _Oreceive_order = string.Empty;
		/// <summary>
		/// 入库单号
		/// </summary>
		public  string receive_order
		{
			get{ return _receive_order;}
			set{_receive_order = value;}
		}

		/// <summary>
		/// purch_d_id
		/// </summary>
		internal int _purch_d_id = 0;
		internal int _Opurch_d_id = 0;
		/// <summary>
		/// purch_d_id
		/// </summary>
		public  int purch_d_id
		{
			get{ return _purch_d_id;}
			set{_purch_d_id = value;}
		}

		/// <summary>
		/// 预先入库单
		/// </summary>
		internal string _preInOrder = string.Empty;
		internal string _OpreInOrder = string.Empty;
		/// <summary>
		/// 预先入库单
		/// </summary>
		public  string preInOrder
		{
			get{ return _preInOrder;}
			set{_preInOrder = value;}
		}

		/// <summary>
		/// 商品编码
		/// </summary>
		internal string _goods_id = string.Empty;
		internal string _Ogoods_id = string.Empty;
		/// <summary>
		/// 商品编码
		/// </summary>
		public  string goods_id
		{
			get{ return _goods_id;}
			set{_goods_id = value;}
		}

		/// <summary>
		/// SKUID
		/// </summary>
		internal int _skuId = 0;
		internal int _OskuId = 0;
		/// <summary>
		/// SKUID
		/// </summary>
		public  int skuId
		{
			get{ return _skuId;}
			set{_skuId = value;}
		}

		/// <summary>
		/// SKU编码
		/// </summary>
		internal string _skuCode = string.Empty;
		internal string _OskuCode = string.Empty;
		/// <summary>
		/// SKU编码
		/// </summary>
		public  string skuCode
		{
			get{ return _skuCode;}
			set{_skuCode = value;}
		}

		/// <summary>
		/// 批次
		/// </summary>
		internal string _batch = string.Empty;
		internal string _Obatch = string.Empty;
		/// <summary>
		/// 批次
		/// </summary>
		public  string batch
		{
			get{ return _batch;}
			set{_batch = value;}
		}

		/// <summary>
		/// 生产日期
		/// </summary>
		internal string _productDate = string.Empty;
		/// <summary>
		/// Dates and times in this class are plain strings, so setting them does no parsing or
		/// format check.
		/// </summary>
		internal string _OproductDate = string.Empty;
		/// <summary>
		/// 生产日期
		/// </summary>
		public  string productDate
		{
			get{ return _productDate;}
			set{_productDate = value;}
		}

		/// <summary>
		/// 有效期
		/// </summary>
		internal string _validDate = string.Empty;
		internal string _OvalidDate = string.Empty;
		/// <summary>
		/// 有效期
		/// </summary>
		public  string validDate
		{
			get{ return _validDate;}
			set{_validDate = value;}
		}

		/// <summary>
		/// 验货数量
		/// </summary>
		internal decimal _valid_count = 0;
		/// <summary>
		/// Quantities are decimal, so fractional counts are kept as given.
		/// </summary>
		internal decimal _Ovalid_count = 0;
		/// <summary>
		/// 验货数量
		/// </summary>
		public  decimal valid_count
		{
			get{ return _valid_count;}
			set{_valid_count = value;}
		}

		/// <summary>
		/// 种子
		/// </summary>
		internal decimal _seeds_count = 0;
		internal decimal _Oseeds_count = 0;
		/// <summary>
		/// 种子
		/// </summary>
		public  decimal seeds_count
		{
			get{ return _seeds_count;}
			set{_seeds_count = value;}
		}

		/// <summary>
		/// 待上架数量
		/// </summary>
		internal decimal _inCount = 0;
		internal decimal _OinCount = 0;
		/// <summary>
		/// 待上架数量
		/// </summary>
		public  decimal inCount
		{
			get{ return _inCount;}
			set{_inCount = value;}
		}

		/// <summary>
		/// 实际上架量
		/// </summary>
		internal decimal _upShelfCount = 0;
		/// <summary>
		/// upShelfCount, inCount and valid_count are set independently; no setter checks one
		/// against another.
		/// </summary>
		internal decimal _OupShelfCount = 0;
		/// <summary>
		/// 实际上架量
		/// </summary>
		public  decimal upShelfCount
		{
			get{ return _upShelfCount;}
			set{_upShelfCount = value;}
		}

		/// <summary>
		/// 验货结果-1未验；0成品，1退货，2保密，3残次
		/// </summary>
		internal int _validResult = 0;
		/// <summary>
		/// The field starts at 0, the documented finished-goods result, so a new detail reads as
		/// that result until the not-inspected value -1 is set explicitly.
		/// </summary>
		internal int _OvalidResult = 0;
		/// <summary>
		/// 验货结果-1未验；0成品，1退货，2保密，3残次
		/// </summary>
		public  int validResult
		{
			get{ return _validResult;}
			set{_validResult = value;}
		}

		/// <summary>
		/// 入库类型1/2/3/4/5/6
		/// </summary>
		internal int _whType = 0;
		internal int _OwhType = 0;
		/// <summary>
		/// 入库类型1/2/3/4/5/6
		/// </summary>
		public  int whType
		{
			get{ return _whType;}
			set{_whType = value;}
		}

		/// <summary>
		/// reason
		/// </summary>
		internal string _reason = string.Empty;
		internal string _Oreason = string.Empty;
		/// <summary>
		/// reason
		/// </summary>
		public  string reason
		{
			get{ return _reason;}
			set{_reason = value;}
		}

		/// <summary>
		/// wms状态n:未验货；1:已验但未提交；2:验货已提交；3:待上架；4:上架中;5:上架完成/完成
		/// </summary>
		internal int _wms_state = 0;
		internal int _Owms_state = 0;
		/// <summary>
		/// wms状态n:未验货；1:已验但未提交；2:验货已提交；3:待上架；4:上架中;5:上架完成/完成
		/// </summary>
		public  int wms_state
		{
			get{ return _wms_state;}
			set{_wms_state = value;}
		}

		/// <summary>
		/// erp状态 n 初始，r 接收， s 验货， p 上架
		/// </summary>
		internal int _erp_state = 0;
		internal int _Oerp_state = 0;
		/// <summary>
		/// erp状态 n 初始，r 接收， s 验货， p 上架
		/// </summary>
		public  int erp_state
		{
			get{ return _erp_state;}
			set{_erp_state = value;}
		}

		/// <summary>
		/// 价格
		/// </summary>
		internal decimal _price = 0;
		internal decimal _Oprice = 0;
		/// <summary>
		/// 价格
		/// </summary>
		public  decimal price
		{
			get{ return _price;}
			set{_price = value;}
		}

		/// <summary>
		/// 0级验货人
		/// </summary>
		internal int _validby = 0;
		internal int _Ovalidby = 0;
		/// <summary>
		/// 0级验货人
		/// </summary>
		public  int validby
		{
			get{ return _validby;}
			set{_validby = value;}
		}

		/// <summary>
		/// 1级验货人
		/// </summary>
		internal int _validby1 = 0;
		internal int _Ovalidby1 = 0;
		/// <summary>
		/// 1级验货人
		/// </summary>
		public  int validby1
		{
			get{ return _validby1;}
			set{_validby1 = value;}
		}

		/// <summary>
		/// 验货时间
		/// </summary>
		internal string _validbyTime = string.Empty;
		internal string _OvalidbyTime = string.Empty;
		/// <summary>
		/// 验货时间
		/// </summary>
		public  string validbyTime
		{
			get{ return _validbyTime;}
			set{_validbyTime = value;}
		}

		/// <summary>
		/// 1级验货时间
		/// </summary>
		internal string _validbyTime1 = string.Empty;
		internal string _OvalidbyTime1 = string.Empty;
		/// <summary>
		/// 1级验货时间
		/// </summary>
		public  string validbyTime1
		{
			get{ return _validbyTime1;}
			set{_validbyTime1 = value;}
		}

		/// <summary>
		/// 分区0-CY1-LY
		/// </summary>
		internal int _partion = 0;
		internal int _Opartion = 0;
		/// <summary>
		/// 分区0-CY1-LY
		/// </summary>
		public  int partion
		{
			get{ return _partion;}
			set{_partion = value;}
		}

		/// <summary>
		/// _operater, _dr and _lastmodified are not declared in this class; the operater, dr and
		/// lastmodified properties use the fields inherited from BaseModel.
		/// </summary>
		internal int _Ooperater = 0;
		public  int operater
		{
			get{ return _operater;}
			set{_operater = value;}
		}
		/// <summary>
		/// dr and lastmodified have no setter, so callers cannot change them through this model.
		/// </summary>
		public bool dr
		{
			get{ return _dr; }
		}
		internal string _createtime = string.Empty;
		internal string _Ocreatetime = string.Empty;
		public string createtime
		{
			get{ return _createtime;}
			set{_createtime = value;}
		}
		public string lastmodified
		{
			get{ return _lastmodified; }
		}

		#endregion

        #region dataset fields define
        /// <summary>
        /// Members run from 0 to 25 in the same order as the properties above; dr, createtime and
        /// lastmodified have no member.
        /// </summary>
        public enum fields
        {
            flowNo = 0,
            receive_order = 1,
            purch_d_id = 2,
            preInOrder = 3,
            goods_id = 4,
            skuId = 5,
            skuCode = 6,
            batch = 7,
            productDate = 8,
            validDate = 9,
            valid_count = 10,
            seeds_count = 11,
            inCount = 12,
            upShelfCount = 13,
            validResult = 14,
            whType = 15,
            reason = 16,
            wms_state = 17,
            erp_state = 18,
            price = 19,
            validby = 20,
            validby1 = 21,
            validbyTime = 22,
            validbyTime1 = 23,
            partion = 24,
            operater = 25,

        }
        #endregion
	}
}
