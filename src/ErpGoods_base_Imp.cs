/*
 * Maps rows of dbo.T_ERPGOODS to and from ErpGoods_base objects as an override of the shared base
 * model implementation. datarowToModel copies each present, non-null column into a working field
 * and an O-prefixed baseline field. CmdPrepare picks an SQL statement from _op_flag, sets it on
 * the command, then calls fillParameters with the same flag so that placeholders and parameters
 * match. A _cust_op_flag of 99 then replaces the text with a filtered, paged query. Inserts list
 * only non-null fields, and flag-2 updates list only fields that differ from their baseline.
 */
#pragma warning disable 1591

namespace ZalviRo.wms.Data.Model {
	/// <summary>
	///  ErpGoods_base_Imp数据实例类
	/// </summary>
	[System.Serializable]
	internal class ErpGoods_base_Imp:ZalviRo.Data.BaseObject.BaseModel_Imp
	{
		//将datarow数据解析到ErpGoods_base对象
		protected override void datarowToModel(System.Data.DataRow dr,ZalviRo.Data.BaseObject.BaseModel obj){
			// Fills the model passed in from one DataRow; with a null row the object is left as it
			// was. Every column follows the same pattern. A new column needs its own block here,
			// plus matching lines in getFields, getValues, getChangedFields, the flag-10 statement
			// and each per-column parameter list in fillParameters.
			if (dr != null) 
			{
				// The base passes the model as BaseModel, so anything other than an ErpGoods_base
				// makes this cast throw InvalidCastException.
				ErpGoods_base tmpObj = (ErpGoods_base)obj;
				// Columns missing from the row's table are skipped, so a SELECT that returns only
				// some columns still maps. A DBNull value is also skipped, which leaves the field
				// at whatever it held before instead of resetting it to null.
				if(dr.Table.Columns.Contains("entId") && !(dr["entId"] is System.DBNull))
				{
				    // The value goes into both the working field and its O-prefixed twin. The twin
				    // is the baseline that getChangedFields compares against, so a freshly loaded
				    // object yields no SET entries until a working field is altered.
				    tmpObj._entId= dr["entId"].ToString();
				    tmpObj._OentId= dr["entId"].ToString();
			    }
				if(dr.Table.Columns.Contains("goodsId") && !(dr["goodsId"] is System.DBNull))
				{
				    tmpObj._goodsId= dr["goodsId"].ToString();
				    tmpObj._OgoodsId= dr["goodsId"].ToString();
			    }
				if(dr.Table.Columns.Contains("goodsName") && !(dr["goodsName"] is System.DBNull))
				{
				    tmpObj._goodsName= dr["goodsName"].ToString();
				    tmpObj._OgoodsName= dr["goodsName"].ToString();
			    }
				if(dr.Table.Columns.Contains("manufacturer") && !(dr["manufacturer"] is System.DBNull))
				{
				    tmpObj._manufacturer= dr["manufacturer"].ToString();
				    tmpObj._Omanufacturer= dr["manufacturer"].ToString();
			    }
				if(dr.Table.Columns.Contains("spec") && !(dr["spec"] is System.DBNull))
				{
				    tmpObj._spec= dr["spec"].ToString();
				    tmpObj._Ospec= dr["spec"].ToString();
			    }
				if(dr.Table.Columns.Contains("unit") && !(dr["unit"] is System.DBNull))
				{
				    tmpObj._unit= dr["unit"].ToString();
				    tmpObj._Ounit= dr["unit"].ToString();
			    }
				if(dr.Table.Columns.Contains("type") && !(dr["type"] is System.DBNull))
				{
				    tmpObj._type= dr["type"].ToString();
				    tmpObj._Otype= dr["type"].ToString();
			    }
				if(dr.Table.Columns.Contains("regeditCode") && !(dr["regeditCode"] is System.DBNull))
				{
				    tmpObj._regeditCode= dr["regeditCode"].ToString();
				    tmpObj._OregeditCode= dr["regeditCode"].ToString();
			    }
				if(dr.Table.Columns.Contains("bigCount") && !(dr["bigCount"] is System.DBNull))
				{
				    // Integer columns are read through their text form. Text that is not a whole
				    // Int32, such as "2.5", makes Convert.ToInt32 throw FormatException, and a
				    // value beyond 2147483647 throws OverflowException. Either one stops the
				    // mapping partway, with earlier fields already set.
				    tmpObj._bigCount= System.Convert.ToInt32(dr["bigCount"].ToString());
				    tmpObj._ObigCount= System.Convert.ToInt32(dr["bigCount"].ToString());
			    }
				if(dr.Table.Columns.Contains("middleCount") && !(dr["middleCount"] is System.DBNull))
				{
				    tmpObj._middleCount= System.Convert.ToInt32(dr["middleCount"].ToString());
				    tmpObj._OmiddleCount= System.Convert.ToInt32(dr["middleCount"].ToString());
			    }
				if(dr.Table.Columns.Contains("address") && !(dr["address"] is System.DBNull))
				{
				    tmpObj._address= dr["address"].ToString();
				    tmpObj._Oaddress= dr["address"].ToString();
			    }
				if(dr.Table.Columns.Contains("station") && !(dr["station"] is System.DBNull))
				{
				    tmpObj._station= dr["station"].ToString();
				    tmpObj._Ostation= dr["station"].ToString();
			    }
				if(dr.Table.Columns.Contains("weight") && !(dr["weight"] is System.DBNull))
				{
				    // Decimal columns also round-trip through ToString. The formatting and
				    // Convert.ToDecimal both use the current culture, so 1.25 becomes "1.25" or
				    // "1,25" and parses back to 1.25 either way.
				    tmpObj._weight= System.Convert.ToDecimal(dr["weight"].ToString());
				    tmpObj._Oweight= System.Convert.ToDecimal(dr["weight"].ToString());
			    }
				if(dr.Table.Columns.Contains("drug_code") && !(dr["drug_code"] is System.DBNull))
				{
				    tmpObj._drug_code= dr["drug_code"].ToString();
				    tmpObj._Odrug_code= dr["drug_code"].ToString();
			    }
				if(dr.Table.Columns.Contains("isDouChk") && !(dr["isDouChk"] is System.DBNull))
				{
				    tmpObj._isDouChk= dr["isDouChk"].ToString();
				    tmpObj._OisDouChk= dr["isDouChk"].ToString();
			    }
				if(dr.Table.Columns.Contains("barCode") && !(dr["barCode"] is System.DBNull))
				{
				    tmpObj._barCode= dr["barCode"].ToString();
				    tmpObj._ObarCode= dr["barCode"].ToString();
			    }
				if(dr.Table.Columns.Contains("pinYin") && !(dr["pinYin"] is System.DBNull))
				{
				    tmpObj._pinYin= dr["pinYin"].ToString();
				    tmpObj._OpinYin= dr["pinYin"].ToString();
			    }
				if(dr.Table.Columns.Contains("chang") && !(dr["chang"] is System.DBNull))
				{
				    tmpObj._chang= System.Convert.ToDecimal(dr["chang"].ToString());
				    tmpObj._Ochang= System.Convert.ToDecimal(dr["chang"].ToString());
			    }
				if(dr.Table.Columns.Contains("kuan") && !(dr["kuan"] is System.DBNull))
				{
				    tmpObj._kuan= System.Convert.ToDecimal(dr["kuan"].ToString());
				    tmpObj._Okuan= System.Convert.ToDecimal(dr["kuan"].ToString());
			    }
				if(dr.Table.Columns.Contains("gao") && !(dr["gao"] is System.DBNull))
				{
				    tmpObj._gao= System.Convert.ToDecimal(dr["gao"].ToString());
				    tmpObj._Ogao= System.Convert.ToDecimal(dr["gao"].ToString());
			    }
				if(dr.Table.Columns.Contains("curCycle") && !(dr["curCycle"] is System.DBNull))
				{
				    tmpObj._curCycle= System.Convert.ToInt32(dr["curCycle"].ToString());
				    tmpObj._OcurCycle= System.Convert.ToInt32(dr["curCycle"].ToString());
			    }
				if(dr.Table.Columns.Contains("isimport") && !(dr["isimport"] is System.DBNull))
				{
				    // Convert.ToBoolean on a string accepts only "True" or "False", ignoring case.
				    // A bit column yields a bool whose text is exactly one of these, but a column
				    // holding text such as "1" would throw FormatException.
				    tmpObj._isimport= System.Convert.ToBoolean(dr["isimport"].ToString());
				    tmpObj._Oisimport= System.Convert.ToBoolean(dr["isimport"].ToString());
			    }
				if(dr.Table.Columns.Contains("shortName") && !(dr["shortName"] is System.DBNull))
				{
				    tmpObj._shortName= dr["shortName"].ToString();
				    tmpObj._OshortName= dr["shortName"].ToString();
			    }
				if(dr.Table.Columns.Contains("expiryDays") && !(dr["expiryDays"] is System.DBNull))
				{
				    tmpObj._expiryDays= System.Convert.ToInt32(dr["expiryDays"].ToString());
				    tmpObj._OexpiryDays= System.Convert.ToInt32(dr["expiryDays"].ToString());
			    }
				if(dr.Table.Columns.Contains("price") && !(dr["price"] is System.DBNull))
				{
				    tmpObj._price= System.Convert.ToDecimal(dr["price"].ToString());
				    tmpObj._Oprice= System.Convert.ToDecimal(dr["price"].ToString());
			    }
				if(dr.Table.Columns.Contains("minOperateCount") && !(dr["minOperateCount"] is System.DBNull))
				{
				    tmpObj._minOperateCount= System.Convert.ToInt32(dr["minOperateCount"].ToString());
				    tmpObj._OminOperateCount= System.Convert.ToInt32(dr["minOperateCount"].ToString());
			    }
				if(dr.Table.Columns.Contains("packingUnit") && !(dr["packingUnit"] is System.DBNull))
				{
				    tmpObj._packingUnit= dr["packingUnit"].ToString();
				    tmpObj._OpackingUnit= dr["packingUnit"].ToString();
			    }
				if(dr.Table.Columns.Contains("minOperateUnit") && !(dr["minOperateUnit"] is System.DBNull))
				{
				    tmpObj._minOperateUnit= dr["minOperateUnit"].ToString();
				    tmpObj._OminOperateUnit= dr["minOperateUnit"].ToString();
			    }
				if(dr.Table.Columns.Contains("isZhitong") && !(dr["isZhitong"] is System.DBNull))
				{
				    // isZhitong is read as an Int32, unlike isimport and isQc, which are read as
				    // Booleans; isManufacture and messureModel are also Int32. The conversion
				    // chosen here must match what the column holds.
				    tmpObj._isZhitong= System.Convert.ToInt32(dr["isZhitong"].ToString());
				    tmpObj._OisZhitong= System.Convert.ToInt32(dr["isZhitong"].ToString());
			    }
				if(dr.Table.Columns.Contains("isQc") && !(dr["isQc"] is System.DBNull))
				{
				    tmpObj._isQc= System.Convert.ToBoolean(dr["isQc"].ToString());
				    tmpObj._OisQc= System.Convert.ToBoolean(dr["isQc"].ToString());
			    }
				if(dr.Table.Columns.Contains("isManufacture") && !(dr["isManufacture"] is System.DBNull))
				{
				    tmpObj._isManufacture= System.Convert.ToInt32(dr["isManufacture"].ToString());
				    tmpObj._OisManufacture= System.Convert.ToInt32(dr["isManufacture"].ToString());
			    }
				if(dr.Table.Columns.Contains("messureModel") && !(dr["messureModel"] is System.DBNull))
				{
				    tmpObj._messureModel= System.Convert.ToInt32(dr["messureModel"].ToString());
				    tmpObj._OmessureModel= System.Convert.ToInt32(dr["messureModel"].ToString());
			    }
				if(dr.Table.Columns.Contains("approvedBy") && !(dr["approvedBy"] is System.DBNull))
				{
				    tmpObj._approvedBy= dr["approvedBy"].ToString();
				    tmpObj._OapprovedBy= dr["approvedBy"].ToString();
			    }
				if(dr.Table.Columns.Contains("region") && !(dr["region"] is System.DBNull))
				{
				    tmpObj._region= dr["region"].ToString();
				    tmpObj._Oregion= dr["region"].ToString();
			    }
		    }
	    }
		//根据不同的_op_flag，生成sqlcommand语句
		protected override void CmdPrepare(System.Data.SqlClient.SqlCommand oraCmd)
		{
			// modelObj is the model held by the base class. Every branch below and fillParameters
			// read from this one cast object.
			ErpGoods_base tmpObj = (ErpGoods_base)modelObj;

			//插入单条语句
			if (_op_flag == 1)
			{
   				// The insert lists only the columns whose working field is non-null. For example,
   				// with only entId and goodsName set this yields INSERT INTO
   				// dbo.T_ERPGOODS(ENTID,GOODSNAME) VALUES(@ENTID,@GOODSNAME ). Columns left out get
   				// their column default or NULL.
   				_strSql = "INSERT INTO dbo.T_ERPGOODS({0}) VALUES({1} )";
  				_strSql = string.Format(_strSql, getFields(tmpObj),  getValues(tmpObj) );
			}
			//按modal中所有不同字段进行更新
			if (_op_flag == 2)
			{
  				// getChangedFields returns text beginning " set", which fills the slot before
  				// WHERE. For example, a changed price gives UPDATE dbo.T_ERPGOODS  set PRICE  =
  				// @PRICE WHERE ID = @ID.
  				_strSql = "UPDATE dbo.T_ERPGOODS {0} WHERE ID = @ID";
  				string changedFields = getChangedFields(tmpObj);
  				// With no changed field the command stays empty, and nothing runs.
  				_strSql = changedFields == " set" ? "" : string.Format(_strSql, changedFields);
			}
			//修改单条语句
			if (_op_flag == 10)
			{
   				 // Every listed column is set from the current model, changed or not, and the
   				 // baselines are ignored.
   				 _strSql="UPDATE dbo.T_ERPGOODS SET ENTID = @ENTID,GOODSID = @GOODSID,GOODSNAME = @GOODSNAME,MANUFACTURER = @MANUFACTURER,SPEC = @SPEC,UNIT = @UNIT,TYPE = @TYPE,REGEDITCODE = @REGEDITCODE,BIGCOUNT = @BIGCOUNT,MIDDLECOUNT = @MIDDLECOUNT,ADDRESS = @ADDRESS,STATION = @STATION,WEIGHT = @WEIGHT,DRUG_CODE = @DRUG_CODE,ISDOUCHK = @ISDOUCHK,BARCODE = @BARCODE,PINYIN = @PINYIN,CHANG = @CHANG,KUAN = @KUAN,GAO = @GAO,CURCYCLE = @CURCYCLE,ISIMPORT = @ISIMPORT,SHORTNAME = @SHORTNAME,EXPIRYDAYS = @EXPIRYDAYS,PRICE = @PRICE,MINOPERATECOUNT = @MINOPERATECOUNT,PACKINGUNIT = @PACKINGUNIT,MINOPERATEUNIT = @MINOPERATEUNIT,ISZHITONG = @ISZHITONG,ISQC = @ISQC,ISMANUFACTURE = @ISMANUFACTURE,MESSUREMODEL = @MESSUREMODEL,APPROVEDBY = @APPROVEDBY,REGION = @REGION  WHERE ID = @ID";
			}
			//删除单条语句
			if (_op_flag == 3)
			{
				 // Removes the row physically by ID, whereas the reads below return only rows
				 // whose DR is 1.
				 _strSql="delete from dbo.T_ERPGOODS  WHERE ID = @ID";
			}
			//取单条语句
			if (_op_flag == 4)
			{
				 _strSql="SELECT * FROM dbo.T_ERPGOODS  WHERE ID = @ID";
			}
			//取所有logicDelete
			if (_op_flag == 5)
			{
 				// Without a positive rownumEnd, every DR = 1 row is returned in one result.
 				_strSql="SELECT * FROM dbo.T_ERPGOODS  WHERE DR =1 ";
 				// With paging, rows are numbered 1, 2, ... in descending ID order, and BETWEEN
 				// includes both ends; start 1 and end 20 returns the 20 highest IDs.
 				// fillParameters adds @START and @END under the same rownumEnd test, so the two
 				// conditions must stay in step.
 				if (rownumEnd > 0)
 					_strSql="SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_ERPGOODS WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
			}
			//返回表所有行
			if (_op_flag == 7)
			{
 				// Both statements run in one batch, so the reader gets the rows first and their
 				// count as a second result set.
 				_strSql="SELECT * FROM dbo.T_ERPGOODS   WHERE DR =1";
				_strSql=_strSql +";SELECT COUNT(*) FROM T_ERPGOODS  WHERE DR =1";
			}
			//返回指定查询条件的最大值
			if (_op_flag == 8)
			{
 				// Yields the highest ID among DR = 1 rows, or NULL when there are none.
 				_strSql="SELECT MAX(ID)  FROM dbo.T_ERPGOODS   WHERE DR =1";
			}
			//返回指定查询条件的总行数
			if(_op_flag==9)
			{
 				// Counts DR = 1 rows; fillParameters has no case for 9, so no parameters are
 				// added.
 				_strSql="SELECT COUNT(*) FROM T_ERPGOODS  WHERE DR =1";
			}
			// The text is set before parameters are added. The custom branch below may replace the
			// text, but it keeps the parameters already attached.
			oraCmd.CommandText = _strSql;
			fillParameters(oraCmd, tmpObj);
			// _cust_op_flag is applied after the standard flag, so a value of 99 overrides
			// whatever statement _op_flag chose.
			switch (_cust_op_flag)
			{
				case 99:
					// The first entry of tmpObj.CmdParameters is appended as raw SQL after "WHERE
					// DR = 1 ", so it must be empty or start with something like "AND ...". The
					// same text filters both the page and the count, and ROW_NUMBER numbers only
					// the rows that pass it.
					_strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM T_ERPGOODS  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
					// Wrapping the query lets the window test use sortNo, which a window-function
					// alias cannot be in the inner WHERE. For example, start 11 and end 20 returns
					// the second page of ten, highest IDs first.
					_strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
					// The count runs over the whole filtered set, not the page, and gives the
					// total across all pages as a second result set.
					_strSql += ";SELECT COUNT(*) FROM T_ERPGOODS  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
					oraCmd.CommandText = _strSql;
					// These are added here because fillParameters adds @START and @END only for
					// _op_flag 5.
					oraCmd.Parameters.AddWithValue("@START", _rownumStart);
					oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
					break;
			}
		}

