using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model 
{
	/// <summary>
	///Erp_sale_d_base ,客户订单明细表
	/// </summary>
	[Serializable]
	public  class Erp_sale_d_base:BaseModel
	{
		//构造函数

		public Erp_sale_d_base():base()
		{
		}

		/// <summary>
		/// Loads one order line by key. _id must be set before getModel() runs, so the two lines
		/// cannot be swapped.
		/// </summary>
		public Erp_sale_d_base(int id):base()
		{
			this._id=id;
			this.getModel();
		}

		/// <summary>
		/// Fills this instance from a row already fetched, with no query by key.
		/// </summary>
		public Erp_sale_d_base(DataRow dr):base()
		{
			this.getModel(dr);
		}

		public Erp_sale_d_base(SqlConnection _Conn):base(_Conn) 
		{
		}

		#region override
		
		#region	getImp

		/// <summary>
		/// Binds this model to Erp_sale_d_base_Imp through model_imp.
		/// </summary>
		protected override void getImp()
		{
			this.model_imp = new Erp_sale_d_base_Imp();
		}

		#endregion

		#endregion

		//定义字段类型

		#region 字段类型的定义


		/// <summary>
		/// 客户订单号
		/// </summary>
		internal string _sale_order = string.Empty;
		/// <summary>
		/// As in the other Erp models, each field has an O-prefixed twin, and the properties touch
		/// only the unprefixed one.
		/// </summary>
		internal string _Osale_order = string.Empty;
		/// <summary>
		/// 客户订单号
		/// </summary>
		public  string sale_order
		{
			get{ return _sale_order;}
			set{_sale_order = value;}
		}

		/// <summary>
		/// 客户订单号序列
		/// </summary>
		internal int _sale_order_sn = 0;
		internal int _Osale_order_sn = 0;
		/// <summary>
		/// 客户订单号序列
		/// </summary>
		public  int sale_order_sn
		{
			get{ return _sale_order_sn;}
			set{_sale_order_sn = value;}
		}

		/// <summary>
		/// 订单类型
		/// </summary>
		internal string _order_type = string.Empty;
		internal string _Oorder_type = string.Empty;
		/// <summary>
		/// 订单类型
		/// </summary>
		public  string order_type
		{
			get{ return _order_type;}
			set{_order_type = value;}
		}

		/// <summary>
		/// erp_state n:未处理，r_n:接收未发送，r_y:接收并已发送，z:终止
		/// </summary>
		internal int _erp_state = 0;
		internal int _Oerp_state = 0;
		/// <summary>
		/// erp_state n:未处理，r_n:接收未发送，r_y:接收并已发送，z:终止
		/// </summary>
		public  int erp_state
		{
			get{ return _erp_state;}
			set{_erp_state = value;}
		}

		/// <summary>
		/// wms_state n:未处理，r_n:接收未发送，r_y:接收并已发送
		/// </summary>
		internal int _wms_state = 0;
		internal int _Owms_state = 0;
		/// <summary>
		/// wms_state n:未处理，r_n:接收未发送，r_y:接收并已发送
		/// </summary>
		public  int wms_state
		{
			get{ return _wms_state;}
			set{_wms_state = value;}
		}

		/// <summary>
		/// 采购订单号
		/// </summary>
		internal string _purchseOrder = string.Empty;
		internal string _OpurchseOrder = string.Empty;
		/// <summary>
		/// 采购订单号
		/// </summary>
		public  string purchseOrder
		{
			get{ return _purchseOrder;}
			set{_purchseOrder = value;}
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
		/// 包装数量
		/// </summary>
		internal decimal _packingQty = 0;
		/// <summary>
		/// packingQty and count are separate decimals; no setter derives one from the other.
		/// </summary>
		internal decimal _OpackingQty = 0;
		/// <summary>
		/// 包装数量
		/// </summary>
		public  decimal packingQty
		{
			get{ return _packingQty;}
			set{_packingQty = value;}
		}

		/// <summary>
		/// 优先级
		/// </summary>
		internal int _priority = 0;
		internal int _Opriority = 0;
		/// <summary>
		/// 优先级
		/// </summary>
		public  int priority
		{
			get{ return _priority;}
			set{_priority = value;}
		}

		/// <summary>
		/// 物料编码
		/// </summary>
		internal string _goods_id = string.Empty;
		internal string _Ogoods_id = string.Empty;
		/// <summary>
		/// 物料编码
		/// </summary>
		public  string goods_id
		{
			get{ return _goods_id;}
			set{_goods_id = value;}
		}

		/// <summary>
		/// skuId and skuCode are set separately, and nothing here keeps them consistent with
		/// goods_id.
		/// </summary>
		internal int _skuId = 0;
		internal int _OskuId = 0;
		public  int skuId
		{
			get{ return _skuId;}
			set{_skuId = value;}
		}

		internal string _skuCode = string.Empty;
		internal string _OskuCode = string.Empty;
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
		internal string _product_date = string.Empty;
		/// <summary>
		/// product_date and save_date are strings, so setting them does no date parsing and no
		/// check that one comes before the other.
		/// </summary>
		internal string _Oproduct_date = string.Empty;
		/// <summary>
		/// 生产日期
		/// </summary>
		public  string product_date
		{
			get{ return _product_date;}
			set{_product_date = value;}
		}

		/// <summary>
		/// 失效日期
		/// </summary>
		internal string _save_date = string.Empty;
		internal string _Osave_date = string.Empty;
		/// <summary>
		/// 失效日期
		/// </summary>
		public  string save_date
		{
			get{ return _save_date;}
			set{_save_date = value;}
		}

		/// <summary>
		/// 数量
		/// </summary>
		internal decimal _count = 0;
		internal decimal _Ocount = 0;
		/// <summary>
		/// 数量
		/// </summary>
		public  decimal count
		{
			get{ return _count;}
			set{_count = value;}
		}

		/// <summary>
		/// 订单生成时间
		/// </summary>
		internal string _add_date = string.Empty;
		internal string _Oadd_date = string.Empty;
		/// <summary>
		/// 订单生成时间
		/// </summary>
		public  string add_date
		{
			get{ return _add_date;}
			set{_add_date = value;}
		}

		/// <summary>
		/// 入驻组织编码
		/// </summary>
		internal string _entid = string.Empty;
		internal string _Oentid = string.Empty;
		/// <summary>
		/// 入驻组织编码
		/// </summary>
		public  string entid
		{
			get{ return _entid;}
			set{_entid = value;}
		}

		/// <summary>
		/// 二级组织编码
		/// </summary>
		internal string _orgid = string.Empty;
		internal string _Oorgid = string.Empty;
		/// <summary>
		/// 二级组织编码
		/// </summary>
		public  string orgid
		{
			get{ return _orgid;}
			set{_orgid = value;}
		}

		/// <summary>
		/// 配送专柜编码
		/// </summary>
		internal string _oppcontid = string.Empty;
		internal string _Ooppcontid = string.Empty;
		/// <summary>
		/// 配送专柜编码
		/// </summary>
		public  string oppcontid
		{
			get{ return _oppcontid;}
			set{_oppcontid = value;}
		}

		/// <summary>
		/// whtype
		/// </summary>
		internal int _whtype = 0;
		internal int _Owhtype = 0;
		/// <summary>
		/// whtype
		/// </summary>
		public  int whtype
		{
			get{ return _whtype;}
			set{_whtype = value;}
		}

		/// <summary>
		/// 仓库名称
		/// </summary>
		internal string _whname = string.Empty;
		internal string _Owhname = string.Empty;
		/// <summary>
		/// 仓库名称
		/// </summary>
		public  string whname
		{
			get{ return _whname;}
			set{_whname = value;}
		}

		/// <summary>
		/// 供应商编码
		/// </summary>
		internal string _suppliersId = string.Empty;
		internal string _OsuppliersId = string.Empty;
		/// <summary>
		/// 供应商编码
		/// </summary>
		public  string suppliersId
		{
			get{ return _suppliersId;}
			set{_suppliersId = value;}
		}

		/// <summary>
		/// 0级验货人
		/// </summary>
		internal string _validBy = string.Empty;
		/// <summary>
		/// In the receive inspection detail the inspectors are int ids, but here validBy and
		/// validBy1 are strings. Values cannot be copied between the two models without conversion.
		/// </summary>
		internal string _OvalidBy = string.Empty;
		/// <summary>
		/// 0级验货人
		/// </summary>
		public  string validBy
		{
			get{ return _validBy;}
			set{_validBy = value;}
		}

		/// <summary>
		/// 0级验货时间
		/// </summary>
		internal string _validByTime = string.Empty;
		internal string _OvalidByTime = string.Empty;
		/// <summary>
		/// 0级验货时间
		/// </summary>
		public  string validByTime
		{
			get{ return _validByTime;}
			set{_validByTime = value;}
		}

		/// <summary>
		/// 1级验货人
		/// </summary>
		internal string _validBy1 = string.Empty;
		internal string _OvalidBy1 = string.Empty;
		/// <summary>
		/// 1级验货人
		/// </summary>
		public  string validBy1
		{
			get{ return _validBy1;}
			set{_validBy1 = value;}
		}

		/// <summary>
		/// 1级验货时间
		/// </summary>
		internal string _validByTime1 = string.Empty;
		internal string _OvalidByTime1 = string.Empty;
		/// <summary>
		/// 1级验货时间
		/// </summary>
		public  string validByTime1
		{
			get{ return _validByTime1;}
			set{_validByTime1 = value;}
		}

		/// <summary>
		/// Only _Ooperater is declared here; _operater, _lastmodified and _dr come from BaseModel.
		/// </summary>
		internal int _Ooperater = 0;
		public  int operater
		{
			get{ return _operater;}
			set{_operater = value;}
		}

		/// <summary>
		/// 货位编码
		/// </summary>
		internal string _locationid = string.Empty;
		internal string _Olocationid = string.Empty;
		/// <summary>
		/// 货位编码
		/// </summary>
		public  string locationid
		{
			get{ return _locationid;}
			set{_locationid = value;}
		}

		/// <summary>
		/// 两灯
		/// </summary>
		internal bool _liangdeng = false;
		/// <summary>
		/// The three flags start false and are set independently; nothing here ties one to another.
		/// </summary>
		internal bool _Oliangdeng = false;
		/// <summary>
		/// 两灯
		/// </summary>
		public  bool liangdeng
		{
			get{ return _liangdeng;}
			set{_liangdeng = value;}
		}

		/// <summary>
		/// 复合状态
		/// </summary>
		internal bool _fuhezt = false;
		internal bool _Ofuhezt = false;
		/// <summary>
		/// 复合状态
		/// </summary>
		public  bool fuhezt
		{
			get{ return _fuhezt;}
			set{_fuhezt = value;}
		}

		/// <summary>
		/// 灯谜
		/// </summary>
		internal bool _dengmie = false;
		internal bool _Odengmie = false;
		/// <summary>
		/// 灯谜
		/// </summary>
		public  bool dengmie
		{
			get{ return _dengmie;}
			set{_dengmie = value;}
		}
		/// <summary>
		/// lastmodified and dr have no setter, so callers cannot change them through this model.
		/// </summary>
		public string lastmodified
		{
			get{ return _lastmodified; }
		}
		internal string _createtime = string.Empty;
		internal string _Ocreatetime = string.Empty;
		public string createtime
		{
			get{ return _createtime;}
			set{_createtime = value;}
		}
		public bool dr
		{
			get{ return _dr; }
		}

		#endregion

        #region dataset fields define
        /// <summary>
        /// Members run from 0 to 31 in property order; lastmodified, createtime and dr have no
        /// member.
        /// </summary>
        public enum fields
        {
            sale_order = 0,
            sale_order_sn = 1,
            order_type = 2,
            erp_state = 3,
            wms_state = 4,
            purchseOrder = 5,
            price = 6,
            packingQty = 7,
            priority = 8,
            goods_id = 9,
            skuId = 10,
            skuCode = 11,
            batch = 12,
            product_date = 13,
            save_date = 14,
            count = 15,
            add_date = 16,
            entid = 17,
            orgid = 18,
            oppcontid = 19,
            whtype = 20,
            whname = 21,
            suppliersId = 22,
            validBy = 23,
            validByTime = 24,
            validBy1 = 25,
            validByTime1 = 26,
            operater = 27,
            locationid = 28,
            liangdeng = 29,
            fuhezt = 30,
            dengmie = 31,

        }
        #endregion
	}
}
