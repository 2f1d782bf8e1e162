/*
 * Maps rows of the T_WMSINREQUESTDETAIL table to and from a WmsInRequestDetail_base model and
 * prepares the SqlCommand text and parameters for each operation code. datarowToModel copies each
 * column into two model fields: the working value and an O-prefixed snapshot. Later,
 * getChangedFields compares the two so that an update writes only the columns that differ.
 * CmdPrepare reads the inherited _op_flag and modelObj, so both must be set before it runs. It
 * chooses or builds the SQL, then calls fillParameters, which switches on the same _op_flag so
 * each statement's placeholders get their values.
 */
using System.Data.SqlClient;
using System.Data;
using System;
using System.Data.OleDb;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// Serializable, and bound to the wms0 instance through the override at the end of the class.
    /// It holds no state of its own beyond what BaseModel_Imp supplies.
    /// </summary>
    [Serializable]
    internal class WmsInRequestDetail_base_Imp : ZalviRo.Data.BaseObject.BaseModel_Imp
    {

        /// <summary>
        /// Fills obj, which must actually be a WmsInRequestDetail_base or the cast below throws
        /// InvalidCastException. A null row leaves obj untouched.
        /// </summary>
        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            if (dr != null)
            {
                // Every column is copied only when the result set has that column and its value is
                // not DBNull. A partial SELECT or a NULL cell therefore leaves the model field at
                // whatever value it already held.
                WmsInRequestDetail_base tmpObj = (WmsInRequestDetail_base)obj;
				// ID is set through the property and has no O-prefixed snapshot. It is never part
				// of a SET list, only of the WHERE clause.
				if (dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull))
                {
                    tmpObj.ID = (int)Convert.ToInt32(dr["id"].ToString());
                }
				// Working and snapshot fields get the same value here, so a freshly loaded model
				// shows no changes. For example, validId 5 sets both fields to 5; if a caller
				// later sets _validId to 7, getChangedFields emits a VALIDID assignment.
				if (dr.Table.Columns.Contains("validId") && !(dr["validId"] is DBNull))
                {
                    tmpObj._validId = (int)Convert.ToInt32(dr["validId"].ToString());
                    tmpObj._OvalidId = (int)Convert.ToInt32(dr["validId"].ToString());
                }
				// String columns go through ToString, so the stored text is taken as is, with no
				// trimming or length check.
				if (dr.Table.Columns.Contains("flowNo") && !(dr["flowNo"] is DBNull))
                {
                    tmpObj._flowNo = (string)dr["flowNo"].ToString();
                    tmpObj._OflowNo = (string)dr["flowNo"].ToString();
                }
				if (dr.Table.Columns.Contains("preInOrder") && !(dr["preInOrder"] is DBNull))
                {
                    tmpObj._preInOrder = (string)dr["preInOrder"].ToString();
                    tmpObj._OpreInOrder = (string)dr["preInOrder"].ToString();
                }
				if (dr.Table.Columns.Contains("purch_d_id") && !(dr["purch_d_id"] is DBNull))
                {
                    tmpObj._purch_d_id = (int)Convert.ToInt32(dr["purch_d_id"].ToString());
                    tmpObj._Opurch_d_id = (int)Convert.ToInt32(dr["purch_d_id"].ToString());
                }
				if (dr.Table.Columns.Contains("skuId") && !(dr["skuId"] is DBNull))
                {
                    tmpObj._skuId = (int)Convert.ToInt32(dr["skuId"].ToString());
                    tmpObj._OskuId = (int)Convert.ToInt32(dr["skuId"].ToString());
                }
				if (dr.Table.Columns.Contains("skuCode") && !(dr["skuCode"] is DBNull))
                {
                    tmpObj._skuCode = (string)dr["skuCode"].ToString();
                    tmpObj._OskuCode = (string)dr["skuCode"].ToString();
                }
				if (dr.Table.Columns.Contains("orderNo") && !(dr["orderNo"] is DBNull))
                {
                    tmpObj._orderNo = (string)dr["orderNo"].ToString();
                    tmpObj._OorderNo = (string)dr["orderNo"].ToString();
                }
				if (dr.Table.Columns.Contains("goodsId") && !(dr["goodsId"] is DBNull))
                {
                    tmpObj._goodsId = (string)dr["goodsId"].ToString();
                    tmpObj._OgoodsId = (string)dr["goodsId"].ToString();
                }
				if (dr.Table.Columns.Contains("goodsName") && !(dr["goodsName"] is DBNull))
                {
                    tmpObj._goodsName = (string)dr["goodsName"].ToString();
                    tmpObj._OgoodsName = (string)dr["goodsName"].ToString();
                }
				// Decimal and int columns are converted by formatting the cell with ToString and
				// parsing that text back. A cell whose text is not a number makes Convert throw
				// FormatException and stops the copy partway through the row.
				if (dr.Table.Columns.Contains("validCount") && !(dr["validCount"] is DBNull))
                {
                    tmpObj._validCount = (decimal)Convert.ToDecimal(dr["validCount"].ToString());
                    tmpObj._OvalidCount = (decimal)Convert.ToDecimal(dr["validCount"].ToString());
                }
				if (dr.Table.Columns.Contains("countIn") && !(dr["countIn"] is DBNull))
                {
                    tmpObj._countIn = (decimal)Convert.ToDecimal(dr["countIn"].ToString());
                    tmpObj._OcountIn = (decimal)Convert.ToDecimal(dr["countIn"].ToString());
                }
				if (dr.Table.Columns.Contains("orderCount") && !(dr["orderCount"] is DBNull))
                {
                    tmpObj._orderCount = (decimal)Convert.ToDecimal(dr["orderCount"].ToString());
                    tmpObj._OorderCount = (decimal)Convert.ToDecimal(dr["orderCount"].ToString());
                }
				if (dr.Table.Columns.Contains("receiveCount") && !(dr["receiveCount"] is DBNull))
                {
                    tmpObj._receiveCount = (decimal)Convert.ToDecimal(dr["receiveCount"].ToString());
                    tmpObj._OreceiveCount = (decimal)Convert.ToDecimal(dr["receiveCount"].ToString());
                }
				if (dr.Table.Columns.Contains("batch") && !(dr["batch"] is DBNull))
                {
                    tmpObj._batch = (string)dr["batch"].ToString();
                    tmpObj._Obatch = (string)dr["batch"].ToString();
                }
				if (dr.Table.Columns.Contains("productDate") && !(dr["productDate"] is DBNull))
                {
                    tmpObj._productDate = (string)dr["productDate"].ToString();
                    tmpObj._OproductDate = (string)dr["productDate"].ToString();
                }
				if (dr.Table.Columns.Contains("barcode") && !(dr["barcode"] is DBNull))
                {
                    tmpObj._barcode = (string)dr["barcode"].ToString();
                    tmpObj._Obarcode = (string)dr["barcode"].ToString();
                }
				if (dr.Table.Columns.Contains("whType") && !(dr["whType"] is DBNull))
                {
                    tmpObj._whType = (int)Convert.ToInt32(dr["whType"].ToString());
                    tmpObj._OwhType = (int)Convert.ToInt32(dr["whType"].ToString());
                }
				if (dr.Table.Columns.Contains("validbyAccount1") && !(dr["validbyAccount1"] is DBNull))
                {
                    tmpObj._validbyAccount1 = (string)dr["validbyAccount1"].ToString();
                    tmpObj._OvalidbyAccount1 = (string)dr["validbyAccount1"].ToString();
                }
				if (dr.Table.Columns.Contains("validbyAccount") && !(dr["validbyAccount"] is DBNull))
                {
                    tmpObj._validbyAccount = (string)dr["validbyAccount"].ToString();
                    tmpObj._OvalidbyAccount = (string)dr["validbyAccount"].ToString();
                }
				if (dr.Table.Columns.Contains("validDate") && !(dr["validDate"] is DBNull))
                {
                    tmpObj._validDate = (string)dr["validDate"].ToString();
                    tmpObj._OvalidDate = (string)dr["validDate"].ToString();
                }
				if (dr.Table.Columns.Contains("regeditCode") && !(dr["regeditCode"] is DBNull))
                {
                    tmpObj._regeditCode = (string)dr["regeditCode"].ToString();
                    tmpObj._OregeditCode = (string)dr["regeditCode"].ToString();
                }
				if (dr.Table.Columns.Contains("manufacturer") && !(dr["manufacturer"] is DBNull))
                {
                    tmpObj._manufacturer = (string)dr["manufacturer"].ToString();
                    tmpObj._Omanufacturer = (string)dr["manufacturer"].ToString();
                }
				if (dr.Table.Columns.Contains("state") && !(dr["state"] is DBNull))
                {
                    tmpObj._state = (int)Convert.ToInt32(dr["state"].ToString());
                    tmpObj._Ostate = (int)Convert.ToInt32(dr["state"].ToString());
                }
				if (dr.Table.Columns.Contains("description") && !(dr["description"] is DBNull))
                {
                    tmpObj._description = (string)dr["description"].ToString();
                    tmpObj._Odescription = (string)dr["description"].ToString();
                }
				if (dr.Table.Columns.Contains("entid") && !(dr["entid"] is DBNull))
                {
                    tmpObj._entid = (string)dr["entid"].ToString();
                    tmpObj._Oentid = (string)dr["entid"].ToString();
                }
				if (dr.Table.Columns.Contains("partion") && !(dr["partion"] is DBNull))
                {
                    tmpObj._partion = (int)Convert.ToInt32(dr["partion"].ToString());
                    tmpObj._Opartion = (int)Convert.ToInt32(dr["partion"].ToString());
                }
				if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull))
                {
                    tmpObj._operater = (int)Convert.ToInt32(dr["operater"].ToString());
                    tmpObj._Ooperater = (int)Convert.ToInt32(dr["operater"].ToString());
                }
				// lastmodified, createtime and dr have no snapshot fields, so they never take part
				// in change detection or in any SET or INSERT list built below.
				if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull))
                {
                    tmpObj._lastmodified = (string)dr["lastmodified"].ToString();
                }
				if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is DBNull))
                {
                    tmpObj._createtime = (string)dr["createtime"].ToString();
                }
				// A bit cell becomes a bool whose ToString is "True" or "False", and
				// Convert.ToBoolean parses those words. Other text, such as "1", would throw
				// FormatException.
				if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull))
                {
                    tmpObj._dr = (bool)Convert.ToBoolean(dr["dr"].ToString());
                }
            }
      }

      /// <summary>
      /// Builds _strSql from the inherited _op_flag and then binds parameters. The same command
      /// object is modified in place, so any parameters it already holds stay on it.
      /// </summary>
      protected override void CmdPrepare(SqlCommand oraCmd)
      {
         // modelObj is inherited state and must hold a WmsInRequestDetail_base before this runs;
         // the cast fails otherwise.
         WmsInRequestDetail_base tmpObj=(WmsInRequestDetail_base)modelObj ;

            switch (_op_flag)
            {
			case 1:	// insert
                    // ID is not in the column list built by getFields, so this insert never
                    // supplies it.
                    _strSql = "INSERT INTO dbo.T_WMSINREQUESTDETAIL({0}) VALUES({1} )";
                    // getFields and getValues walk the fields in the same order with the same null
                    // tests, so the Nth column name lines up with the Nth placeholder.
                    _strSql = string.Format(_strSql, getFields(tmpObj), getValues(tmpObj));
                    break;
			case 2:	// update
					// The SET clause is built from the changed fields only. The WHERE clause binds
					// @ID from tmpObj.ID.
					_strSql = "UPDATE dbo.T_WMSINREQUESTDETAIL {0} WHERE ID = @ID";
                    // Example: if only _state differs from _Ostate, the statement becomes "UPDATE
                    // dbo.T_WMSINREQUESTDETAIL  set STATE  = @STATE,LASTMODIFIED  = getdate()
                    // WHERE ID = @ID".
                    _strSql = string.Format(_strSql, getChangedFields(tmpObj));
                    break;
			case 10:	// update_all
                    // Unlike case 2, this writes every column whatever the snapshot says, so a
                    // model that was never loaded through datarowToModel still updates in full.
                    // LASTMODIFIED comes from the server clock.
                    _strSql = "UPDATE dbo.T_WMSINREQUESTDETAIL SET VALIDID = @VALIDID,FLOWNO = @FLOWNO,PREINORDER = @PREINORDER,PURCH_D_ID = @PURCH_D_ID,SKUID = @SKUID,SKUCODE = @SKUCODE,ORDERNO = @ORDERNO,GOODSID = @GOODSID,GOODSNAME = @GOODSNAME,VALIDCOUNT = @VALIDCOUNT,COUNTIN = @COUNTIN,ORDERCOUNT = @ORDERCOUNT,RECEIVECOUNT = @RECEIVECOUNT,BATCH = @BATCH,PRODUCTDATE = @PRODUCTDATE,BARCODE = @BARCODE,WHTYPE = @WHTYPE,VALIDBYACCOUNT1 = @VALIDBYACCOUNT1,VALIDBYACCOUNT = @VALIDBYACCOUNT,VALIDDATE = @VALIDDATE,REGEDITCODE = @REGEDITCODE,MANUFACTURER = @MANUFACTURER,STATE = @STATE,DESCRIPTION = @DESCRIPTION,ENTID = @ENTID,PARTION = @PARTION,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;
			case 3:	// delete
                    // This is a physical delete keyed on ID. The SELECT cases below all filter on
                    // DR = 1 instead.
                    _strSql = "delete from dbo.T_WMSINREQUESTDETAIL  WHERE ID = @ID";
                    break;
			case 4:	// findone
					_strSql = "SELECT * FROM dbo.T_WMSINREQUESTDETAIL  WHERE ID = @ID";
                    break;
			case 5:	// findoneBywhere
					// When rownumEnd is not positive, every row with DR = 1 is returned and no
					// paging parameters are bound.
					_strSql = "SELECT * FROM dbo.T_WMSINREQUESTDETAIL  WHERE DR =1 ";
					// Paging numbers rows by descending ID, so sortNo 1 is the highest ID, and
					// BETWEEN is inclusive. For example, @START 11 and @END 20 returns the 11th
					// through 20th newest rows, which is ten rows.
					if (rownumEnd > 0)
						_strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSINREQUESTDETAIL WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    break;
			case 7:	// findAll
					_strSql = "SELECT * FROM dbo.T_WMSINREQUESTDETAIL   WHERE DR =1";
					// This yields two result sets in one round trip: the rows first, then their
					// count under the same DR = 1 filter.
					_strSql += ";SELECT COUNT(*) FROM T_WMSINREQUESTDETAIL  WHERE DR =1";
                    break;
			case 8:	// findMax
					// MAX over an empty filtered set returns a single NULL rather than no row.
					_strSql = "SELECT MAX(ID)  FROM dbo.T_WMSINREQUESTDETAIL   WHERE DR =1";
                    break;
			case 9:	// findCountAll
					// No parameters are bound for this code, since fillParameters has no case 9
					// and falls through without adding any.
					_strSql = "SELECT COUNT(*) FROM T_WMSINREQUESTDETAIL  WHERE DR =1";
                    break;
				// For any other code, _strSql keeps whatever text it held before this call and is
				// assigned to the command unchanged.
				default:
					break;
			}
            // CommandText is set before parameters are added. Parameter names are matched by name,
            // so this order is not what makes binding work.
            oraCmd.CommandText = _strSql;
            // Parameters are chosen by the same _op_flag as the SQL text above, so the two
            // switches must agree on codes.
            fillParameters(oraCmd, tmpObj);
      }

        /// <summary>
        /// Returns the comma-separated INSERT column list for the fields that pass the null test.
        /// The order here must match getValues and case 1 of fillParameters.
        /// </summary>
        private string getFields(WmsInRequestDetail_base tmpObj)
        {
            // Each name is appended with a trailing comma, and the final Substring strips the last
            // one.
            string tmpFields = "";
			if(tmpObj._validId!=null)
				tmpFields += "VALIDID,";
			if(tmpObj._flowNo!=null)
				tmpFields += "FLOWNO,";
			if(tmpObj._preInOrder!=null)
				tmpFields += "PREINORDER,";
			if(tmpObj._purch_d_id!=null)
				tmpFields += "PURCH_D_ID,";
			if(tmpObj._skuId!=null)
				tmpFields += "SKUID,";
			if(tmpObj._skuCode!=null)
				tmpFields += "SKUCODE,";
			if(tmpObj._orderNo!=null)
				tmpFields += "ORDERNO,";
			if(tmpObj._goodsId!=null)
				tmpFields += "GOODSID,";
			if(tmpObj._goodsName!=null)
				tmpFields += "GOODSNAME,";
			if(tmpObj._validCount!=null)
				tmpFields += "VALIDCOUNT,";
			if(tmpObj._countIn!=null)
				tmpFields += "COUNTIN,";
			if(tmpObj._orderCount!=null)
				tmpFields += "ORDERCOUNT,";
			if(tmpObj._receiveCount!=null)
				tmpFields += "RECEIVECOUNT,";
			if(tmpObj._batch!=null)
				tmpFields += "BATCH,";
			if(tmpObj._productDate!=null)
				tmpFields += "PRODUCTDATE,";
			if(tmpObj._barcode!=null)
				tmpFields += "BARCODE,";
			if(tmpObj._whType!=null)
				tmpFields += "WHTYPE,";
			if(tmpObj._validbyAccount1!=null)
				tmpFields += "VALIDBYACCOUNT1,";
			if(tmpObj._validbyAccount!=null)
				tmpFields += "VALIDBYACCOUNT,";
			if(tmpObj._validDate!=null)
				tmpFields += "VALIDDATE,";
			if(tmpObj._regeditCode!=null)
				tmpFields += "REGEDITCODE,";
			if(tmpObj._manufacturer!=null)
				tmpFields += "MANUFACTURER,";
			if(tmpObj._state!=null)
				tmpFields += "STATE,";
			if(tmpObj._description!=null)
				tmpFields += "DESCRIPTION,";
			if(tmpObj._entid!=null)
				tmpFields += "ENTID,";
			if(tmpObj._partion!=null)
				tmpFields += "PARTION,";
			if(tmpObj._operater!=null)
				tmpFields += "OPERATER,";
            // If no field passed its test, the string is empty, Length - 1 is -1, and Substring
            // throws ArgumentOutOfRangeException. With three fields, "A,B,C," becomes "A,B,C".
            return tmpFields.Substring(0, tmpFields.Length - 1);
        }

        /// <summary>
        /// Builds the VALUES placeholder list with the same conditions and order as getFields. The
        /// placeholder names are the ones case 1 of fillParameters binds.
        /// </summary>
        private string getValues(WmsInRequestDetail_base tmpObj)
        {
            string tmpValue = "";
			if(tmpObj._validId!=null)
				tmpValue += "@VALIDID,";
			if(tmpObj._flowNo!=null)
				tmpValue += "@FLOWNO,";
			if(tmpObj._preInOrder!=null)
				tmpValue += "@PREINORDER,";
			if(tmpObj._purch_d_id!=null)
				tmpValue += "@PURCH_D_ID,";
			if(tmpObj._skuId!=null)
				tmpValue += "@SKUID,";
			if(tmpObj._skuCode!=null)
				tmpValue += "@SKUCODE,";
			if(tmpObj._orderNo!=null)
				tmpValue += "@ORDERNO,";
			if(tmpObj._goodsId!=null)
				tmpValue += "@GOODSID,";
			if(tmpObj._goodsName!=null)
				tmpValue += "@GOODSNAME,";
			if(tmpObj._validCount!=null)
				tmpValue += "@VALIDCOUNT,";
			if(tmpObj._countIn!=null)
				tmpValue += "@COUNTIN,";
			if(tmpObj._orderCount!=null)
				tmpValue += "@ORDERCOUNT,";
			if(tmpObj._receiveCount!=null)
				tmpValue += "@RECEIVECOUNT,";
			if(tmpObj._batch!=null)
				tmpValue += "@BATCH,";
			if(tmpObj._productDate!=null)
				tmpValue += "@PRODUCTDATE,";
			if(tmpObj._barcode!=null)
				tmpValue += "@BARCODE,";
			if(tmpObj._whType!=null)
				tmpValue += "@WHTYPE,";
			if(tmpObj._validbyAccount1!=null)
				tmpValue += "@VALIDBYACCOUNT1,";
			if(tmpObj._validbyAccount!=null)
				tmpValue += "@VALIDBYACCOUNT,";
			if(tmpObj._validDate!=null)
				tmpValue += "@VALIDDATE,";
			if(tmpObj._regeditCode!=null)
				tmpValue += "@REGEDITCODE,";
			if(tmpObj._manufacturer!=null)
				tmpValue += "@MANUFACTURER,";
			if(tmpObj._state!=null)
				tmpValue += "@STATE,";
			if(tmpObj._description!=null)
				tmpValue += "@DESCRIPTION,";
			if(tmpObj._entid!=null)
				tmpValue += "@ENTID,";
			if(tmpObj._partion!=null)
				tmpValue += "@PARTION,";
			if(tmpObj._operater!=null)
				tmpValue += "@OPERATER,";
            // Same trimming rule as getFields: an empty list throws instead of yielding an empty
            // VALUES clause.
            return tmpValue.Substring(0, tmpValue.Length - 1);
        }

        /// <summary>
        /// Builds the SET clause for case 2 by comparing each working field with the snapshot that
        /// datarowToModel stored. Fields that were never loaded keep whatever values the model was
        /// created with.
        /// </summary>
        private string getChangedFields(WmsInRequestDetail_base tmpObj)
        {
            // The leading space keeps " set" apart from the table name when this is formatted into
            // the UPDATE template.
            string tmpsets = " set ";

			// Each changed field adds "COLUMN  = @COLUMN," with a trailing comma. The LASTMODIFIED
			// term appended last absorbs that comma.
			if (tmpObj._validId != tmpObj._OvalidId)
			{
				tmpsets += "VALIDID  = @VALIDID,";
			}

			if (tmpObj._flowNo != tmpObj._OflowNo)
			{
				tmpsets += "FLOWNO  = @FLOWNO,";
			}

			if (tmpObj._preInOrder != tmpObj._OpreInOrder)
			{
				tmpsets += "PREINORDER  = @PREINORDER,";
			}

			if (tmpObj._purch_d_id != tmpObj._Opurch_d_id)
			{
				tmpsets += "PURCH_D_ID  = @PURCH_D_ID,";
			}

			if (tmpObj._skuId != tmpObj._OskuId)
			{
				tmpsets += "SKUID  = @SKUID,";
			}

			if (tmpObj._skuCode != tmpObj._OskuCode)
			{
				tmpsets += "SKUCODE  = @SKUCODE,";
			}

			if (tmpObj._orderNo != tmpObj._OorderNo)
			{
				tmpsets += "ORDERNO  = @ORDERNO,";
			}

			if (tmpObj._goodsId != tmpObj._OgoodsId)
			{
				tmpsets += "GOODSID  = @GOODSID,";
			}

			if (tmpObj._goodsName != tmpObj._OgoodsName)
			{
				tmpsets += "GOODSNAME  = @GOODSNAME,";
			}

			if (tmpObj._validCount != tmpObj._OvalidCount)
			{
				tmpsets += "VALIDCOUNT  = @VALIDCOUNT,";
			}

			if (tmpObj._countIn != tmpObj._OcountIn)
			{
				tmpsets += "COUNTIN  = @COUNTIN,";
			}

			if (tmpObj._orderCount != tmpObj._OorderCount)
			{
				tmpsets += "ORDERCOUNT  = @ORDERCOUNT,";
			}

			if (tmpObj._receiveCount != tmpObj._OreceiveCount)
			{
				tmpsets += "RECEIVECOUNT  = @RECEIVECOUNT,";
			}

			if (tmpObj._batch != tmpObj._Obatch)
			{
				tmpsets += "BATCH  = @BATCH,";
			}

			if (tmpObj._productDate != tmpObj._OproductDate)
			{
				tmpsets += "PRODUCTDATE  = @PRODUCTDATE,";
			}

			if (tmpObj._barcode != tmpObj._Obarcode)
			{
				tmpsets += "BARCODE  = @BARCODE,";
			}

			if (tmpObj._whType != tmpObj._OwhType)
			{
				tmpsets += "WHTYPE  = @WHTYPE,";
			}

			if (tmpObj._validbyAccount1 != tmpObj._OvalidbyAccount1)
			{
				tmpsets += "VALIDBYACCOUNT1  = @VALIDBYACCOUNT1,";
			}

			if (tmpObj._validbyAccount != tmpObj._OvalidbyAccount)
			{
				tmpsets += "VALIDBYACCOUNT  = @VALIDBYACCOUNT,";
			}

			if (tmpObj._validDate != tmpObj._OvalidDate)
			{
				tmpsets += "VALIDDATE  = @VALIDDATE,";
			}

			if (tmpObj._regeditCode != tmpObj._OregeditCode)
			{
				tmpsets += "REGEDITCODE  = @REGEDITCODE,";
			}

			if (tmpObj._manufacturer != tmpObj._Omanufacturer)
			{
				tmpsets += "MANUFACTURER  = @MANUFACTURER,";
			}

			// The comparison uses the != operator of the field's type. For string fields that
			// means value equality, so reassigning identical text produces no SET entry.
			if (tmpObj._state != tmpObj._Ostate)
			{
				tmpsets += "STATE  = @STATE,";
			}

			if (tmpObj._description != tmpObj._Odescription)
			{
				tmpsets += "DESCRIPTION  = @DESCRIPTION,";
			}

			if (tmpObj._entid != tmpObj._Oentid)
			{
				tmpsets += "ENTID  = @ENTID,";
			}

			if (tmpObj._partion != tmpObj._Opartion)
			{
				tmpsets += "PARTION  = @PARTION,";
			}

			if (tmpObj._operater != tmpObj._Ooperater)
			{
				tmpsets += "OPERATER  = @OPERATER,";
			}

		    // This term is always present, so the SET clause is never empty. An update with no
		    // changed fields still runs and only refreshes LASTMODIFIED.
		    tmpsets += "LASTMODIFIED  = getdate()";
            // The snapshot fields are not reset here, so a second update on the same model would
            // include the same columns again.
            return tmpsets;
        }

        /// <summary>
        /// Adds parameters to match the SQL chosen in CmdPrepare for the same _op_flag. Values pass
        /// through VerifyDbnull before AddWithValue, which infers the SQL type from the .NET value
        /// it receives.
        /// </summary>
        private void fillParameters(SqlCommand oraCmd, WmsInRequestDetail_base tmpObj)
        {

            switch (_op_flag)
            {
                // Delete and find-one need only the key from tmpObj.ID.
                case 3:
                case 4:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
				// The MAX(ID) query has no @ID placeholder, so this parameter goes unused by the
				// statement.
				case 8:
					oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
				 // These bind the paging bounds only when the paged query was chosen. The branch
				 // tests the same rownumEnd condition as CmdPrepare.
				 case 5:
				 if(rownumEnd > 0)
				 {
					oraCmd.Parameters.AddWithValue("@START", _rownumStart);
					oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
				 }
				 break;
                // Case 7 and code 0 have no placeholders in their SQL, so nothing is added.
                case 0:
                case 7:
                    break;
                 // Every column is bound even though the SET clause may name only a few. Whichever
                 // subset getChangedFields picked, each placeholder it used finds a parameter.
                 case 2:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    
					// The parameter names must match the placeholders written by getChangedFields
					// exactly, including the @ prefix.
					oraCmd.Parameters.AddWithValue("@VALIDID", VerifyDbnull(tmpObj._validId));

					oraCmd.Parameters.AddWithValue("@FLOWNO", VerifyDbnull(tmpObj._flowNo));

					oraCmd.Parameters.AddWithValue("@PREINORDER", VerifyDbnull(tmpObj._preInOrder));

					oraCmd.Parameters.AddWithValue("@PURCH_D_ID", VerifyDbnull(tmpObj._purch_d_id));

					oraCmd.Parameters.AddWithValue("@SKUID", VerifyDbnull(tmpObj._skuId));

					oraCmd.Parameters.AddWithValue("@SKUCODE", VerifyDbnull(tmpObj._skuCode));

					oraCmd.Parameters.AddWithValue("@ORDERNO", VerifyDbnull(tmpObj._orderNo));

					oraCmd.Parameters.AddWithValue("@GOODSID", VerifyDbnull(tmpObj._goodsId));

					oraCmd.Parameters.AddWithValue("@GOODSNAME", VerifyDbnull(tmpObj._goodsName));

					oraCmd.Parameters.AddWithValue("@VALIDCOUNT", VerifyDbnull(tmpObj._validCount));

					oraCmd.Parameters.AddWithValue("@COUNTIN", VerifyDbnull(tmpObj._countIn));

					oraCmd.Parameters.AddWithValue("@ORDERCOUNT", VerifyDbnull(tmpObj._orderCount));

					oraCmd.Parameters.AddWithValue("@RECEIVECOUNT", VerifyDbnull(tmpObj._receiveCount));

					oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch));

					oraCmd.Parameters.AddWithValue("@PRODUCTDATE", VerifyDbnull(tmpObj._productDate));

					oraCmd.Parameters.AddWithValue("@BARCODE", VerifyDbnull(tmpObj._barcode));

					oraCmd.Parameters.AddWithValue("@WHTYPE", VerifyDbnull(tmpObj._whType));

					oraCmd.Parameters.AddWithValue("@VALIDBYACCOUNT1", VerifyDbnull(tmpObj._validbyAccount1));

					oraCmd.Parameters.AddWithValue("@VALIDBYACCOUNT", VerifyDbnull(tmpObj._validbyAccount));

					oraCmd.Parameters.AddWithValue("@VALIDDATE", VerifyDbnull(tmpObj._validDate));

					oraCmd.Parameters.AddWithValue("@REGEDITCODE", VerifyDbnull(tmpObj._regeditCode));

					oraCmd.Parameters.AddWithValue("@MANUFACTURER", VerifyDbnull(tmpObj._manufacturer));

					oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));

					oraCmd.Parameters.AddWithValue("@DESCRIPTION", VerifyDbnull(tmpObj._description));

					oraCmd.Parameters.AddWithValue("@ENTID", VerifyDbnull(tmpObj._entid));

					oraCmd.Parameters.AddWithValue("@PARTION", VerifyDbnull(tmpObj._partion));

					oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));

                    break;
					
				 // Same bindings as case 2 because the full-update text names every column. Unlike
				 // case 2, all of them are required here.
				 case 10:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);

					oraCmd.Parameters.AddWithValue("@VALIDID", VerifyDbnull(tmpObj._validId));

					oraCmd.Parameters.AddWithValue("@FLOWNO", VerifyDbnull(tmpObj._flowNo));

					oraCmd.Parameters.AddWithValue("@PREINORDER", VerifyDbnull(tmpObj._preInOrder));

					oraCmd.Parameters.AddWithValue("@PURCH_D_ID", VerifyDbnull(tmpObj._purch_d_id));

					oraCmd.Parameters.AddWithValue("@SKUID", VerifyDbnull(tmpObj._skuId));

					oraCmd.Parameters.AddWithValue("@SKUCODE", VerifyDbnull(tmpObj._skuCode));

					oraCmd.Parameters.AddWithValue("@ORDERNO", VerifyDbnull(tmpObj._orderNo));

					oraCmd.Parameters.AddWithValue("@GOODSID", VerifyDbnull(tmpObj._goodsId));

					oraCmd.Parameters.AddWithValue("@GOODSNAME", VerifyDbnull(tmpObj._goodsName));

					oraCmd.Parameters.AddWithValue("@VALIDCOUNT", VerifyDbnull(tmpObj._validCount));

					oraCmd.Parameters.AddWithValue("@COUNTIN", VerifyDbnull(tmpObj._countIn));

					oraCmd.Parameters.AddWithValue("@ORDERCOUNT", VerifyDbnull(tmpObj._orderCount));

					oraCmd.Parameters.AddWithValue("@RECEIVECOUNT", VerifyDbnull(tmpObj._receiveCount));

					oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch));

					oraCmd.Parameters.AddWithValue("@PRODUCTDATE", VerifyDbnull(tmpObj._productDate));

					oraCmd.Parameters.AddWithValue("@BARCODE", VerifyDbnull(tmpObj._barcode));

					oraCmd.Parameters.AddWithValue("@WHTYPE", VerifyDbnull(tmpObj._whType));

					oraCmd.Parameters.AddWithValue("@VALIDBYACCOUNT1", VerifyDbnull(tmpObj._validbyAccount1));

					oraCmd.Parameters.AddWithValue("@VALIDBYACCOUNT", VerifyDbnull(tmpObj._validbyAccount));

					oraCmd.Parameters.AddWithValue("@VALIDDATE", VerifyDbnull(tmpObj._validDate));

					oraCmd.Parameters.AddWithValue("@REGEDITCODE", VerifyDbnull(tmpObj._regeditCode));

					oraCmd.Parameters.AddWithValue("@MANUFACTURER", VerifyDbnull(tmpObj._manufacturer));

					oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));

					oraCmd.Parameters.AddWithValue("@DESCRIPTION", VerifyDbnull(tmpObj._description));

					oraCmd.Parameters.AddWithValue("@ENTID", VerifyDbnull(tmpObj._entid));

					oraCmd.Parameters.AddWithValue("@PARTION", VerifyDbnull(tmpObj._partion));

					oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));

                    break;
                // Uses the same null tests as getFields and getValues, so exactly the placeholders
                // written into VALUES receive a parameter. A mismatch would leave an undeclared
                // @name in the INSERT.
                case 1:
					// Order of adds does not matter to SQL Server, since binding is by name, but
					// keeping it aligned with getValues makes the three lists easy to compare.
					if(tmpObj._validId!=null)
						oraCmd.Parameters.AddWithValue("@VALIDID", VerifyDbnull(tmpObj._validId));
						
					if(tmpObj._flowNo!=null)
						oraCmd.Parameters.AddWithValue("@FLOWNO", VerifyDbnull(tmpObj._flowNo));
						
					if(tmpObj._preInOrder!=null)
						oraCmd.Parameters.AddWithValue("@PREINORDER", VerifyDbnull(tmpObj._preInOrder));
						
					if(tmpObj._purch_d_id!=null)
						oraCmd.Parameters.AddWithValue("@PURCH_D_ID", VerifyDbnull(tmpObj._purch_d_id));
						
					if(tmpObj._skuId!=null)
						oraCmd.Parameters.AddWithValue("@SKUID", VerifyDbnull(tmpObj._skuId));
						
					if(tmpObj._skuCode!=null)
						oraCmd.Parameters.AddWithValue("@SKUCODE", VerifyDbnull(tmpObj._skuCode));
						
					if(tmpObj._orderNo!=null)
						oraCmd.Parameters.AddWithValue("@ORDERNO", VerifyDbnull(tmpObj._orderNo));
						
					if(tmpObj._goodsId!=null)
						oraCmd.Parameters.AddWithValue("@GOODSID", VerifyDbnull(tmpObj._goodsId));
						
					if(tmpObj._goodsName!=null)
						oraCmd.Parameters.AddWithValue("@GOODSNAME", VerifyDbnull(tmpObj._goodsName));
						
					if(tmpObj._validCount!=null)
						oraCmd.Parameters.AddWithValue("@VALIDCOUNT", VerifyDbnull(tmpObj._validCount));
						
					if(tmpObj._countIn!=null)
						oraCmd.Parameters.AddWithValue("@COUNTIN", VerifyDbnull(tmpObj._countIn));
						
					if(tmpObj._orderCount!=null)
						oraCmd.Parameters.AddWithValue("@ORDERCOUNT", VerifyDbnull(tmpObj._orderCount));
						
					if(tmpObj._receiveCount!=null)
						oraCmd.Parameters.AddWithValue("@RECEIVECOUNT", VerifyDbnull(tmpObj._receiveCount));
						
					if(tmpObj._batch!=null)
						oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch));
						
					if(tmpObj._productDate!=null)
						oraCmd.Parameters.AddWithValue("@PRODUCTDATE", VerifyDbnull(tmpObj._productDate));
						
					if(tmpObj._barcode!=null)
						oraCmd.Parameters.AddWithValue("@BARCODE", VerifyDbnull(tmpObj._barcode));
						
					if(tmpObj._whType!=null)
						oraCmd.Parameters.AddWithValue("@WHTYPE", VerifyDbnull(tmpObj._whType));
						
					if(tmpObj._validbyAccount1!=null)
						oraCmd.Parameters.AddWithValue("@VALIDBYACCOUNT1", VerifyDbnull(tmpObj._validbyAccount1));
						
					if(tmpObj._validbyAccount!=null)
						oraCmd.Parameters.AddWithValue("@VALIDBYACCOUNT", VerifyDbnull(tmpObj._validbyAccount));
						
					if(tmpObj._validDate!=null)
						oraCmd.Parameters.AddWithValue("@VALIDDATE", VerifyDbnull(tmpObj._validDate));
						
					if(tmpObj._regeditCode!=null)
						oraCmd.Parameters.AddWithValue("@REGEDITCODE", VerifyDbnull(tmpObj._regeditCode));
						
					if(tmpObj._manufacturer!=null)
						oraCmd.Parameters.AddWithValue("@MANUFACTURER", VerifyDbnull(tmpObj._manufacturer));
						
					if(tmpObj._state!=null)
						oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
						
					if(tmpObj._description!=null)
						oraCmd.Parameters.AddWithValue("@DESCRIPTION", VerifyDbnull(tmpObj._description));
						
					if(tmpObj._entid!=null)
						oraCmd.Parameters.AddWithValue("@ENTID", VerifyDbnull(tmpObj._entid));
						
					if(tmpObj._partion!=null)
						oraCmd.Parameters.AddWithValue("@PARTION", VerifyDbnull(tmpObj._partion));
						
					if(tmpObj._operater!=null)
						oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
						
                    break;
            }
        }
      
		
		
		/// <summary>
		/// 服务编号（eams0,wms0,...）
		/// </summary>
		override protected enumDbInstance instance
		{
		    // The value is fixed, so every operation prepared by this class targets wms0.
		    get { return enumDbInstance.wms0; }
		}
    }
}
