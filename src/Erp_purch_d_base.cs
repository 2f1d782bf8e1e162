/*
 * Holds one detail line of an ERP purchase arrival notice as a serializable model: quantities,
 * batch and date text, customer references, ERP and WMS state codes and ERP download markers, each
 * behind a plain get/set property. An instance starts empty, is loaded by primary key, is built
 * from a DataRow, or is bound to a given SqlConnection. getImp sets model_imp to an
 * Erp_purch_d_base_Imp. Beside each current field sits an _O field. In the pattern this document
 * shows for WmsOutRequestDetail, such copies are set on load and compared with the current values
 * so that an update writes only the changed columns.
 */
using System;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
    /// Title:Erp_purch_d, ERP到货通知单明细
    /// Version:v1.0
	/// Description:Erp_purch_d,$ERP到货通知单明细$ implemention.
	/// </summary>
	[ Serializable ]
	public class Erp_purch_d_base:BaseModel
	{
		#region Protected Members
			
		/// <summary>
		/// Current values, exposed by the properties below. String fields start as String.Empty
		/// rather than null, so a new model holds no null text until a caller assigns one.
		/// </summary>
		internal string _pur_order=String.Empty;
		internal int _pur_order_sn;
		internal int _packingQty;
		internal string _goods_id=String.Empty;
		internal string _batch=String.Empty;
		internal string _productDate=String.Empty;
		internal string _validDate=String.Empty;
		/// <summary>
		/// Quantities are decimal, so fractional counts are kept, while packingQty and pur_order_sn
		/// are whole numbers.
		/// </summary>
		internal decimal _count;
		internal decimal _arriveCount;
		internal decimal _receiveCount;
		internal string _receiveRemark=String.Empty;
		internal decimal _rejectCount;
		internal decimal _validCount;
		internal decimal _onShelfCount;
		internal int _storeType;
		internal int _zhitongPartion;
		internal string _customerId=String.Empty;
		internal decimal _custQty;
		internal string _custPoNo=String.Empty;
		internal string _custNote=String.Empty;
		/// <summary>
		/// add_date, createtime and ERP_Down_Date are kept as text, not DateTime, so this class
		/// checks no date format.
		/// </summary>
		internal string _add_date=String.Empty;
		internal int _erp_state;
		internal int _wms_state;
		internal decimal _price;
		internal string _createtime=String.Empty;
		/// <summary>
		/// A bool marker with its own date and user text beside it; nothing in this class keeps the
		/// three in step.
		/// </summary>
		internal bool _ERP_Down;
		internal string _ERP_Down_Date=String.Empty;
		internal string _ERP_Down_User=String.Empty;
		internal string _entid=String.Empty;
		#endregion
		
		#region original members
		/// <summary>
		/// A second value per column, with the same types and start values as the current fields.
		/// Nothing in this class reads or writes them; they are internal, so other classes in the
		/// same assembly can set and compare them.
		/// </summary>
		internal string _Opur_order=String.Empty;
		internal int _Opur_order_sn;
		internal int _OpackingQty;
		internal string _Ogoods_id=String.Empty;
		internal string _Obatch=String.Empty;
		internal string _OproductDate=String.Empty;
		internal string _OvalidDate=String.Empty;
		internal decimal _Ocount;
		internal decimal _OarriveCount;
		internal decimal _OreceiveCount;
		internal string _OreceiveRemark=String.Empty;
		internal decimal _OrejectCount;
		internal decimal _OvalidCount;
		internal decimal _OonShelfCount;
		internal int _OstoreType;
		internal int _OzhitongPartion;
		internal string _OcustomerId=String.Empty;
		internal decimal _OcustQty;
		internal string _OcustPoNo=String.Empty;
		internal string _OcustNote=String.Empty;
		internal string _Oadd_date=String.Empty;
		internal int _Oerp_state;
		internal int _Owms_state;
		internal decimal _Oprice;
		internal int _Ooperater;
		internal string _Ocreatetime=String.Empty;
		internal bool _OERP_Down;
		internal string _OERP_Down_Date=String.Empty;
		internal string _OERP_Down_User=String.Empty;
		internal string _Oentid=String.Empty;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Builds an empty model through the base constructor, and every field keeps its initial
		/// value.
		/// </summary>
		public Erp_purch_d_base():base(){ }
		/// <summary>
		/// 默认构造函数，根据主键ID初始化
		/// </summary>
		public Erp_purch_d_base( int id ) {
			// The key is stored before getModel() runs, so the load that follows can look the row
			// up by it.
			_id = id;
			getModel();
		}
		
		/// <summary>
		/// 默认构造函数，根据DataRow获取对象模型
		/// </summary>
		public Erp_purch_d_base( System.Data.DataRow dr ) {
			getModel( dr ); //能获取到空的model
		}
		
		/// <summary>
		/// 使用指定的数据库连接初始化
		/// </summary>
		public Erp_purch_d_base( System.Data.SqlClient.SqlConnection _Conn ):base( _Conn ) { }
		
		//以上构造函数都可以通过扩展进行扩展
		
		#endregion
		
		protected override void getImp() {
			// Chooses the implementation object for this model. Erp_sale_d overrides getImp in the
			// same way to supply its own implementation.
			model_imp = new Erp_purch_d_base_Imp();
		}
		
		#region Public Properties

		public string pur_order
		{
			get { return _pur_order;  }
			set { _pur_order=value; }
		}

		public int pur_order_sn
		{
			get { return _pur_order_sn;  }
			set { _pur_order_sn=value; }
		}

		public int packingQty
		{
			get { return _packingQty;  }
			set { _packingQty=value; }
		}

		public string goods_id
		{
			get { return _goods_id;  }
			set { _goods_id=value; }
		}

		public string batch
		{
			get { return _batch;  }
			set { _batch=value; }
		}

		public string productDate
		{
			get { return _productDate;  }
			set { _productDate=value; }
		}

		public string validDate
		{
			get { return _validDate;  }
			set { _validDate=value; }
		}

		public decimal count
		{
			get { return _count;  }
			set { _count=value; }
		}

		public decimal arriveCount
		{
			get { return _arriveCount;  }
			set { _arriveCount=value; }
		}

		public decimal receiveCount
		{
			get { return _receiveCount;  }
			set { _receiveCount=value; }
		}

		public string receiveRemark
		{
			get { return _receiveRemark;  }
			set { _receiveRemark=value; }
		}

		public decimal rejectCount
		{
			get { return _rejectCount;  }
			set { _rejectCount=value; }
		}

		public decimal validCount
		{
			get { return _validCount;  }
			set { _validCount=value; }
		}

		public decimal onShelfCount
		{
			get { return _onShelfCount;  }
			set { _onShelfCount=value; }
		}

		public int storeType
		{
			get { return _storeType;  }
			set { _storeType=value; }
		}

		public int zhitongPartion
		{
			get { return _zhitongPartion;  }
			set { _zhitongPartion=value; }
		}

		public string customerId
		{
			get { return _customerId;  }
			set { _customerId=value; }
		}

		public decimal custQty
		{
			get { return _custQty;  }
			set { _custQty=value; }
		}

		public string custPoNo
		{
			get { return _custPoNo;  }
			set { _custPoNo=value; }
		}

		public string custNote
		{
			get { return _custNote;  }
			set { _custNote=value; }
		}

		public string add_date
		{
			get { return _add_date;  }
			set { _add_date=value; }
		}

		/// <summary>
		/// erp_state and wms_state are plain integers; this class gives them no range or meaning.
		/// </summary>
		public int erp_state
		{
			get { return _erp_state;  }
			set { _erp_state=value; }
		}

		public int wms_state
		{
			get { return _wms_state;  }
			set { _wms_state=value; }
		}

		public decimal price
		{
			get { return _price;  }
			set { _price=value; }
		}

		public int operater
		{
			// operater, dr and lastmodified read fields that are not declared among this class's
			// fields, so they are inherited from BaseModel.
			get { return _operater;  }
			set { _operater=value; }
		}

		/// <summary>
		/// Read-only here: a caller can see dr but cannot set it through this class, and the same
		/// holds for lastmodified.
		/// </summary>
		public bool dr
		{
			get { return _dr; }
		}

		public string createtime
		{
			get { return _createtime;  }
			set { _createtime=value; }
		}

		public string lastmodified
		{
			get { return _lastmodified; }
		}

		public bool ERP_Down
		{
			get { return _ERP_Down;  }
			set { _ERP_Down=value; }
		}

		public string ERP_Down_Date
		{
			get { return _ERP_Down_Date;  }
			set { _ERP_Down_Date=value; }
		}

		public string ERP_Down_User
		{
			get { return _ERP_Down_User;  }
			set { _ERP_Down_User=value; }
		}

		public string entid
		{
			get { return _entid;  }
			set { _entid=value; }
		}
		#endregion

		/// <summary>
		/// Lists the 29 names of the data fields above in the same order, except that operater
		/// stands where createtime sits; id, dr, createtime and lastmodified are absent.
		/// </summary>
		public enum fields
		{
			pur_order,
			pur_order_sn,
			packingQty,
			goods_id,
			batch,
			productDate,
			validDate,
			count,
			arriveCount,
			receiveCount,
			receiveRemark,
			rejectCount,
			validCount,
			onShelfCount,
			storeType,
			zhitongPartion,
			customerId,
			custQty,
			custPoNo,
			custNote,
			add_date,
			erp_state,
			wms_state,
			price,
			operater,
			ERP_Down,
			ERP_Down_Date,
			ERP_Down_User,
			entid
		}
	}
}
