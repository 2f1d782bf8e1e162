/*
 * Maps one stock row, covering SKU, goods, batch, location and pallet, dates, quantity counters,
 * state and maintenance data, onto a BaseModel through plain get/set properties. Constructors
 * create an empty record, load one by id, fill one from a DataRow or bind to a connection, and
 * getImp supplies WmsStock_base_Imp as model_imp. WmsStock derives from this class and overrides
 * getImp with WmsStock_Imp.
 */
namespace ZalviRo.wms.Data.Model
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using Utils;
	using Model;
	using ZalviRo.Data;
	using ZalviRo.Data.BaseObject;

	
[Serializable]
public class WmsStock_base : BaseModel
{
	internal int _skuId;
	internal string _skuCode = string.Empty;
	internal string _goodsId = string.Empty;
	internal string _batch = string.Empty;
	internal string _locationId = string.Empty;
	internal string _plateId = string.Empty;
	/// <summary>
	/// Dates, including maintainDate and createtime, are held as strings that default to empty
	/// rather than as DateTime values.
	/// </summary>
	internal string _productDate = string.Empty;
	internal string _validDate = string.Empty;
	internal int _validationTerm;
	/// <summary>
	/// WmsStock.updateCountOut treats a record as used up when countIn &lt;= 0, count - countOut
	/// &lt;= 0 and countOuting &lt;= 0; countLock and preLockOut play no part in that test.
	/// </summary>
	internal decimal _count;
	internal decimal _countLock;
	internal decimal _countOut;
	internal decimal _countIn;
	internal decimal _countOuting;
	internal decimal _preLockOut;
	internal int _state;
	internal string _maintainDate = string.Empty;
	internal string _description = string.Empty;
	internal string _createtime = string.Empty;

	/// <summary>
	/// createtime is absent even though it has a setter, and so are the read-only lastmodified and
	/// dr.
	/// </summary>
	public enum fields {
		skuId, skuCode, goodsId, batch, locationId, plateId, productDate, validDate,validationTerm,count,countLock,countOut,countIn,countOuting,preLockOut,state, maintainDate, description, operater
	}

	public WmsStock_base(){}
	public WmsStock_base(int id)
	{
		// _id is set before getModel so the load uses the requested id.
		_id=id;
		getModel();
	}
	public WmsStock_base(System.Data.DataRow dr)
	{
		getModel(dr);
	}
	public WmsStock_base(SqlConnection _Conn) : base (_Conn) {}
	protected override void getImp () {
		model_imp = new WmsStock_base_Imp();
	} 


	/// <summary>
	/// 货品SKUID
	/// </summary>
	public int skuId 
	{
		set {_skuId = value;}
		get {return _skuId;}
	}


	/// <summary>
	/// 货品SKU编码
	/// </summary>
	public string skuCode 
	{
		set {_skuCode = value;}
		get {return _skuCode;}
	}


	/// <summary>
	/// 货品编码
	/// </summary>
	public string goodsId 
	{
		set {_goodsId = value;}
		get {return _goodsId;}
	}


	/// <summary>
	/// 批号
	/// </summary>
	public string batch 
	{
		set {_batch = value;}
		get {return _batch;}
	}


	/// <summary>
	/// 所在仓位编码
	/// </summary>
	public string locationId 
	{
		set {_locationId = value;}
		get {return _locationId;}
	}


	/// <summary>
	/// 所在托盘编码
	/// </summary>
	public string plateId 
	{
		set {_plateId = value;}
		get {return _plateId;}
	}


	/// <summary>
	/// 生产日期
	/// </summary>
	public string productDate 
	{
		set {_productDate = value;}
		get {return _productDate;}
	}


	/// <summary>
	/// 有效日期
	/// </summary>
	public string validDate 
	{
		set {_validDate = value;}
		get {return _validDate;}
	}


	/// <summary>
	/// 保质期
	/// </summary>
	public int validationTerm 
	{
		set {_validationTerm = value;}
		get {return _validationTerm;}
	}


	/// <summary>
	/// 库存数量
	/// </summary>
	public decimal count 
	{
		set {_count = value;}
		get {return _count;}
	}


	/// <summary>
	/// 锁定数量
	/// </summary>
	public decimal countLock 
	{
		set {_countLock = value;}
		get {return _countLock;}
	}


	/// <summary>
	/// 已出库数量
	/// </summary>
	public decimal countOut 
	{
		set {_countOut = value;}
		get {return _countOut;}
	}


	/// <summary>
	/// 已入库数量
	/// </summary>
	public decimal countIn 
	{
		set {_countIn = value;}
		get {return _countIn;}
	}


	/// <summary>
	/// 出库在途数量
	/// </summary>
	public decimal countOuting 
	{
		set {_countOuting = value;}
		get {return _countOuting;}
	}


	/// <summary>
	/// 前置锁定出库数量
	/// </summary>
	public decimal preLockOut 
	{
		set {_preLockOut = value;}
		get {return _preLockOut;}
	}


	/// <summary>
	/// 货位状态
	/// </summary>
	public int state 
	{
		set {_state = value;}
		get {return _state;}
	}


	/// <summary>
	/// 维护日期
	/// </summary>
	public string maintainDate 
	{
		set {_maintainDate = value;}
		get {return _maintainDate;}
	}


	/// <summary>
	/// 描述
	/// </summary>
	public string description 
	{
		set {_description = value;}
		get {return _description;}
	}


	/// <summary>
	/// 操作者
	/// </summary>
	public int operater 
	{
		// operater, lastmodified and dr read _operater, _lastmodified and _dr, which are not
		// declared in this class and come from the base; lastmodified and dr have no setter here.
		set {_operater = value;}
		get {return _operater;}
	}


	/// <summary>
	/// 最后更新时间
	/// </summary>
	public string lastmodified 
	{
		get {return _lastmodified;}
	}


	/// <summary>
	/// 创建时间
	/// </summary>
	public string createtime 
	{
		set {_createtime = value;}
		get {return _createtime;}
	}


	/// <summary>
	/// 非删除状态
	/// </summary>
	public bool dr 
	{
		get {return _dr;}
	}


}

}