		//根据不为null的数据项生成插入的sql指令字段部分1
		private string getFields(ErpGoods_base tmpObj)
		{
			// Builds the column list for flag 1 in a fixed order, which getValues and the flag-1
			// branch of fillParameters repeat field for field. Each non-null field adds "NAME,"
			// and the final comma is cut off. If every field is null, the string is empty and
			// Substring(0, -1) throws ArgumentOutOfRangeException, so an insert needs at least one
			// non-null field.
			string fieldsStr = "";
			fieldsStr += (tmpObj._entId == null)?"":"ENTID,";
			fieldsStr += (tmpObj._goodsId == null)?"":"GOODSID,";
			fieldsStr += (tmpObj._goodsName == null)?"":"GOODSNAME,";
			fieldsStr += (tmpObj._manufacturer == null)?"":"MANUFACTURER,";
			fieldsStr += (tmpObj._spec == null)?"":"SPEC,";
			fieldsStr += (tmpObj._unit == null)?"":"UNIT,";
			fieldsStr += (tmpObj._type == null)?"":"TYPE,";
			fieldsStr += (tmpObj._regeditCode == null)?"":"REGEDITCODE,";
			fieldsStr += (tmpObj._bigCount == null)?"":"BIGCOUNT,";
			fieldsStr += (tmpObj._middleCount == null)?"":"MIDDLECOUNT,";
			fieldsStr += (tmpObj._address == null)?"":"ADDRESS,";
			fieldsStr += (tmpObj._station == null)?"":"STATION,";
			fieldsStr += (tmpObj._weight == null)?"":"WEIGHT,";
			fieldsStr += (tmpObj._drug_code == null)?"":"DRUG_CODE,";
			fieldsStr += (tmpObj._isDouChk == null)?"":"ISDOUCHK,";
			fieldsStr += (tmpObj._barCode == null)?"":"BARCODE,";
			fieldsStr += (tmpObj._pinYin == null)?"":"PINYIN,";
			fieldsStr += (tmpObj._chang == null)?"":"CHANG,";
			fieldsStr += (tmpObj._kuan == null)?"":"KUAN,";
			fieldsStr += (tmpObj._gao == null)?"":"GAO,";
			fieldsStr += (tmpObj._curCycle == null)?"":"CURCYCLE,";
			fieldsStr += (tmpObj._isimport == null)?"":"ISIMPORT,";
			fieldsStr += (tmpObj._shortName == null)?"":"SHORTNAME,";
			fieldsStr += (tmpObj._expiryDays == null)?"":"EXPIRYDAYS,";
			fieldsStr += (tmpObj._price == null)?"":"PRICE,";
			fieldsStr += (tmpObj._minOperateCount == null)?"":"MINOPERATECOUNT,";
			fieldsStr += (tmpObj._packingUnit == null)?"":"PACKINGUNIT,";
			fieldsStr += (tmpObj._minOperateUnit == null)?"":"MINOPERATEUNIT,";
			fieldsStr += (tmpObj._isZhitong == null)?"":"ISZHITONG,";
			fieldsStr += (tmpObj._isQc == null)?"":"ISQC,";
			fieldsStr += (tmpObj._isManufacture == null)?"":"ISMANUFACTURE,";
			fieldsStr += (tmpObj._messureModel == null)?"":"MESSUREMODEL,";
			fieldsStr += (tmpObj._approvedBy == null)?"":"APPROVEDBY,";
			fieldsStr += (tmpObj._region == null)?"":"REGION,";
 			// Only the last character is removed, and with any field included that character is
 			// the trailing comma.
 			return fieldsStr.Substring(0,fieldsStr.Length - 1);
		}

