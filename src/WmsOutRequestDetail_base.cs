/*
 * Holds one outbound request detail line as fields exposed through properties, and joins BaseModel
 * by handing it a WmsOutRequestDetail_base_Imp in getImp. The constructor chosen decides how the
 * model is filled: by key, which stores the id and then calls getModel(); from a DataRow; or
 * empty, optionally bound to a SqlConnection for use in a transaction. Most values have an
 * internal field beside an O-prefixed field of the same type, and the property accessors read and
 * write only the unprefixed one.
 */
using System;
using ZalviRo.Data.BaseObject;
using System.Data;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Data.SqlClient;
namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// model:待出库清单
	/// </summary>
	[Serializable ]
	public class WmsOutRequestDetail_base : BaseModel
	{
		#region 构造函数
        public WmsOutRequestDetail_base()
		{
		}
		

		
		/// <summary>
		/// 以key值为参数的构造函数
		/// </summary>
		/// <param name="id">关键字</param>
		public WmsOutRequestDetail_base(int id)
		{
			// _id is assigned before getModel() so the key is already in place when the load runs.
			_id = id;
			getModel();
		}

        /// <summary>
        /// 以一行记录构造
        /// </summary>
        /// <param name="dr"></param>
        public WmsOutRequestDetail_base(DataRow dr)
        {
            // The fields keep their declared defaults until getModel(dr) assigns them from the
            // row.
            getModel(dr);
        }

        /// <summary>
        /// 事务控制时用到
        /// </summary>
        /// <param name="_Conn"></param>
        public WmsOutRequestDetail_base(SqlConnection _Conn) : base(_Conn)
        {
          
        }
		#endregion

        #region override
        /// <summary>
        /// Supplies the object stored in model_imp; a new instance is created on each call, so each
        /// model gets its own.
        /// </summary>
        protected override void getImp()
        {
            model_imp = new WmsOutRequestDetail_base_Imp();
        }
        #endregion

		#region 属性字段
		/// <summary>
		/// String fields start as string.Empty rather than null, so reading one before a load gives
		/// an empty string.
		/// </summary>
		internal string _orderNo = string.Empty;
        internal string _OorderNo = string.Empty;
        ///<summary>
        ///订单号,索引
        /// null
        ///</summary>
		public string orderNo{
			set{ _orderNo=value;}
			get{ return _orderNo;}
		}
        
        /// <summary>
        /// Numeric fields have no initializer and start at 0, which cannot be told apart from a
        /// stored 0.
        /// </summary>
        internal int _orderSn;
        internal int _OorderSn;
        ///<summary>
        ///明细序列号,索引
        /// null
        ///</summary>
		public int orderSn{
			set{ _orderSn=value;}
			get{ return _orderSn;}
		}
        
        internal int _skuId;
        internal int _OskuId;
        ///<summary>
        ///商品编号
        /// null
        ///</summary>
		public int skuId{
			set{ _skuId=value;}
			get{ return _skuId;}
		}
        
        internal string _skuCode = string.Empty;
        internal string _OskuCode = string.Empty;
        ///<summary>
        ///商品条码
        ///4013086001224
        ///</summary>
		public string skuCode{
			set{ _skuCode=value;}
			get{ return _skuCode;}
		}
        
        internal string _goodsId = string.Empty;
        internal string _OgoodsId = string.Empty;
        ///<summary>
        ///商品标志
        ///牛乳,大福
        ///</summary>
		public string goodsId{
			set{ _goodsId=value;}
			get{ return _goodsId;}
		}
        
        internal string _batch = string.Empty;
        internal string _Obatch = string.Empty;
        ///<summary>
        ///商品批次,索引
        ///null
        ///</summary>
		public string batch{
			set{ _batch=value;}
			get{ return _batch;}
		}
        
        /// <summary>
        /// Dates are held as strings, not DateTime, so no parsing or format check happens when a
        /// value is set.
        /// </summary>
        internal string _productDate = string.Empty;
        internal string _OproductDate = string.Empty;
        ///<summary>
        ///生产日期,索引
        ///null
        ///</summary>
		public string productDate{
			set{ _productDate=value;}
			get{ return _productDate;}
		}
        
        internal string _validDate = string.Empty;
        internal string _OvalidDate = string.Empty;
        ///<summary>
        ///过期日期,索引
        /// null
        ///</summary>
		public string validDate{
			set{ _validDate=value;}
			get{ return _validDate;}
		}
        
        /// <summary>
        /// Quantities and unit prices are decimal, so fractional amounts keep exact values.
        /// </summary>
        internal decimal _count;
        internal decimal _Ocount;
        ///<summary>
        ///计划数量
        /// null
        ///</summary>
		public decimal count{
			set{ _count=value;}
			get{ return _count;}
		}
        internal string _locationId = string.Empty;
        internal string _OlocationId = string.Empty;
        ///<summary>
        ///域ID
        /// null
        ///</summary>
        public string locationId {
            set { _locationId = value; }
            get { return _locationId; }
        }       
        
        internal string _saleDate = string.Empty;
        internal string _OsaleDate = string.Empty;
        ///<summary>
        ///销售时间
        /// null
        ///</summary>
		public string saleDate{
			set{ _saleDate=value;}
			get{ return _saleDate;}
		}
        
        internal int _state;
        internal int _Ostate;
        ///<summary>
        ///状态,索引
        /// null
        ///</summary>
		public int state{
			set{ _state=value;}
			get{ return _state;}
		}
        
        internal int _whtype;
        internal int _Owhtype;
        ///<summary>
        ///仓库类型  1=自提 2=配送
        /// null
        ///</summary>
		public int whtype{
			set{ _whtype=value;}
			get{ return _whtype;}
		}
        
        internal decimal _price;
        internal decimal _Oprice;
        ///<summary>
        ///单价
        /// null
        ///</summary>
		public decimal price{
			set{ _price=value;}
			get{ return _price;}
		}
        
        internal int _priority;
        internal int _Opriority;
        ///<summary>
        ///优先级
        /// null
        ///</summary>
		public int priority{
			set{ _priority=value;}
			get{ return _priority;}
		}
        
        internal string _description = string.Empty;
        internal string _Odescription = string.Empty;
        ///<summary>
        ///备注
        /// null
        ///</summary>
		public string description{
			set{ _description=value;}
			get{ return _description;}
		}
        
        internal int _Ooperater;
        ///<summary>
        ///操作人
        /// null
        ///</summary>
		public int operater{
			set{ _operater=value;}
			get{ return _operater;}
		}
        
        /// <summary>
        /// 获取数据是否被删除
        /// </summary>
        public bool dr
        {
            get { return _dr; }
        }
        
        internal string _createtime = string.Empty;
        internal string _Ocreatetime = string.Empty;
        ///<summary>
        ///创建时间
        /// null
        ///</summary>
		public string createtime{
			set{ _createtime=value;}
			get{ return _createtime;}
		}
        /// <summary>
        /// 最后修改时间
        /// </summary>
        public string lastmodified
        {
            get { return _lastmodified; }
        }

		#endregion
		#region JSON and List mode

        #region 字段名枚举
        /// <summary>
        /// Numbers the properties from orderNo at 0 to operater at 16, in the same order as they
        /// are declared above; dr, createtime and lastmodified have no entry. Each value is written
        /// out explicitly, so a new member needs its own number and adding one does not shift the
        /// others.
        /// </summary>
        public enum fields
        {
            orderNo =   0
            ,orderSn =   1
            ,skuId =   2
            ,skuCode =   3
            ,goodsId =   4
            ,batch =   5
            ,productDate =   6
            ,validDate =   7
            ,count =   8
            ,locationId =   9
            ,saleDate =   10
            ,state =   11
            ,whtype =   12
            ,price =   13
            ,priority =   14
            ,description =   15
            ,operater =   16
        }
        #endregion
		#endregion
	}
}
