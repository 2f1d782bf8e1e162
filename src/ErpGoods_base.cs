/*
 * Defines data model classes that map warehouse database tables to objects, plus the command
 * runner they rely on. A model such as ErpGoods_base or WmsStockPandianAdjust_base holds one row's
 * values and, through getImp, picks the _Imp object that does its database work. Each _Imp class
 * works in two directions. datarowToModel copies a DataRow into the model's internal fields, and
 * CmdPrepare turns the current _op_flag into SQL text, then calls fillParameters to bind values to
 * the placeholders that text uses. Execution wraps a single SqlCommand and opens a connection for
 * the chosen enumDbInstance on each call. It returns a reader, a DataSet, an affected-row count or
 * a scalar.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;
using System.Text.RegularExpressions;
namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// Holds one goods record as plain fields with pass-through properties. Loading and saving go
	/// through the ErpGoods_base_Imp object installed by getImp.
	/// </summary>
	[Serializable()]
	public class ErpGoods_base : ZalviRo.Data.BaseObject.BaseModel
	{
		/// <summary>
		/// Names the 34 mapped columns in the same order as the properties below. The key and audit
		/// values kept by the base class are not listed.
		/// </summary>
		public enum fields
		{
			entId,
			goodsId,
			goodsName,
			manufacturer,
			spec,
			unit,
			type,
			regeditCode,
			bigCount,
			middleCount,
			address,
			station,
			weight,
			drug_code,
			isDouChk,
			barCode,
			pinYin,
			chang,
			kuan,
			gao,
			curCycle,
			isimport,
			shortName,
			expiryDays,
			price,
			minOperateCount,
			packingUnit,
			minOperateUnit,
			isZhitong,
			isQc,
			isManufacture,
			messureModel,
			approvedBy,
			region,
		    }

		/// <summary>
		/// Each value has a companion field with an O prefix, of the same type and default. Strings
		/// start as string.Empty and numbers as 0, so an object that was never loaded returns empty
		/// values rather than null.
		/// </summary>
		internal string _entId = string.Empty;
		internal string _OentId = string.Empty;
		internal string _goodsId = string.Empty;
		internal string _OgoodsId = string.Empty;
		internal string _goodsName = string.Empty;
		internal string _OgoodsName = string.Empty;
		internal string _manufacturer = string.Empty;
		internal string _Omanufacturer = string.Empty;
		internal string _spec = string.Empty;
		internal string _Ospec = string.Empty;
		internal string _unit = string.Empty;
		internal string _Ounit = string.Empty;
		internal string _type = string.Empty;
		internal string _Otype = string.Empty;
		internal string _regeditCode = string.Empty;
		internal string _OregeditCode = string.Empty;
		internal int _bigCount = 0;
		internal int _ObigCount = 0;
		internal int _middleCount = 0;
		internal int _OmiddleCount = 0;
		internal string _address = string.Empty;
		internal string _Oaddress = string.Empty;
		internal string _station = string.Empty;
		internal string _Ostation = string.Empty;
		internal decimal _weight = 0;
		internal decimal _Oweight = 0;
		internal string _drug_code = string.Empty;
		internal string _Odrug_code = string.Empty;
		internal string _isDouChk = string.Empty;
		internal string _OisDouChk = string.Empty;
		internal string _barCode = string.Empty;
		internal string _ObarCode = string.Empty;
		internal string _pinYin = string.Empty;
		internal string _OpinYin = string.Empty;
		internal decimal _chang = 0;
		internal decimal _Ochang = 0;
		internal decimal _kuan = 0;
		internal decimal _Okuan = 0;
		internal decimal _gao = 0;
		internal decimal _Ogao = 0;
		internal int _curCycle = 0;
		internal int _OcurCycle = 0;
		internal bool _isimport = false;
		internal bool _Oisimport = false;
		internal string _shortName = string.Empty;
		internal string _OshortName = string.Empty;
		internal int _expiryDays = 0;
		internal int _OexpiryDays = 0;
		internal decimal _price = 0;
		internal decimal _Oprice = 0;
		internal int _minOperateCount = 0;
		internal int _OminOperateCount = 0;
		internal string _packingUnit = string.Empty;
		internal string _OpackingUnit = string.Empty;
		internal string _minOperateUnit = string.Empty;
		internal string _OminOperateUnit = string.Empty;
		internal int _isZhitong = 0;
		internal int _OisZhitong = 0;
		internal bool _isQc = false;
		internal bool _OisQc = false;
		internal int _isManufacture = 0;
		internal int _OisManufacture = 0;
		internal int _messureModel = 0;
		internal int _OmessureModel = 0;
		internal string _approvedBy = string.Empty;
		internal string _OapprovedBy = string.Empty;
		internal string _region = string.Empty;
		internal string _Oregion = string.Empty;
		/// <summary>
		///默认的构造函数
		/// </summary>
		public ErpGoods_base() { }
		/// <summary>
		///根据主键返回数据集
		/// </summary>
		public ErpGoods_base(int id)
		{
			// Stores the key in the inherited _id before the parameterless getModel runs, so the
			// object already carries the requested id during the load.
			this._id = id;
			getModel();
		}
		/// <summary>
		///根据SqlDataRow返回数据集
		/// </summary>
		public ErpGoods_base(DataRow dr)
		{
			// Fills the object from an existing row rather than a new query, so no database call
			// happens here.
			getModel(dr);
		}
		/// <summary>
		/// Hands the caller's connection to the base class; no row is loaded by this constructor.
		/// </summary>
		public ErpGoods_base(SqlConnection _Conn)
			:base(_Conn)
		{
		}

		#region 基类中的抽象方法
	    /// <summary>
	    /// Base-class hook: each model type supplies its own _Imp, and that object decides which
	    /// table and SQL the model uses.
	    /// </summary>
	    protected override void getImp()
		{
			this.model_imp = new ErpGoods_base_Imp();
		}
		#endregion

		#region 属性
		/// <summary>
		/// The properties only read and write the matching fields, with no checks. Setting a string
		/// to null replaces the empty-string default with null.
		/// </summary>
		public string entId
		{
			get { return this._entId; }
			set { this._entId = value; }
		}
		public string goodsId
		{
			get { return this._goodsId; }
			set { this._goodsId = value; }
		}
		public string goodsName
		{
			get { return this._goodsName; }
			set { this._goodsName = value; }
		}
		public string manufacturer
		{
			get { return this._manufacturer; }
			set { this._manufacturer = value; }
		}
		public string spec
		{
			get { return this._spec; }
			set { this._spec = value; }
		}
		public string unit
		{
			get { return this._unit; }
			set { this._unit = value; }
		}
		public string type
		{
			get { return this._type; }
			set { this._type = value; }
		}
		public string regeditCode
		{
			get { return this._regeditCode; }
			set { this._regeditCode = value; }
		}
		public int bigCount
		{
			get { return this._bigCount; }
			set { this._bigCount = value; }
		}
		public int middleCount
		{
			get { return this._middleCount; }
			set { this._middleCount = value; }
		}
		public string address
		{
			get { return this._address; }
			set { this._address = value; }
		}
		public string station
		{
			get { return this._station; }
			set { this._station = value; }
		}
		public decimal weight
		{
			get { return this._weight; }
			set { this._weight = value; }
		}
		public string drug_code
		{
			get { return this._drug_code; }
			set { this._drug_code = value; }
		}
		/// <summary>
		/// Unlike isimport and isQc, this flag is held as a string, and it is read and written as
		/// text.
		/// </summary>
		public string isDouChk
		{
			get { return this._isDouChk; }
			set { this._isDouChk = value; }
		}
		public string barCode
		{
			get { return this._barCode; }
			set { this._barCode = value; }
		}
		public string pinYin
		{
			get { return this._pinYin; }
			set { this._pinYin = value; }
		}
		public decimal chang
		{
			get { return this._chang; }
			set { this._chang = value; }
		}
		public decimal kuan
		{
			get { return this._kuan; }
			set { this._kuan = value; }
		}
		public decimal gao
		{
			get { return this._gao; }
			set { this._gao = value; }
		}
		public int curCycle
		{
			get { return this._curCycle; }
			set { this._curCycle = value; }
		}
		public bool isimport
		{
			get { return this._isimport; }
			set { this._isimport = value; }
		}
		public string shortName
		{
			get { return this._shortName; }
			set { this._shortName = value; }
		}
		public int expiryDays
		{
			get { return this._expiryDays; }
			set { this._expiryDays = value; }
		}
		public decimal price
		{
			get { return this._price; }
			set { this._price = value; }
		}
		public int minOperateCount
		{
			get { return this._minOperateCount; }
			set { this._minOperateCount = value; }
		}
		public string packingUnit
		{
			get { return this._packingUnit; }
			set { this._packingUnit = value; }
		}
		public string minOperateUnit
		{
			get { return this._minOperateUnit; }
			set { this._minOperateUnit = value; }
		}
		/// <summary>
		/// isZhitong, isManufacture and messureModel are stored as int, not bool, so values other
		/// than 0 and 1 pass through unchanged.
		/// </summary>
		public int isZhitong
		{
			get { return this._isZhitong; }
			set { this._isZhitong = value; }
		}
		public bool isQc
		{
			get { return this._isQc; }
			set { this._isQc = value; }
		}
		public int isManufacture
		{
			get { return this._isManufacture; }
			set { this._isManufacture = value; }
		}
		public int messureModel
		{
			get { return this._messureModel; }
			set { this._messureModel = value; }
		}
		public string approvedBy
		{
			get { return this._approvedBy; }
			set { this._approvedBy = value; }
		}
		public string region
		{
			get { return this._region; }
			set { this._region = value; }
		}
		#endregion
	}

}
namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// Maps GoodsBarCode_base objects to table T_GOODSBARCODE in the WMS database.
	/// </summary>
	[Serializable()]
	internal class GoodsBarCode_base_Imp : ZalviRo.Data.BaseObject.BaseModel_Imp
	{
		#region 取数据
		/// <summary>
		/// Each column is copied only when the row has it and it is not DBNull. A partial result
		/// set therefore leaves the other fields at their defaults. Numbers go through ToString and
		/// then Convert.ToInt32, so text such as "12.5" throws FormatException.
		/// </summary>
		protected override void datarowToModel(DataRow dr, BaseModel obj)
		{
			if (dr != null)
			{
				GoodsBarCode_base tmpObj = (GoodsBarCode_base)obj;
				if (dr.Table.Columns.Contains("ID") && !(dr["ID"] is DBNull))
				{
					// ID is set through the public property, while the other columns go straight
					// into the internal fields.
					tmpObj.ID = Convert.ToInt32(dr["ID"].ToString());
				}
				if (dr.Table.Columns.Contains("barcode") && !(dr["barcode"] is DBNull))
				{
					tmpObj._barcode = dr["barcode"].ToString();
				}
				if (dr.Table.Columns.Contains("goodsId") && !(dr["goodsId"] is DBNull))
				{
					tmpObj._goodsId = dr["goodsId"].ToString();
				}
				if (dr.Table.Columns.Contains("unitID") && !(dr["unitID"] is DBNull))
				{
					tmpObj._unitID = Convert.ToInt32(dr["unitID"].ToString());
				}
				if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull))
				{
					tmpObj._operater = Convert.ToInt32(dr["operater"].ToString());
				}
				if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull))
				{
					// Date columns are kept as the text DateTime.ToString produces, so their
					// format follows the current culture.
					tmpObj._lastmodified = dr["lastmodified"].ToString();
				}
				if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is DBNull))
				{
					tmpObj._createtime = dr["createtime"].ToString();
				}
				if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull))
				{
					// Convert.ToBoolean on text accepts "True" or "False" in any case, which is
					// what a SQL bit column yields through ToString. Text such as "1" throws
					// FormatException.
					tmpObj._dr = Convert.ToBoolean(dr["dr"].ToString());
				}
			}
		}
		#endregion

		#region 插入更新删除查询
		protected override void CmdPrepare(SqlCommand oraCmd)
		{
			GoodsBarCode_base tmpObj = (GoodsBarCode_base)modelObj;

			switch (_op_flag)
			{
				case (int)OP.ADD:
					// Only four columns are supplied. ID, DR and the time columns take whatever
					// the table itself provides.
					_strSql = "INSERT INTO dbo. T_GOODSBARCODE(BARCODE,GOODSID,UNITID,OPERATER) VALUES(@BARCODE,@GOODSID,@UNITID,@OPERATER)";
					break;
				case (int)OP.MODIFY:
					// LASTMODIFIED is set by the server with getdate(), and CREATETIME is not
					// touched on update.
					_strSql = "UPDATE dbo.T_GOODSBARCODE SET BARCODE = @BARCODE,GOODSID = @GOODSID,UNITID = @UNITID,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
					break;
				case (int)OP.DELETE:
					// Deletes the row by ID without any DR condition, so it removes the row
					// itself.
					_strSql = "delete from dbo.T_GOODSBARCODE  WHERE ID = @ID";
					break;
				case (int)OP.SELECT_BY_PK:
					// Has no DR filter, so a row is returned by ID whatever its DR value.
					_strSql = "SELECT * FROM dbo.T_GOODSBARCODE  WHERE ID = @ID";
					break;
				case (int)OP.SELECT_ALL:
					_strSql = "SELECT * FROM dbo.T_GOODSBARCODE  WHERE DR =1 ";
					// A positive rownumEnd switches to paging. Rows are numbered newest ID first,
					// and BETWEEN includes both ends, so START 11 and END 20 return the 11th to
					// 20th newest rows with an extra sortNo column.
					if (rownumEnd > 0)
					{
						_strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_GOODSBARCODE WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
					}
					// Appends a second statement so the batch returns two result sets: the rows,
					// then the total DR = 1 count before paging. For example, 95 rows paged 11 to
					// 20 yield 10 rows and the number 95.
					_strSql += ";SELECT COUNT(*) FROM T_GOODSBARCODE  WHERE DR =1";
					break;
				case (int)OP.COUNT_ROW:
					// Returns every DR = 1 row followed by their count, in two result sets.
					_strSql = "SELECT * FROM dbo.T_GOODSBARCODE   WHERE DR =1";
					_strSql += ";SELECT COUNT(*) FROM T_GOODSBARCODE  WHERE DR =1";
					break;
				case (int)OP.QUERY_MAX_PK:
					// Yields NULL when no row has DR = 1.
					_strSql = "SELECT MAX(ID)  FROM dbo.T_GOODSBARCODE   WHERE DR =1";
					break;
				case (int)OP.QUERY_ROW_COUNT:
					_strSql = "SELECT COUNT(*) FROM T_GOODSBARCODE  WHERE DR =1";
					break;
			}
			// The text is set before the parameters are added, and both stay on the caller's
			// command.
			oraCmd.CommandText = _strSql;
			fillParameters(oraCmd, tmpObj);
		}

		/// <summary>
		/// Parameter names must match the placeholders chosen in CmdPrepare. Read operations return
		/// early, and only ADD and MODIFY fall through to the column values.
		/// </summary>
		private void fillParameters(SqlCommand oraCmd,GoodsBarCode_base tmpObj)
		{
			switch (_op_flag)
			{
				case (int)OP.DELETE:
				case (int)OP.SELECT_BY_PK:
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
					return;
				case (int)OP.QUERY_MAX_PK:
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
					return;
				case (int)OP.SELECT_ALL:
					// Uses the same rownumEnd test as CmdPrepare, so @START and @END are added
					// exactly when the paged query text contains them.
					if (rownumEnd > 0)
					{
						oraCmd.Parameters.AddWithValue("@START",_rownumStart);
						oraCmd.Parameters.AddWithValue("@END",_rownumEnd);
					}
					return;
				case (int)OP.SELECT:
				case (int)OP.COUNT_ROW:
					return;
				// MODIFY adds @ID and then breaks out of the switch, so it also receives the
				// shared column parameters below.
				case (int)OP.MODIFY:
					oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
					break;
			}
			// Any flag not handled above, such as QUERY_ROW_COUNT, ends here with no parameters,
			// which matches its parameter-free SQL.
			if (_op_flag != (int)OP.MODIFY && _op_flag != (int)OP.ADD)
				return;
				// Each column value goes through VerifyDbnull before it is bound. With named
				// SqlClient parameters, the order they are added in does not matter.
				oraCmd.Parameters.AddWithValue("@BARCODE",VerifyDbnull(tmpObj._barcode));
				oraCmd.Parameters.AddWithValue("@GOODSID",VerifyDbnull(tmpObj._goodsId));
				oraCmd.Parameters.AddWithValue("@UNITID",VerifyDbnull(tmpObj._unitID));
				oraCmd.Parameters.AddWithValue("@OPERATER",VerifyDbnull(tmpObj._operater));
		}
		#endregion
	
		#region 属性
		/// <summary>
		/// Tells the base class which configured database these commands run against.
		/// </summary>
		protected override ZalviRo.Utils.enumDbInstance instance
		{
			get { return ZalviRo.Utils.enumDbInstance.WMS; }
		}
		#endregion
	}

}
namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// Maps Department_base objects to table T_DEPARTMENT in the WMS database, using the same
	/// pattern as the barcode mapper.
	/// </summary>
	[Serializable()]
	internal class Department_base_Imp : ZalviRo.Data.BaseObject.BaseModel_Imp
	{
		#region 取数据
		protected override void datarowToModel(DataRow dr, BaseModel obj)
		{
			if (dr != null)
			{
				Department_base tmpObj = (Department_base)obj;
				// DataColumnCollection lookups ignore case unless two columns differ only by case.
				// So "id" matches the ID column returned by SELECT *.
				if (dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull))
				{
					tmpObj.ID = Convert.ToInt32(dr["id"].ToString());
				}
				if (dr.Table.Columns.Contains("dep_name") && !(dr["dep_name"] is DBNull))
				{
					tmpObj._dep_name = dr["dep_name"].ToString();
				}
				if (dr.Table.Columns.Contains("dep_mastdept") && !(dr["dep_mastdept"] is DBNull))
				{
					// dep_mastdept, dep_type, dep_manager and warehouse are parsed as integers, so
					// non-integer text in those columns throws FormatException.
					tmpObj._dep_mastdept = Convert.ToInt32(dr["dep_mastdept"].ToString());
				}
				if (dr.Table.Columns.Contains("dep_code") && !(dr["dep_code"] is DBNull))
				{
					tmpObj._dep_code = dr["dep_code"].ToString();
				}
				if (dr.Table.Columns.Contains("dep_desc") && !(dr["dep_desc"] is DBNull))
				{
					tmpObj._dep_desc = dr["dep_desc"].ToString();
				}
				if (dr.Table.Columns.Contains("dep_type") && !(dr["dep_type"] is DBNull))
				{
					tmpObj._dep_type = Convert.ToInt32(dr["dep_type"].ToString());
				}
				if (dr.Table.Columns.Contains("dep_manager") && !(dr["dep_manager"] is DBNull))
				{
					tmpObj._dep_manager = Convert.ToInt32(dr["dep_manager"].ToString());
				}
				if (dr.Table.Columns.Contains("warehouse") && !(dr["warehouse"] is DBNull))
				{
					tmpObj._warehouse = Convert.ToInt32(dr["warehouse"].ToString());
				}
				if (dr.Table.Columns.Contains("svrAdress") && !(dr["svrAdress"] is DBNull))
				{
					tmpObj._svrAdress = dr["svrAdress"].ToString();
				}
				if (dr.Table.Columns.Contains("create_time") && !(dr["create_time"] is DBNull))
				{
					tmpObj._create_time = dr["create_time"].ToString();
				}
				if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull))
				{
					tmpObj._dr = Convert.ToBoolean(dr["dr"].ToString());
				}
				if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull))
				{
					tmpObj._operater = Convert.ToInt32(dr["operater"].ToString());
				}
				if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull))
				{
					tmpObj._lastmodified = dr["lastmodified"].ToString();
				}
			}
		}
		#endregion

		#region 插入更新删除查询
		protected override void CmdPrepare(SqlCommand oraCmd)
		{
			Department_base tmpObj = (Department_base)modelObj;

			switch (_op_flag)
			{
				case (int)OP.ADD:
					// Nine columns are written on insert. DR and the time columns are left to the
					// table.
					_strSql = "INSERT INTO dbo. T_DEPARTMENT(DEP_NAME,DEP_MASTDEPT,DEP_CODE,DEP_DESC,DEP_TYPE,DEP_MANAGER,WAREHOUSE,SVRADRESS,OPERATER) VALUES(@DEP_NAME,@DEP_MASTDEPT,@DEP_CODE,@DEP_DESC,@DEP_TYPE,@DEP_MANAGER,@WAREHOUSE,@SVRADRESS,@OPERATER)";
					break;
				case (int)OP.MODIFY:
					// Rewrites all nine columns plus LASTMODIFIED, so fields never loaded are
					// saved as their defaults.
					_strSql = "UPDATE dbo.T_DEPARTMENT SET DEP_NAME = @DEP_NAME,DEP_MASTDEPT = @DEP_MASTDEPT,DEP_CODE = @DEP_CODE,DEP_DESC = @DEP_DESC,DEP_TYPE = @DEP_TYPE,DEP_MANAGER = @DEP_MANAGER,WAREHOUSE = @WAREHOUSE,SVRADRESS = @SVRADRESS,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
					break;
				case (int)OP.DELETE:
					_strSql = "delete from dbo.T_DEPARTMENT  WHERE ID = @ID";
					break;
				case (int)OP.SELECT_BY_PK:
					_strSql = "SELECT * FROM dbo.T_DEPARTMENT  WHERE ID = @ID";
					break;
				case (int)OP.SELECT_ALL:
					_strSql = "SELECT * FROM dbo.T_DEPARTMENT  WHERE DR =1 ";
					if (rownumEnd > 0)
					{
						// Same paging rule as the barcode mapper: newest ID first, with inclusive
						// START and END bounds.
						_strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_DEPARTMENT WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
					}
					// The count is appended whether or not paging is used, so callers can read the
					// total from the second result set.
					_strSql += ";SELECT COUNT(*) FROM T_DEPARTMENT  WHERE DR =1";
					break;
				case (int)OP.COUNT_ROW:
					_strSql = "SELECT * FROM dbo.T_DEPARTMENT   WHERE DR =1";
					_strSql += ";SELECT COUNT(*) FROM T_DEPARTMENT  WHERE DR =1";
					break;
				case (int)OP.QUERY_MAX_PK:
					_strSql = "SELECT MAX(ID)  FROM dbo.T_DEPARTMENT   WHERE DR =1";
					break;
				case (int)OP.QUERY_ROW_COUNT:
					_strSql = "SELECT COUNT(*) FROM T_DEPARTMENT  WHERE DR =1";
					break;
			}
			oraCmd.CommandText = _strSql;
			fillParameters(oraCmd, tmpObj);
		}

		private void fillParameters(SqlCommand oraCmd,Department_base tmpObj)
		{
			switch (_op_flag)
			{
				case (int)OP.DELETE:
				case (int)OP.SELECT_BY_PK:
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
					return;
				case (int)OP.QUERY_MAX_PK:
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
					return;
				case (int)OP.SELECT_ALL:
					if (rownumEnd > 0)
					{
						oraCmd.Parameters.AddWithValue("@START",_rownumStart);
						oraCmd.Parameters.AddWithValue("@END",_rownumEnd);
					}
					return;
				case (int)OP.SELECT:
				case (int)OP.COUNT_ROW:
					return;
				case (int)OP.MODIFY:
					oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
					break;
			}
			// Only ADD and MODIFY reach the column bindings below.
			if (_op_flag != (int)OP.MODIFY && _op_flag != (int)OP.ADD)
				return;
				oraCmd.Parameters.AddWithValue("@DEP_NAME",VerifyDbnull(tmpObj._dep_name));
				oraCmd.Parameters.AddWithValue("@DEP_MASTDEPT",VerifyDbnull(tmpObj._dep_mastdept));
				oraCmd.Parameters.AddWithValue("@DEP_CODE",VerifyDbnull(tmpObj._dep_code));
				oraCmd.Parameters.AddWithValue("@DEP_DESC",VerifyDbnull(tmpObj._dep_desc));
				oraCmd.Parameters.AddWithValue("@DEP_TYPE",VerifyDbnull(tmpObj._dep_type));
				oraCmd.Parameters.AddWithValue("@DEP_MANAGER",VerifyDbnull(tmpObj._dep_manager));
				oraCmd.Parameters.AddWithValue("@WAREHOUSE",VerifyDbnull(tmpObj._warehouse));
				oraCmd.Parameters.AddWithValue("@SVRADRESS",VerifyDbnull(tmpObj._svrAdress));
				oraCmd.Parameters.AddWithValue("@OPERATER",VerifyDbnull(tmpObj._operater));
		}
		#endregion
	
		#region 属性
		/// <summary>
		/// Department commands also run against the WMS instance.
		/// </summary>
		protected override ZalviRo.Utils.enumDbInstance instance
		{
			get { return ZalviRo.Utils.enumDbInstance.WMS; }
		}
		#endregion
	}

}
namespace ZalviRo.Data.BaseObject
{
    /// <summary>
    /// Runs one SqlCommand. Callers fill in text and parameters through SqlCmd, and each execute
    /// method gets a new connection from DataAccess.Connection for the stored instance.
    /// </summary>
    [Serializable()]
    public class Execution : IDisposable
    {
        private static bool isSqlLog = false;

        /// <summary>
        /// True only when the SqlConnection constructor receives a non-null connection.
        /// </summary>
        private bool isBatchExcute;

        /// <summary>
        /// Selects which database getSqlCon connects to for every call on this object.
        /// </summary>
        private enumDbInstance instance;

        private int operater;

        private string _Sql = null;

        private SqlCommand _sqlCmd = null;

        public Execution(enumDbInstance instance)
        {
            this.instance = instance;
            this._sqlCmd = new SqlCommand();
        }
        /// <summary>
        /// Records only whether a connection was passed in. Each execute method assigns a
        /// connection to the command later.
        /// </summary>
        public Execution(SqlConnection conn)
        {
            this._sqlCmd = new SqlCommand();
            this.isBatchExcute = (conn != null);
        }

        /// <summary>
        /// The command text is fixed at construction, and parameters can still be added through
        /// SqlCmd.
        /// </summary>
        public Execution(string Sql)
        {
            this._Sql = Sql;
            this._sqlCmd = new SqlCommand(this._Sql);

        }
        /// <summary>
        /// The same command object is reused by every call, so parameters and text set earlier stay
        /// in place for later calls.
        /// </summary>
        public SqlCommand SqlCmd
        {
            get
            {
                return _sqlCmd;
            }
        }

        /// <summary>
        /// With CommandBehavior.CloseConnection, closing the returned reader also closes its
        /// connection, so the caller must close or dispose the reader. If execution fails, the
        /// connection is disposed here before the exception is rethrown.
        /// </summary>
        public SqlDataReader GetDataReader()
        {
            SqlConnection conn = null;
            try
            {
                logSql();
                conn = new DataAccess.Connection().getSqlCon(this.instance);
                _sqlCmd.Connection = conn;
                return _sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception e)
            {
                if (conn != null)
                {
                    conn.Dispose();
                }
                closeConnection();
                throw e;
            }
        }

        /// <summary>
        /// Each result set becomes its own table. For the paged SELECT_ALL batch, Tables[0] holds
        /// the rows and Tables[1] holds the single count value.
        /// </summary>
        public DataSet getData()
        {
            DataSet data = new DataSet();

            try
            {
                logSql();
                using (SqlConnection _con = new DataAccess.Connection().getSqlCon(instance))
                {
                    _sqlCmd.Connection = _con;
                    using (SqlDataAdapter adp = new SqlDataAdapter(_sqlCmd))
                    {
                        // Fill reads every result set in the batch, and the using block then
                        // disposes the connection.
                        adp.Fill(data);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged for this type before being rethrown to the caller.
                LogHelper.WriteLog(typeof(Execution), ex);
                throw ex;
            }
            finally
            {
                closeConnection();
            }
            return data;
        }

        /// <summary>
        /// Returns ExecuteNonQuery's count of affected rows. The connection is disposed when the
        /// using block ends.
        /// </summary>
        public int Execute()
        {
            int result;
            try
            {
                logSql();
                using (SqlConnection conn = new DataAccess.Connection().getSqlCon(instance))
                {
                    _sqlCmd.Connection = conn;
                    result = _sqlCmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                closeConnection();
                throw e;
            }
            finally
            {
                closeConnection();
            }
            return result;
        }
        /// <summary>
        /// When returnPk is false, this defers to Execute. When true, it appends a scope_identity
        /// select and returns its value.
        /// </summary>
        public int Execute(bool returnPk)
        {
            logSql();
            if (!returnPk)
            {
                return Execute();
            }
            else
            {
                int result;
                try
                {
                    using (SqlConnection conn = new DataAccess.Connection().getSqlCon(instance))
                    {
                        _sqlCmd.Connection = conn;
                        // The INSERT produces no result set, so the appended select is the first
                        // row ExecuteScalar sees. The added text stays in CommandText after the
                        // call.
                        _sqlCmd.CommandText += "; select scope_identity() as [scope_identity]";
                        // scope_identity returns a decimal, which Convert.ToInt32 narrows. If no
                        // identity value was produced, it returns NULL, and converting DBNull
                        // throws InvalidCastException.
                        result = Convert.ToInt32(_sqlCmd.ExecuteScalar());
                    }

                }
                catch (Exception e)
                {
                    closeConnection();
                    throw e;
                }
                finally
                {
                    closeConnection();
                }
                return result;
            }
        }
        /// <summary>
        /// Overwrites CommandText on the shared command; any parameters already attached stay on
        /// it.
        /// </summary>
        private int getInt(string strSql)
        {
            using (SqlConnection conn = new DataAccess.Connection().getSqlCon(instance))
            {
                _sqlCmd.Connection = conn;
                _sqlCmd.CommandText = strSql;
                return Convert.ToInt32(_sqlCmd.ExecuteScalar());
            }

        }
        /// <summary>
        /// ExecuteScalar returns null when the query yields no rows, and the ToString call then
        /// throws.
        /// </summary>
        private string getString(string sql)
        {
            using (SqlConnection conn = new DataAccess.Connection().getSqlCon(instance))
            {
                _sqlCmd.Connection = conn;
                _sqlCmd.CommandText = sql;
                return _sqlCmd.ExecuteScalar().ToString();
            }
        }
        public int getNextSeqValue(string SequenceName)
        {
            // NEXT VALUE FOR needs the sequence name in the SQL text itself, so the name is
            // limited to letters, digits, underscore, dot and square brackets. "dbo.[Seq_1]"
            // passes, while a name with a space or semicolon is rejected.
            if (SequenceName == null || !Regex.IsMatch(SequenceName, @"^[A-Za-z0-9_\.\[\]]+$"))
            {
                throw new ArgumentException("Invalid sequence name", "SequenceName");
            }
            string strSql = "SELECT NEXT VALUE FOR " + SequenceName;
            return getInt(strSql);
        }
        /// <summary>
        /// Returns the server's current time as text, formatted by the client culture's
        /// DateTime.ToString.
        /// </summary>
        public string getDateTime()
        {
            string sql = "SELECT getdate() ";
            return getString(sql);
        }
        public void Dispose()
        {

        }
        /// <summary>
        /// Each read creates a new connection, which the caller then owns and must dispose.
        /// </summary>
        public SqlConnection getConn
        {
            get
            {
                return new DataAccess.Connection().getSqlCon(instance);
            }
        }
        private void closeConnection()
        {


        }
        private void logSql()
        {
            if (WmsConstants.LOG_SQL_ON)
            {
                LogHelper.debug(typeof(Execution), _sqlCmd.CommandText);
                string tmpStr = "";
                foreach (SqlParameter sp in _sqlCmd.Parameters)
                {
                    tmpStr = tmpStr + "; " + sp.ParameterName + " : " + sp.Value;
                }
                LogHelper.debug(typeof(Execution), tmpStr);
            }
        }
    }
}
namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// 库位盘点调整
    /// </summary>
    [Serializable()]
    public class WmsStockPandianAdjust_base : ZalviRo.Data.BaseObject.BaseModel
    {
        /// <summary>
        /// Lists twelve of the model's values. createtime is a field here but has no entry in this
        /// list.
        /// </summary>
        public enum fields
        {
            orderNo,
            locationId,
            skuId,
            skuCode,
            goodsId,
            batch,
            productDate,
            validDate,
            count,
            data,
            state,
            operater,
        }
        /// <summary>
        /// operater, lastmodified and dr use _operater, _lastmodified and _dr, which are not
        /// declared in this class and come from BaseModel.
        /// </summary>
        internal string _orderNo = string.Empty;
        internal string _locationId = string.Empty;
        internal int _skuId = 0;
        internal string _skuCode = string.Empty;
        internal string _goodsId = string.Empty;
        internal string _batch = string.Empty;
        internal string _productDate = string.Empty;
        internal string _validDate = string.Empty;
        internal decimal _count = 0;
        internal int _data = 0;
        internal int _state = 0;
        internal string _createtime = string.Empty;
        /// <summary>
        ///默认的构造函数
        /// </summary>
        public WmsStockPandianAdjust_base() { }
        /// <summary>
        ///根据主键返回数据集
        /// </summary>
        public WmsStockPandianAdjust_base(int id)
        {
            // As in the goods model, the key is stored before getModel runs so the load has it.
            this._id = id;
            getModel();
        }
        /// <summary>
        ///根据SqlDataRow返回数据集
        /// </summary>
        public WmsStockPandianAdjust_base(DataRow dr)
        {
            // Fills from the given row without a query.
            getModel(dr);
        }
        public WmsStockPandianAdjust_base(SqlConnection _Conn)
            : base(_Conn)
        {
        }

        #region 基类中的抽象方法
        /// <summary>
        /// Installs WmsStockPandianAdjust_base_Imp. The derived class below replaces it with its
        /// own implementation.
        /// </summary>
        protected override void getImp()
        {
            this.model_imp = new WmsStockPandianAdjust_base_Imp();
        }
        #endregion

        #region 属性
        public string orderNo
        {
            get { return this._orderNo; }
            set { this._orderNo = value; }
        }
        public string locationId
        {
            get { return this._locationId; }
            set { this._locationId = value; }
        }
        public int skuId
        {
            get { return this._skuId; }
            set { this._skuId = value; }
        }
        public string skuCode
        {
            get { return this._skuCode; }
            set { this._skuCode = value; }
        }
        public string goodsId
        {
            get { return this._goodsId; }
            set { this._goodsId = value; }
        }
        public string batch
        {
            get { return this._batch; }
            set { this._batch = value; }
        }
        public string productDate
        {
            get { return this._productDate; }
            set { this._productDate = value; }
        }
        public string validDate
        {
            get { return this._validDate; }
            set { this._validDate = value; }
        }
        public decimal count
        {
            get { return this._count; }
            set { this._count = value; }
        }
        public int data
        {
            get { return this._data; }
            set { this._data = value; }
        }
        public int state
        {
            get { return this._state; }
            set { this._state = value; }
        }
        /// <summary>
        /// Reads and writes the inherited _operater field.
        /// </summary>
        public int operater
        {
            get { return this._operater; }
            set { this._operater = value; }
        }
        /// <summary>
        /// Has no setter, so this value changes only through loading into the inherited field.
        /// </summary>
        public string lastmodified
        {
            get { return this._lastmodified; }
        }
        public string createtime
        {
            get { return this._createtime; }
            set { this._createtime = value; }
        }
        /// <summary>
        /// Read-only here; its value is the inherited _dr.
        /// </summary>
        public bool dr
        {
            get { return this._dr; }
        }
        #endregion
    }
    /// <summary>
    /// Adds a named query on top of the base model and swaps in WmsStockPandianAdjust_Imp. It has
    /// no constructor that takes a SqlConnection.
    /// </summary>
    [Serializable()]
    public class WmsStockPandianAdjust : WmsStockPandianAdjust_base
    {


        public WmsStockPandianAdjust() : base() { }
        public WmsStockPandianAdjust(int id) : base(id) { }
		public WmsStockPandianAdjust(DataRow dr) : base(dr) { }
		/// <summary>
		/// Overrides the base hook so this type uses WmsStockPandianAdjust_Imp instead of
		/// WmsStockPandianAdjust_base_Imp.
		/// </summary>
		protected override void getImp()
		{
			this.model_imp = new WmsStockPandianAdjust_Imp();
		}

		/// <summary>
		/// The SQL behind DEFINEDQUERY lives in the _Imp object. This method only supplies the name
		/// argument and returns the resulting DataSet.
		/// </summary>
		public DataSet QueryByName( string name)
		{
			// The name must go into slot 0 of cmdParameters before CustQuery runs, because the
			// query is built from that array.
			cmdParameters[0]  = name;
			return CustQuery((int)CustomOP.DEFINEDQUERY);
		}
	}
}
