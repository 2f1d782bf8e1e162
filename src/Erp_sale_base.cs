/*
 * Holds one sale order in memory: order number and type, source, priority, customer, pick and wave
 * numbers, delivery address and contacts, quantity and money totals, ERP and WMS states, and
 * several flag, person and time fields. Each public property reads and writes its unprefixed
 * internal field. _operater, _dr, _id and _lastmodified are used here but not declared, so they
 * come from BaseModel. The constructors choose the load path: an id through getModel(), a DataRow
 * through getModel(dr), or a connection handed to BaseModel. getImp sets model_imp, and Erp_sale
 * overrides it with its own implementation.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
	///<summary>
	/// Erp_sale
	///</summary>
	[Serializable]
	public class Erp_sale_base : BaseModel
	{
		#region Model
		/// <summary>
		/// String fields default to string.Empty and numeric ones to 0, so a new instance reads
		/// empty values, not null.
		/// </summary>
		internal string _sale_order=string.Empty;
		internal string _Osale_order=string.Empty;
		internal string _order_typeName=string.Empty;
		internal string _Oorder_typeName=string.Empty;
		internal int _order_type;
		internal int _Oorder_type;
		internal int _orderSource;
		internal int _OorderSource;
		internal int _priority;
		internal int _Opriority;
		internal string _custor_id=string.Empty;
		internal string _Ocustor_id=string.Empty;
		internal string _pickOrder=string.Empty;
		internal string _OpickOrder=string.Empty;
		internal string _waveOrder=string.Empty;
		internal string _OwaveOrder=string.Empty;
		internal string _custor_name=string.Empty;
		internal string _Ocustor_name=string.Empty;
		internal int _delivery;
		internal int _Odelivery;
		internal string _send_address=string.Empty;
		internal string _Osend_address=string.Empty;
		internal string _tel_1=string.Empty;
		internal string _Otel_1=string.Empty;
		internal string _tel_2=string.Empty;
		internal string _Otel_2=string.Empty;
		internal string _receive_man=string.Empty;
		internal string _Oreceive_man=string.Empty;
		internal string _salse_people=string.Empty;
		internal string _Osalse_people=string.Empty;
		/// <summary>
		/// total_num is an int and total_money a decimal; this class does not recompute either one
		/// from other fields.
		/// </summary>
		internal int _total_num;
		internal int _Ototal_num;
		internal string _entid=string.Empty;
		internal string _Oentid=string.Empty;
		internal string _orgid=string.Empty;
		internal string _Oorgid=string.Empty;
		/// <summary>
		/// dueDate, orderDate and createtime are kept as text, so setting them does no parsing or
		/// format check.
		/// </summary>
		internal string _dueDate=string.Empty;
		internal string _OdueDate=string.Empty;
		internal string _orderDate=string.Empty;
		internal string _OorderDate=string.Empty;
		internal string _remark=string.Empty;
		internal string _Oremark=string.Empty;
		/// <summary>
		/// Money values use decimal, so total_money and fandian keep exact base-10 amounts.
		/// </summary>
		internal decimal _total_money;
		internal decimal _Ototal_money;
		internal int _erp_state;
		internal int _Oerp_state;
		internal int _wms_state;
		internal int _Owms_state;
		internal decimal _fandian;
		internal decimal _Ofandian;
		/// <summary>
		/// _Ooperater has no unprefixed partner declared in this class; the operater property reads
		/// and writes the inherited _operater.
		/// </summary>
		internal int _Ooperater;
        /// <summary>
        /// liangdeng and fuhezt are bools that default to false. liangdengsj, fuhesj and fuhesj1
        /// are separate text fields, and no setter here changes one of them when another changes.
        /// </summary>
        internal bool _liangdeng;
        internal bool _Oliangdeng;
        internal string _liangdengsj=string.Empty; 
        internal string _Oliangdengsj=string.Empty; 
        internal bool _fuhezt;
        internal bool _Ofuhezt;
        internal string _fuheren=string.Empty;
        internal string _Ofuheren=string.Empty;
        internal string _fuhesj=string.Empty; 
        internal string _Ofuhesj=string.Empty; 
        internal string _fuheren1=string.Empty; 
        internal string _Ofuheren1=string.Empty; 
        internal string _fuhesj1=string.Empty;
        internal string _Ofuhesj1=string.Empty;
		internal string _createtime=string.Empty;
		internal string _Ocreatetime=string.Empty;
        
		/// <summary>
		/// 销售单号
		/// </summary>
		public string sale_order
		{
			// sale_order is the value that Erp_sale.updateCreatetime passes to the database.
			set{ _sale_order=value;}
			get{return _sale_order;}
		}
		public string order_typeName
		{
			set{ _order_typeName=value;}
			get{return _order_typeName;}
		}
		/// <summary>
		/// 订单类型
		/// </summary>
		public int order_type
		{
			set{ _order_type=value;}
			get{return _order_type;}
		}
		/// <summary>
		/// 订单来源
		/// </summary>
		public int orderSource
		{
			set{ _orderSource=value;}
			get{return _orderSource;}
		}
		/// <summary>
		/// 优先级
		/// </summary>
		public int priority
		{
			set{ _priority=value;}
			get{return _priority;}
		}
		/// <summary>
		/// 客户编号
		/// </summary>
		public string custor_id
		{
			set{ _custor_id=value;}
			get{return _custor_id;}
		}
		/// <summary>
		/// 拣货单号
		/// </summary>
		public string pickOrder
		{
			// pickOrder and waveOrder are stored text only. Erp_sale.updatePickStatus finds orders
			// by pick number through WmsOutRequest, not through this field.
			set{ _pickOrder=value;}
			get{return _pickOrder;}
		}
		/// <summary>
		/// 波次
		/// </summary>
		public string waveOrder
		{
			set{ _waveOrder=value;}
			get{return _waveOrder;}
		}
		/// <summary>
		/// 客户名称
		/// </summary>
		public string custor_name
		{
			set{ _custor_name=value;}
			get{return _custor_name;}
		}
		/// <summary>
		/// 配送方式
		/// </summary>
		public int delivery
		{
			set{ _delivery=value;}
			get{return _delivery;}
		}
		/// <summary>
		/// 配送地址
		/// </summary>
		public string send_address
		{
			set{ _send_address=value;}
			get{return _send_address;}
		}
		/// <summary>
		/// 联系电话
		/// </summary>
		public string tel_1
		{
			set{ _tel_1=value;}
			get{return _tel_1;}
		}
		/// <summary>
		/// 备用联系电话
		/// </summary>
		public string tel_2
		{
			set{ _tel_2=value;}
			get{return _tel_2;}
		}
		/// <summary>
		/// 收货人
		/// </summary>
		public string receive_man
		{
			set{ _receive_man=value;}
			get{return _receive_man;}
		}
		/// <summary>
		/// 业务员
		/// </summary>
		public string salse_people
		{
			set{ _salse_people=value;}
			get{return _salse_people;}
		}
		/// <summary>
		/// 总数量
		/// </summary>
		public int total_num
		{
			set{ _total_num=value;}
			get{return _total_num;}
		}
		/// <summary>
		/// 公司编号
		/// </summary>
		public string entid
		{
			set{ _entid=value;}
			get{return _entid;}
		}
		/// <summary>
		/// 组织编号
		/// </summary>
		public string orgid
		{
			set{ _orgid=value;}
			get{return _orgid;}
		}
        /// <summary>
        /// 期望到货时间
        /// </summary>
		public string dueDate
		{
			set{ _dueDate=value;}
			get{return _dueDate;}
		}
		/// <summary>
		/// 下单时间
		/// </summary>
		public string orderDate
		{
			set{ _orderDate=value;}
			get{return _orderDate;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		/// <summary>
		/// 总金额
		/// </summary>
		public decimal total_money
		{
			set{ _total_money=value;}
			get{return _total_money;}
		}
		/// <summary>
		/// ERP订单状态
		/// </summary>
		public int erp_state
		{
			set{ _erp_state=value;}
			get{return _erp_state;}
		}
		/// <summary>
		/// WMS状态
		/// </summary>
		public int wms_state
		{
			set{ _wms_state=value;}
			get{return _wms_state;}
		}
		/// <summary>
		/// 返点
		/// </summary>
		public decimal fandian
		{
			set{ _fandian=value;}
			get{return _fandian;}
		}
		/// <summary>
		/// 操作人
		/// </summary>
		public int operater
		{
			set{ _operater=value;}
			get{return _operater;}
		}
		public bool liangdeng
		{
			set{ _liangdeng=value;}
			get{return _liangdeng;}
		}
		public string liangdengsj
		{
			set{ _liangdengsj=value;}
			get{return _liangdengsj;}
		}
		public bool fuhezt
		{
			set{ _fuhezt=value;}
			get{return _fuhezt;}
		}
		public string fuheren
		{
			set{ _fuheren=value;}
			get{return _fuheren;}
		}
		public string fuhesj
		{
			set{ _fuhesj=value;}
			get{return _fuhesj;}
		}
		public string fuheren1
		{
			set{ _fuheren1=value;}
			get{return _fuheren1;}
		}
		public string fuhesj1
		{
			set{ _fuhesj1=value;}
			get{return _fuhesj1;}
		}

      	/// <summary>
      	/// dr and lastmodified have no setter, so they change only through the inherited fields.
      	/// </summary>
      	public bool dr
		{
			get{return _dr;}
		}
      	public string createtime
		{
			set{ _createtime=value;}
			get{return _createtime;}
		}

        public string lastmodified
		{
			get{return _lastmodified;}
		}
		#endregion Model
		#region enumFields
		/// <summary>
		/// Names the settable columns in property order; operater is a member, while dr, createtime
		/// and lastmodified are not.
		/// </summary>
		public enum fields
		{
			sale_order,
			order_typeName,
			order_type,
			orderSource,
			priority,
			custor_id,
			pickOrder,
			waveOrder,
			custor_name,
			delivery,
			send_address,
			tel_1,
			tel_2,
			receive_man,
			salse_people,
			total_num,
			entid,
			orgid,
			dueDate,
			orderDate,
			remark,
			total_money,
			erp_state,
			wms_state,
			fandian,
			operater,
			liangdeng,
			liangdengsj,
			fuhezt,
			fuheren,
			fuhesj,
			fuheren1,
            fuhesj1
		}
		#endregion enumFields
		#region
		public Erp_sale_base()
		{}
        /// <summary>
        /// Sets _id before getModel(), which loads the row for that id into this instance.
        /// </summary>
        public Erp_sale_base(int id)
        {
            this._id = id;
            getModel();
        }
        /// <summary>
        /// Fills the instance from a row already in memory instead of querying by id.
        /// </summary>
        public Erp_sale_base(DataRow dr)
        {
            getModel(dr);
        }
		/// <summary>
		/// Only hands the connection to BaseModel; no data is loaded.
		/// </summary>
		public Erp_sale_base(SqlConnection _Conn) : base( _Conn )
		{}

        /// <summary>
        /// Erp_sale overrides this, so an Erp_sale instance gets Erp_sale_Imp instead.
        /// </summary>
        override protected void getImp()
        {
            model_imp = new Erp_sale_base_Imp();
        }
		#endregion

	}
}