		//根据不为null的数据项生成插入的sql指令值部分2
		private string getValues(ErpGoods_base tmpObj)
		{
			// Builds the placeholder list for the same insert, using the same null tests and order
			// as getFields so that the nth column receives the nth placeholder. For example, with
			// entId and price set this gives "@ENTID,@PRICE".
			string valueStr = "";
			valueStr += (tmpObj._entId == null)?"":"@ENTID,";
			valueStr += (tmpObj._goodsId == null)?"":"@GOODSID,";
			valueStr += (tmpObj._goodsName == null)?"":"@GOODSNAME,";
			valueStr += (tmpObj._manufacturer == null)?"":"@MANUFACTURER,";
			valueStr += (tmpObj._spec == null)?"":"@SPEC,";
			valueStr += (tmpObj._unit == null)?"":"@UNIT,";
			valueStr += (tmpObj._type == null)?"":"@TYPE,";
			valueStr += (tmpObj._regeditCode == null)?"":"@REGEDITCODE,";
			valueStr += (tmpObj._bigCount == null)?"":"@BIGCOUNT,";
			valueStr += (tmpObj._middleCount == null)?"":"@MIDDLECOUNT,";
			valueStr += (tmpObj._address == null)?"":"@ADDRESS,";
			valueStr += (tmpObj._station == null)?"":"@STATION,";
			valueStr += (tmpObj._weight == null)?"":"@WEIGHT,";
			valueStr += (tmpObj._drug_code == null)?"":"@DRUG_CODE,";
			valueStr += (tmpObj._isDouChk == null)?"":"@ISDOUCHK,";
			valueStr += (tmpObj._barCode == null)?"":"@BARCODE,";
			valueStr += (tmpObj._pinYin == null)?"":"@PINYIN,";
			valueStr += (tmpObj._chang == null)?"":"@CHANG,";
			valueStr += (tmpObj._kuan == null)?"":"@KUAN,";
			valueStr += (tmpObj._gao == null)?"":"@GAO,";
			valueStr += (tmpObj._curCycle == null)?"":"@CURCYCLE,";
			valueStr += (tmpObj._isimport == null)?"":"@ISIMPORT,";
			valueStr += (tmpObj._shortName == null)?"":"@SHORTNAME,";
			valueStr += (tmpObj._expiryDays == null)?"":"@EXPIRYDAYS,";
			valueStr += (tmpObj._price == null)?"":"@PRICE,";
			valueStr += (tmpObj._minOperateCount == null)?"":"@MINOPERATECOUNT,";
			valueStr += (tmpObj._packingUnit == null)?"":"@PACKINGUNIT,";
			valueStr += (tmpObj._minOperateUnit == null)?"":"@MINOPERATEUNIT,";
			valueStr += (tmpObj._isZhitong == null)?"":"@ISZHITONG,";
			valueStr += (tmpObj._isQc == null)?"":"@ISQC,";
			valueStr += (tmpObj._isManufacture == null)?"":"@ISMANUFACTURE,";
			valueStr += (tmpObj._messureModel == null)?"":"@MESSUREMODEL,";
			valueStr += (tmpObj._approvedBy == null)?"":"@APPROVEDBY,";
			valueStr += (tmpObj._region == null)?"":"@REGION,";
 			return valueStr.Substring(0,valueStr.Length - 1);
		}


		//根据变化的ErpGoods_base数据项生成Update的sql指令字段部分3
		private string getChangedFields(ErpGoods_base tmpObj)
		{
			//临时保存sql字符串
			string changedStr = " set ";

			// Each field whose working value differs from its O-prefixed baseline adds "NAME  =
			// @NAME,"; strings compare by content with !=. Trimming the last character removes the
			// trailing comma, or turns " set " into " set" when nothing differs, which CmdPrepare
			// checks for. For example, changed spec and unit give " set SPEC  = @SPEC,UNIT  =
			// @UNIT".
			if(tmpObj._entId != tmpObj._OentId)
			{
				changedStr += "ENTID  = @ENTID,";
			}
			if(tmpObj._goodsId != tmpObj._OgoodsId)
			{
				changedStr += "GOODSID  = @GOODSID,";
			}
			if(tmpObj._goodsName != tmpObj._OgoodsName)
			{
				changedStr += "GOODSNAME  = @GOODSNAME,";
			}
			if(tmpObj._manufacturer != tmpObj._Omanufacturer)
			{
				changedStr += "MANUFACTURER  = @MANUFACTURER,";
			}
			if(tmpObj._spec != tmpObj._Ospec)
			{
				changedStr += "SPEC  = @SPEC,";
			}
			if(tmpObj._unit != tmpObj._Ounit)
			{
				changedStr += "UNIT  = @UNIT,";
			}
			if(tmpObj._type != tmpObj._Otype)
			{
				changedStr += "TYPE  = @TYPE,";
			}
			if(tmpObj._regeditCode != tmpObj._OregeditCode)
			{
				changedStr += "REGEDITCODE  = @REGEDITCODE,";
			}
			if(tmpObj._bigCount != tmpObj._ObigCount)
			{
				changedStr += "BIGCOUNT  = @BIGCOUNT,";
			}
			if(tmpObj._middleCount != tmpObj._OmiddleCount)
			{
				changedStr += "MIDDLECOUNT  = @MIDDLECOUNT,";
			}
			if(tmpObj._address != tmpObj._Oaddress)
			{
				changedStr += "ADDRESS  = @ADDRESS,";
			}
			if(tmpObj._station != tmpObj._Ostation)
			{
				changedStr += "STATION  = @STATION,";
			}
			if(tmpObj._weight != tmpObj._Oweight)
			{
				changedStr += "WEIGHT  = @WEIGHT,";
			}
			if(tmpObj._drug_code != tmpObj._Odrug_code)
			{
				changedStr += "DRUG_CODE  = @DRUG_CODE,";
			}
			if(tmpObj._isDouChk != tmpObj._OisDouChk)
			{
				changedStr += "ISDOUCHK  = @ISDOUCHK,";
			}
			if(tmpObj._barCode != tmpObj._ObarCode)
			{
				changedStr += "BARCODE  = @BARCODE,";
			}
			if(tmpObj._pinYin != tmpObj._OpinYin)
			{
				changedStr += "PINYIN  = @PINYIN,";
			}
			if(tmpObj._chang != tmpObj._Ochang)
			{
				changedStr += "CHANG  = @CHANG,";
			}
			if(tmpObj._kuan != tmpObj._Okuan)
			{
				changedStr += "KUAN  = @KUAN,";
			}
			if(tmpObj._gao != tmpObj._Ogao)
			{
				changedStr += "GAO  = @GAO,";
			}
			if(tmpObj._curCycle != tmpObj._OcurCycle)
			{
				changedStr += "CURCYCLE  = @CURCYCLE,";
			}
			if(tmpObj._isimport != tmpObj._Oisimport)
			{
				changedStr += "ISIMPORT  = @ISIMPORT,";
			}
			if(tmpObj._shortName != tmpObj._OshortName)
			{
				changedStr += "SHORTNAME  = @SHORTNAME,";
			}
			if(tmpObj._expiryDays != tmpObj._OexpiryDays)
			{
				changedStr += "EXPIRYDAYS  = @EXPIRYDAYS,";
			}
			if(tmpObj._price != tmpObj._Oprice)
			{
				changedStr += "PRICE  = @PRICE,";
			}
			if(tmpObj._minOperateCount != tmpObj._OminOperateCount)
			{
				changedStr += "MINOPERATECOUNT  = @MINOPERATECOUNT,";
			}
			if(tmpObj._packingUnit != tmpObj._OpackingUnit)
			{
				changedStr += "PACKINGUNIT  = @PACKINGUNIT,";
			}
			if(tmpObj._minOperateUnit != tmpObj._OminOperateUnit)
			{
				changedStr += "MINOPERATEUNIT  = @MINOPERATEUNIT,";
			}
			if(tmpObj._isZhitong != tmpObj._OisZhitong)
			{
				changedStr += "ISZHITONG  = @ISZHITONG,";
			}
			if(tmpObj._isQc != tmpObj._OisQc)
			{
				changedStr += "ISQC  = @ISQC,";
			}
			if(tmpObj._isManufacture != tmpObj._OisManufacture)
			{
				changedStr += "ISMANUFACTURE  = @ISMANUFACTURE,";
			}
			if(tmpObj._messureModel != tmpObj._OmessureModel)
			{
				changedStr += "MESSUREMODEL  = @MESSUREMODEL,";
			}
			if(tmpObj._approvedBy != tmpObj._OapprovedBy)
			{
				changedStr += "APPROVEDBY  = @APPROVEDBY,";
			}
			if(tmpObj._region != tmpObj._Oregion)
			{
				changedStr += "REGION  = @REGION,";
			}
			return changedStr.Substring(0, changedStr.Length - 1);
		}

		//根据OP，生成需要替换指令字符串中的参数实际值
		private void fillParameters(System.Data.SqlClient.SqlCommand oraCmd,ErpGoods_base tmpObj)
		{
			// Adds the parameters for the statement CmdPrepare chose under the same _op_flag.
			// Flags without a case here, such as 9, get no parameters.
			switch (_op_flag)
			{
				case 3:
				case 4:
					// Delete and single-row select both bind only the row ID.
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
 					break;
	
			    case 8:
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
 					break;
			    case 5:
					// This is the same condition CmdPrepare uses to choose the paged statement, so
					// the placeholders exist exactly when these parameters are added.
					if (rownumEnd > 0)
					{
  						oraCmd.Parameters.AddWithValue("@START",_rownumStart);
  						oraCmd.Parameters.AddWithValue("@END",_rownumEnd);
					}
					break;

				// These statements contain no placeholders.
				case 0:
				case 7:
			        break;

				case 2:
					// Every column is bound, not only the changed ones, so whichever subset
					// getChangedFields put in the SET clause finds its value. Parameters the
					// statement text does not mention are not used by it.
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
     				oraCmd.Parameters.AddWithValue("@ENTID",VerifyDbnull(tmpObj._entId));
     				oraCmd.Parameters.AddWithValue("@GOODSID",VerifyDbnull(tmpObj._goodsId));
     				oraCmd.Parameters.AddWithValue("@GOODSNAME",VerifyDbnull(tmpObj._goodsName));
     				oraCmd.Parameters.AddWithValue("@MANUFACTURER",VerifyDbnull(tmpObj._manufacturer));
     				oraCmd.Parameters.AddWithValue("@SPEC",VerifyDbnull(tmpObj._spec));
     				oraCmd.Parameters.AddWithValue("@UNIT",VerifyDbnull(tmpObj._unit));
     				oraCmd.Parameters.AddWithValue("@TYPE",VerifyDbnull(tmpObj._type));
     				oraCmd.Parameters.AddWithValue("@REGEDITCODE",VerifyDbnull(tmpObj._regeditCode));
     				oraCmd.Parameters.AddWithValue("@BIGCOUNT",VerifyDbnull(tmpObj._bigCount));
     				oraCmd.Parameters.AddWithValue("@MIDDLECOUNT",VerifyDbnull(tmpObj._middleCount));
     				oraCmd.Parameters.AddWithValue("@ADDRESS",VerifyDbnull(tmpObj._address));
     				oraCmd.Parameters.AddWithValue("@STATION",VerifyDbnull(tmpObj._station));
     				oraCmd.Parameters.AddWithValue("@WEIGHT",VerifyDbnull(tmpObj._weight));
     				oraCmd.Parameters.AddWithValue("@DRUG_CODE",VerifyDbnull(tmpObj._drug_code));
     				oraCmd.Parameters.AddWithValue("@ISDOUCHK",VerifyDbnull(tmpObj._isDouChk));
     				oraCmd.Parameters.AddWithValue("@BARCODE",VerifyDbnull(tmpObj._barCode));
     				oraCmd.Parameters.AddWithValue("@PINYIN",VerifyDbnull(tmpObj._pinYin));
     				oraCmd.Parameters.AddWithValue("@CHANG",VerifyDbnull(tmpObj._chang));
     				oraCmd.Parameters.AddWithValue("@KUAN",VerifyDbnull(tmpObj._kuan));
     				oraCmd.Parameters.AddWithValue("@GAO",VerifyDbnull(tmpObj._gao));
     				oraCmd.Parameters.AddWithValue("@CURCYCLE",VerifyDbnull(tmpObj._curCycle));
     				oraCmd.Parameters.AddWithValue("@ISIMPORT",VerifyDbnull(tmpObj._isimport));
     				oraCmd.Parameters.AddWithValue("@SHORTNAME",VerifyDbnull(tmpObj._shortName));
     				oraCmd.Parameters.AddWithValue("@EXPIRYDAYS",VerifyDbnull(tmpObj._expiryDays));
     				oraCmd.Parameters.AddWithValue("@PRICE",VerifyDbnull(tmpObj._price));
     				oraCmd.Parameters.AddWithValue("@MINOPERATECOUNT",VerifyDbnull(tmpObj._minOperateCount));
     				oraCmd.Parameters.AddWithValue("@PACKINGUNIT",VerifyDbnull(tmpObj._packingUnit));
     				oraCmd.Parameters.AddWithValue("@MINOPERATEUNIT",VerifyDbnull(tmpObj._minOperateUnit));
     				oraCmd.Parameters.AddWithValue("@ISZHITONG",VerifyDbnull(tmpObj._isZhitong));
     				oraCmd.Parameters.AddWithValue("@ISQC",VerifyDbnull(tmpObj._isQc));
     				oraCmd.Parameters.AddWithValue("@ISMANUFACTURE",VerifyDbnull(tmpObj._isManufacture));
     				oraCmd.Parameters.AddWithValue("@MESSUREMODEL",VerifyDbnull(tmpObj._messureModel));
     				oraCmd.Parameters.AddWithValue("@APPROVEDBY",VerifyDbnull(tmpObj._approvedBy));
     				oraCmd.Parameters.AddWithValue("@REGION",VerifyDbnull(tmpObj._region));
					break;
	
				case 10:
					// These match the full flag-10 statement, which names every column, so a
					// column added there needs a line here too.
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID);
 					oraCmd.Parameters.AddWithValue("@ENTID",VerifyDbnull(tmpObj._entId));
 					oraCmd.Parameters.AddWithValue("@GOODSID",VerifyDbnull(tmpObj._goodsId));
 					oraCmd.Parameters.AddWithValue("@GOODSNAME",VerifyDbnull(tmpObj._goodsName));
 					oraCmd.Parameters.AddWithValue("@MANUFACTURER",VerifyDbnull(tmpObj._manufacturer));
 					oraCmd.Parameters.AddWithValue("@SPEC",VerifyDbnull(tmpObj._spec));
 					oraCmd.Parameters.AddWithValue("@UNIT",VerifyDbnull(tmpObj._unit));
 					oraCmd.Parameters.AddWithValue("@TYPE",VerifyDbnull(tmpObj._type));
 					oraCmd.Parameters.AddWithValue("@REGEDITCODE",VerifyDbnull(tmpObj._regeditCode));
 					oraCmd.Parameters.AddWithValue("@BIGCOUNT",VerifyDbnull(tmpObj._bigCount));
 					oraCmd.Parameters.AddWithValue("@MIDDLECOUNT",VerifyDbnull(tmpObj._middleCount));
 					oraCmd.Parameters.AddWithValue("@ADDRESS",VerifyDbnull(tmpObj._address));
 					oraCmd.Parameters.AddWithValue("@STATION",VerifyDbnull(tmpObj._station));
 					oraCmd.Parameters.AddWithValue("@WEIGHT",VerifyDbnull(tmpObj._weight));
 					oraCmd.Parameters.AddWithValue("@DRUG_CODE",VerifyDbnull(tmpObj._drug_code));
 					oraCmd.Parameters.AddWithValue("@ISDOUCHK",VerifyDbnull(tmpObj._isDouChk));
 					oraCmd.Parameters.AddWithValue("@BARCODE",VerifyDbnull(tmpObj._barCode));
 					oraCmd.Parameters.AddWithValue("@PINYIN",VerifyDbnull(tmpObj._pinYin));
 					oraCmd.Parameters.AddWithValue("@CHANG",VerifyDbnull(tmpObj._chang));
 					oraCmd.Parameters.AddWithValue("@KUAN",VerifyDbnull(tmpObj._kuan));
 					oraCmd.Parameters.AddWithValue("@GAO",VerifyDbnull(tmpObj._gao));
 					oraCmd.Parameters.AddWithValue("@CURCYCLE",VerifyDbnull(tmpObj._curCycle));
 					oraCmd.Parameters.AddWithValue("@ISIMPORT",VerifyDbnull(tmpObj._isimport));
 					oraCmd.Parameters.AddWithValue("@SHORTNAME",VerifyDbnull(tmpObj._shortName));
 					oraCmd.Parameters.AddWithValue("@EXPIRYDAYS",VerifyDbnull(tmpObj._expiryDays));
 					oraCmd.Parameters.AddWithValue("@PRICE",VerifyDbnull(tmpObj._price));
 					oraCmd.Parameters.AddWithValue("@MINOPERATECOUNT",VerifyDbnull(tmpObj._minOperateCount));
 					oraCmd.Parameters.AddWithValue("@PACKINGUNIT",VerifyDbnull(tmpObj._packingUnit));
 					oraCmd.Parameters.AddWithValue("@MINOPERATEUNIT",VerifyDbnull(tmpObj._minOperateUnit));
 					oraCmd.Parameters.AddWithValue("@ISZHITONG",VerifyDbnull(tmpObj._isZhitong));
 					oraCmd.Parameters.AddWithValue("@ISQC",VerifyDbnull(tmpObj._isQc));
 					oraCmd.Parameters.AddWithValue("@ISMANUFACTURE",VerifyDbnull(tmpObj._isManufacture));
 					oraCmd.Parameters.AddWithValue("@MESSUREMODEL",VerifyDbnull(tmpObj._messureModel));
 					oraCmd.Parameters.AddWithValue("@APPROVEDBY",VerifyDbnull(tmpObj._approvedBy));
 					oraCmd.Parameters.AddWithValue("@REGION",VerifyDbnull(tmpObj._region));
					break;

				case 1:
                    // Each parameter is added only when its field is non-null, the same test
                    // getFields and getValues use. The INSERT's placeholders and the attached
                    // parameters are therefore the same set.
                    if (tmpObj._entId != null)
     				    oraCmd.Parameters.AddWithValue("@ENTID",VerifyDbnull(tmpObj._entId));
                    if (tmpObj._goodsId != null)
     				    oraCmd.Parameters.AddWithValue("@GOODSID",VerifyDbnull(tmpObj._goodsId));
                    if (tmpObj._goodsName != null)
     				    oraCmd.Parameters.AddWithValue("@GOODSNAME",VerifyDbnull(tmpObj._goodsName));
                    if (tmpObj._manufacturer != null)
     				    oraCmd.Parameters.AddWithValue("@MANUFACTURER",VerifyDbnull(tmpObj._manufacturer));
                    if (tmpObj._spec != null)
     				    oraCmd.Parameters.AddWithValue("@SPEC",VerifyDbnull(tmpObj._spec));
                    if (tmpObj._unit != null)
     				    oraCmd.Parameters.AddWithValue("@UNIT",VerifyDbnull(tmpObj._unit));
                    if (tmpObj._type != null)
     				    oraCmd.Parameters.AddWithValue("@TYPE",VerifyDbnull(tmpObj._type));
                    if (tmpObj._regeditCode != null)
     				    oraCmd.Parameters.AddWithValue("@REGEDITCODE",VerifyDbnull(tmpObj._regeditCode));
                    if (tmpObj._bigCount != null)
     				    oraCmd.Parameters.AddWithValue("@BIGCOUNT",VerifyDbnull(tmpObj._bigCount));
                    if (tmpObj._middleCount != null)
     				    oraCmd.Parameters.AddWithValue("@MIDDLECOUNT",VerifyDbnull(tmpObj._middleCount));
                    if (tmpObj._address != null)
     				    oraCmd.Parameters.AddWithValue("@ADDRESS",VerifyDbnull(tmpObj._address));
                    if (tmpObj._station != null)
     				    oraCmd.Parameters.AddWithValue("@STATION",VerifyDbnull(tmpObj._station));
                    if (tmpObj._weight != null)
     				    oraCmd.Parameters.AddWithValue("@WEIGHT",VerifyDbnull(tmpObj._weight));
                    if (tmpObj._drug_code != null)
     				    oraCmd.Parameters.AddWithValue("@DRUG_CODE",VerifyDbnull(tmpObj._drug_code));
                    if (tmpObj._isDouChk != null)
     				    oraCmd.Parameters.AddWithValue("@ISDOUCHK",VerifyDbnull(tmpObj._isDouChk));
                    if (tmpObj._barCode != null)
     				    oraCmd.Parameters.AddWithValue("@BARCODE",VerifyDbnull(tmpObj._barCode));
                    if (tmpObj._pinYin != null)
     				    oraCmd.Parameters.AddWithValue("@PINYIN",VerifyDbnull(tmpObj._pinYin));
                    if (tmpObj._chang != null)
     				    oraCmd.Parameters.AddWithValue("@CHANG",VerifyDbnull(tmpObj._chang));
                    if (tmpObj._kuan != null)
     				    oraCmd.Parameters.AddWithValue("@KUAN",VerifyDbnull(tmpObj._kuan));
                    if (tmpObj._gao != null)
     				    oraCmd.Parameters.AddWithValue("@GAO",VerifyDbnull(tmpObj._gao));
                    if (tmpObj._curCycle != null)
     				    oraCmd.Parameters.AddWithValue("@CURCYCLE",VerifyDbnull(tmpObj._curCycle));
                    if (tmpObj._isimport != null)
     				    oraCmd.Parameters.AddWithValue("@ISIMPORT",VerifyDbnull(tmpObj._isimport));
                    if (tmpObj._shortName != null)
     				    oraCmd.Parameters.AddWithValue("@SHORTNAME",VerifyDbnull(tmpObj._shortName));
                    if (tmpObj._expiryDays != null)
     				    oraCmd.Parameters.AddWithValue("@EXPIRYDAYS",VerifyDbnull(tmpObj._expiryDays));
                    if (tmpObj._price != null)
     				    oraCmd.Parameters.AddWithValue("@PRICE",VerifyDbnull(tmpObj._price));
                    if (tmpObj._minOperateCount != null)
     				    oraCmd.Parameters.AddWithValue("@MINOPERATECOUNT",VerifyDbnull(tmpObj._minOperateCount));
                    if (tmpObj._packingUnit != null)
     				    oraCmd.Parameters.AddWithValue("@PACKINGUNIT",VerifyDbnull(tmpObj._packingUnit));
                    if (tmpObj._minOperateUnit != null)
     				    oraCmd.Parameters.AddWithValue("@MINOPERATEUNIT",VerifyDbnull(tmpObj._minOperateUnit));
                    if (tmpObj._isZhitong != null)
     				    oraCmd.Parameters.AddWithValue("@ISZHITONG",VerifyDbnull(tmpObj._isZhitong));
                    if (tmpObj._isQc != null)
     				    oraCmd.Parameters.AddWithValue("@ISQC",VerifyDbnull(tmpObj._isQc));
                    if (tmpObj._isManufacture != null)
     				    oraCmd.Parameters.AddWithValue("@ISMANUFACTURE",VerifyDbnull(tmpObj._isManufacture));
                    if (tmpObj._messureModel != null)
     				    oraCmd.Parameters.AddWithValue("@MESSUREMODEL",VerifyDbnull(tmpObj._messureModel));
                    if (tmpObj._approvedBy != null)
     				    oraCmd.Parameters.AddWithValue("@APPROVEDBY",VerifyDbnull(tmpObj._approvedBy));
                    if (tmpObj._region != null)
     				    oraCmd.Parameters.AddWithValue("@REGION",VerifyDbnull(tmpObj._region));
					break;
			}

		}
		/// <summary>
		///  数据库实例类型
		/// </summary>
		protected override ZalviRo.Utils.enumDbInstance instance
        {
            get
            {
                // Returns the WMS member on every call, whatever the model or flags hold.
                return ZalviRo.Utils.enumDbInstance.WMS;
            }
        }
	}
}
#pragma warning restore 1591
