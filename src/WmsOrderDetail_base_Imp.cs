/*
 * Maps rows of T_WMSORDERDETAIL onto a WmsOrderDetail_base and builds the SQL commands that read
 * and write it. datarowToModel copies each column into both a current field and an O-prefixed twin
 * that keeps the loaded value, and getChangedFields later compares each pair to build a partial
 * UPDATE. CmdPrepare picks the statement by the inherited _op_flag and then calls fillParameters,
 * which switches on the same flag, so the two switches must stay in step. For inserts, null string
 * fields are dropped from the column list, the placeholder list and the parameters alike.
 */
using System;
using System.Data;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;
using System.Data.SqlClient;

namespace ZalviRo.wms.Data.Model
{
[Serializable]
internal class WmsOrderDetail_base_Imp:ZalviRo.Data.BaseObject.BaseModel_Imp
{
  /// <summary>
  /// A null row leaves the object untouched. A column missing from the table or holding DBNull
  /// leaves that field as it was, so a SELECT returning only some columns overwrites only those.
  /// Numbers are parsed from the column's ToString text.
  /// </summary>
  protected override void datarowToModel(DataRow dr,ZalviRo.Data.BaseObject.BaseModel obj)
  {
    if(dr!=null)
    {
      WmsOrderDetail_base tmpObj=(WmsOrderDetail_base)obj;
      if(dr.Table.Columns.Contains("id")&&!(dr["id"] is DBNull))
        tmpObj.ID =Convert.ToInt32(dr["id"].ToString());
      if(dr.Table.Columns.Contains("orderNo")&&!(dr["orderNo"] is DBNull))
      {
        // Both copies are set here, so right after loading each pair is equal and getChangedFields
        // reports no change until the current field is altered.
        tmpObj._orderNo = dr["orderNo"].ToString();
        tmpObj._OorderNo = dr["orderNo"].ToString();
      }
      if(dr.Table.Columns.Contains("skuId")&&!(dr["skuId"] is DBNull))
      {
        tmpObj._skuId =Convert.ToInt32(dr["skuId"].ToString());
        tmpObj._OskuId = Convert.ToInt32(dr["skuId"].ToString());
      }
      if(dr.Table.Columns.Contains("skuCode")&&!(dr["skuCode"] is DBNull))
      {
        tmpObj._skuCode = dr["skuCode"].ToString();
        tmpObj._OskuCode = dr["skuCode"].ToString();
      }
      if(dr.Table.Columns.Contains("goodsId")&&!(dr["goodsId"] is DBNull))
      {
        tmpObj._goodsId = dr["goodsId"].ToString();
        tmpObj._OgoodsId = dr["goodsId"].ToString();
      }
      if(dr.Table.Columns.Contains("batch")&&!(dr["batch"] is DBNull))
      {
        tmpObj._batch = dr["batch"].ToString();
        tmpObj._Obatch = dr["batch"].ToString();
      }
      if(dr.Table.Columns.Contains("productDate")&&!(dr["productDate"] is DBNull))
      {
        tmpObj._productDate = dr["productDate"].ToString();
        tmpObj._OproductDate = dr["productDate"].ToString();
      }
      if(dr.Table.Columns.Contains("validDate")&&!(dr["validDate"] is DBNull))
      {
        tmpObj._validDate = dr["validDate"].ToString();
        tmpObj._OvalidDate = dr["validDate"].ToString();
      }
      if(dr.Table.Columns.Contains("count")&&!(dr["count"] is DBNull))
      {
        tmpObj._count =Convert.ToDecimal(dr["count"].ToString());
        tmpObj._Ocount = Convert.ToDecimal(dr["count"].ToString());
      }
      if(dr.Table.Columns.Contains("price")&&!(dr["price"] is DBNull))
      {
        tmpObj._price =Convert.ToDecimal(dr["price"].ToString());
        tmpObj._Oprice = Convert.ToDecimal(dr["price"].ToString());
      }
      if(dr.Table.Columns.Contains("state")&&!(dr["state"] is DBNull))
      {
        tmpObj._state =Convert.ToInt32(dr["state"].ToString());
        tmpObj._Ostate = Convert.ToInt32(dr["state"].ToString());
      }
      if(dr.Table.Columns.Contains("whtype")&&!(dr["whtype"] is DBNull))
      {
        tmpObj._whtype =Convert.ToInt32(dr["whtype"].ToString());
        tmpObj._Owhtype = Convert.ToInt32(dr["whtype"].ToString());
      }
      if(dr.Table.Columns.Contains("toWhType")&&!(dr["toWhType"] is DBNull))
      {
        tmpObj._toWhType =Convert.ToInt32(dr["toWhType"].ToString());
        tmpObj._OtoWhType = Convert.ToInt32(dr["toWhType"].ToString());
      }
      if(dr.Table.Columns.Contains("locationId")&&!(dr["locationId"] is DBNull))
      {
        tmpObj._locationId = dr["locationId"].ToString();
        tmpObj._OlocationId = dr["locationId"].ToString();
      }
      if(dr.Table.Columns.Contains("partion")&&!(dr["partion"] is DBNull))
      {
        tmpObj._partion =Convert.ToInt32(dr["partion"].ToString());
        tmpObj._Opartion = Convert.ToInt32(dr["partion"].ToString());
      }
      if(dr.Table.Columns.Contains("description")&&!(dr["description"] is DBNull))
      {
        tmpObj._description = dr["description"].ToString();
        tmpObj._Odescription = dr["description"].ToString();
      }
      if(dr.Table.Columns.Contains("operater")&&!(dr["operater"] is DBNull))
      {
        tmpObj._operater =Convert.ToInt32(dr["operater"].ToString());
        tmpObj._Ooperater = Convert.ToInt32(dr["operater"].ToString());
      }
      // A bit column's ToString gives True or False, which Convert.ToBoolean accepts; dr,
      // createtime and lastmodified get a single copy because no INSERT or UPDATE here writes them
      // from the object.
      if(dr.Table.Columns.Contains("dr")&&!(dr["dr"] is DBNull))
        tmpObj._dr = Convert.ToBoolean(dr["dr"].ToString());
      if(dr.Table.Columns.Contains("createtime")&&!(dr["createtime"] is DBNull))
        tmpObj._createtime = dr["createtime"].ToString();
      if(dr.Table.Columns.Contains("lastmodified")&&!(dr["lastmodified"] is DBNull))
        tmpObj._lastmodified = dr["lastmodified"].ToString();
    }
  }
  /// <summary>
  /// A flag with no case here leaves _strSql holding whatever value it had before this call, and
  /// fillParameters then adds only what its own case for that flag adds.
  /// </summary>
  protected override void CmdPrepare(SqlCommand oraCmd)
  {
    WmsOrderDetail_base tmpObj = (WmsOrderDetail_base)modelObj;
      switch(_op_flag)
      {
        case 1: 
          // getFields and getValues fill {0} and {1} using the same null checks, so columns and
          // placeholders line up one for one.
          _strSql = "INSERT INTO dbo.T_WMSORDERDETAIL({0}) VALUES({1} )";
          _strSql = string.Format(_strSql, getFields(tmpObj), getValues(tmpObj));
          break;
        case 2:     
          // getChangedFields supplies the whole SET clause and always ends it with LASTMODIFIED,
          // so the statement stays valid even when no other field changed.
          _strSql = @"UPDATE dbo.T_WMSORDERDETAIL {0} WHERE ID = @ID";
          _strSql = string.Format(_strSql, getChangedFields(tmpObj));
          break;
        // Unlike flag 2 this ignores the O snapshot fields, so unchanged values are written back
        // as well.
        case 10: 
          // 所有字段更新
          _strSql = @"UPDATE dbo.T_WMSORDERDETAIL SET ORDERNO = @ORDERNO,SKUID = @SKUID,SKUCODE = @SKUCODE,GOODSID = @GOODSID,BATCH = @BATCH,PRODUCTDATE = @PRODUCTDATE,VALIDDATE = @VALIDDATE,COUNT = @COUNT,PRICE = @PRICE,STATE = @STATE,WHTYPE = @WHTYPE,TOWHTYPE = @TOWHTYPE,LOCATIONID = @LOCATIONID,PARTION = @PARTION,DESCRIPTION = @DESCRIPTION,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
          break;
        case 3:  
          // Removes the row outright instead of clearing DR.
          _strSql = @"delete from dbo.T_WMSORDERDETAIL  WHERE ID = @ID";
          break;
        case 4:  
          // No DR = 1 filter here, unlike the list queries, so a row whose DR is cleared is still
          // found by ID.
          _strSql = @"SELECT * FROM dbo.T_WMSORDERDETAIL  WHERE ID = @ID";
          break;
        case 5:   
          _strSql = @"SELECT * FROM dbo.T_WMSORDERDETAIL  WHERE DR =1 ";
          // The paged form numbers rows by ID descending and keeps sortNo between the inclusive
          // bounds; START 11 and END 20 give the second page of ten, newest first.
          if (rownumEnd > 0)
            _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSORDERDETAIL WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
          break;
        case 7:  // 查询当期数据表所有数据
          _strSql = "SELECT * FROM dbo.T_WMSORDERDETAIL   WHERE DR =1";
          // Two result sets come back in one batch: the rows, then their count.
          _strSql += ";SELECT COUNT(*) FROM T_WMSORDERDETAIL  WHERE DR =1";
          break;
        case 8:  // 单主键
          // Only rows with DR = 1 count toward the maximum.
          _strSql = "SELECT MAX(ID)  FROM dbo.T_WMSORDERDETAIL   WHERE DR =1";
          break;
        case 9:  
          _strSql = "SELECT COUNT(*) FROM T_WMSORDERDETAIL  WHERE DR =1";
          break;
      }
      oraCmd.CommandText = _strSql;
      fillParameters(oraCmd, tmpObj);
    }
  /// <summary>
  /// SKUID, COUNT, PRICE, STATE, WHTYPE, TOWHTYPE, PARTION and OPERATER are always listed with no
  /// null check, while a null string field drops its column from the INSERT. The Substring drops
  /// the trailing comma, and the list is never empty because SKUID is always added.
  /// </summary>
  private string getFields(WmsOrderDetail_base tmpObj)
  {
    string fld = "";
    fld = fld + (tmpObj._orderNo == null ? "" : "ORDERNO,");
    fld = fld +"SKUID,";
    fld = fld + (tmpObj._skuCode == null ? "" : "SKUCODE,");
    fld = fld + (tmpObj._goodsId == null ? "" : "GOODSID,");
    fld = fld + (tmpObj._batch == null ? "" : "BATCH,");
    fld = fld + (tmpObj._productDate == null ? "" : "PRODUCTDATE,");
    fld = fld + (tmpObj._validDate == null ? "" : "VALIDDATE,");
    fld = fld +"COUNT,";
    fld = fld +"PRICE,";
    fld = fld +"STATE,";
    fld = fld +"WHTYPE,";
    fld = fld +"TOWHTYPE,";
    fld = fld + (tmpObj._locationId == null ? "" : "LOCATIONID,");
    fld = fld +"PARTION,";
    fld = fld + (tmpObj._description == null ? "" : "DESCRIPTION,");
    fld = fld +"OPERATER,";
    return fld.Substring(0, fld.Length - 1);
  } 
  /// <summary>
  /// Must emit placeholders in the same order and under the same conditions as getFields; with only
  /// _batch null both lists skip BATCH and hold 15 entries each out of 16.
  /// </summary>
  private string getValues(WmsOrderDetail_base tmpObj)
  {
    string fldValue = "";
    fldValue = fldValue + (tmpObj._orderNo == null ? "" : "@ORDERNO,");
    fldValue = fldValue +"@SKUID,";
    fldValue = fldValue + (tmpObj._skuCode == null ? "" : "@SKUCODE,");
    fldValue = fldValue + (tmpObj._goodsId == null ? "" : "@GOODSID,");
    fldValue = fldValue + (tmpObj._batch == null ? "" : "@BATCH,");
    fldValue = fldValue + (tmpObj._productDate == null ? "" : "@PRODUCTDATE,");
    fldValue = fldValue + (tmpObj._validDate == null ? "" : "@VALIDDATE,");
    fldValue = fldValue +"@COUNT,";
    fldValue = fldValue +"@PRICE,";
    fldValue = fldValue +"@STATE,";
    fldValue = fldValue +"@WHTYPE,";
    fldValue = fldValue +"@TOWHTYPE,";
    fldValue = fldValue + (tmpObj._locationId == null ? "" : "@LOCATIONID,");
    fldValue = fldValue +"@PARTION,";
    fldValue = fldValue + (tmpObj._description == null ? "" : "@DESCRIPTION,");
    fldValue = fldValue +"@OPERATER,";
    return fldValue.Substring(0, fldValue.Length - 1);
  }
  private string getChangedFields(WmsOrderDetail_base tmpObj)
  {
    string fldValue = " set ";
    if(tmpObj._orderNo != tmpObj._OorderNo)
      fldValue += "ORDERNO  = @ORDERNO,"; 
    if(tmpObj._skuId != tmpObj._OskuId)
      fldValue += "SKUID  = @SKUID,"; 
    if(tmpObj._skuCode != tmpObj._OskuCode)
      fldValue += "SKUCODE  = @SKUCODE,"; 
    if(tmpObj._goodsId != tmpObj._OgoodsId)
      fldValue += "GOODSID  = @GOODSID,"; 
    if(tmpObj._batch != tmpObj._Obatch)
      fldValue += "BATCH  = @BATCH,"; 
    if(tmpObj._productDate != tmpObj._OproductDate)
      fldValue += "PRODUCTDATE  = @PRODUCTDATE,"; 
    if(tmpObj._validDate != tmpObj._OvalidDate)
      fldValue += "VALIDDATE  = @VALIDDATE,"; 
    if(tmpObj._count != tmpObj._Ocount)
      fldValue += "COUNT  = @COUNT,"; 
    if(tmpObj._price != tmpObj._Oprice)
      fldValue += "PRICE  = @PRICE,"; 
    if(tmpObj._state != tmpObj._Ostate)
      fldValue += "STATE  = @STATE,"; 
    if(tmpObj._whtype != tmpObj._Owhtype)
      fldValue += "WHTYPE  = @WHTYPE,"; 
    if(tmpObj._toWhType != tmpObj._OtoWhType)
      fldValue += "TOWHTYPE  = @TOWHTYPE,"; 
    if(tmpObj._locationId != tmpObj._OlocationId)
      fldValue += "LOCATIONID  = @LOCATIONID,"; 
    if(tmpObj._partion != tmpObj._Opartion)
      fldValue += "PARTION  = @PARTION,"; 
    if(tmpObj._description != tmpObj._Odescription)
      fldValue += "DESCRIPTION  = @DESCRIPTION,"; 
    if(tmpObj._operater != tmpObj._Ooperater)
      fldValue += "OPERATER  = @OPERATER,"; 
  // Added on every call, so each item before it may end in a comma without leaving a dangling one.
  fldValue += "LASTMODIFIED  = getdate()";
  return fldValue;
  }
  /// <summary>
  /// Each case must supply the parameters named by the SQL that CmdPrepare chose for the same flag.
  /// </summary>
  private void fillParameters(SqlCommand oraCmd, WmsOrderDetail_base tmpObj)
  {
    switch(_op_flag)
    {
      case 3: 
      case 4: 
        oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
        break;
      case 8: // Max
        oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID); // 在这里这个@ID是没有用的，因为在SQL语句中没有出现@ID
        break;
      case 5: 
        // This tests rownumEnd > 0 exactly as CmdPrepare does, so the bounds are added only when
        // the paged SQL was chosen.
        if(rownumEnd > 0)
        {
          oraCmd.Parameters.AddWithValue("@START", _rownumStart);
          oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
        }
        break;
      case 0:
      case 7:
        break;
      // Every column parameter is added even when the SET clause from getChangedFields names only
      // some; SQL Server accepts parameters the statement does not reference.
      case 2:
        // 如果是做更改的话，一定会有一个主键
        oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
        oraCmd.Parameters.AddWithValue("@ORDERNO", VerifyDbnull(tmpObj._orderNo));
        oraCmd.Parameters.AddWithValue("@SKUID", VerifyDbnull(tmpObj._skuId));
        oraCmd.Parameters.AddWithValue("@SKUCODE", VerifyDbnull(tmpObj._skuCode));
        oraCmd.Parameters.AddWithValue("@GOODSID", VerifyDbnull(tmpObj._goodsId));
        oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch));
        oraCmd.Parameters.AddWithValue("@PRODUCTDATE", VerifyDbnull(tmpObj._productDate));
        oraCmd.Parameters.AddWithValue("@VALIDDATE", VerifyDbnull(tmpObj._validDate));
        oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count));
        oraCmd.Parameters.AddWithValue("@PRICE", VerifyDbnull(tmpObj._price));
        oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
        oraCmd.Parameters.AddWithValue("@WHTYPE", VerifyDbnull(tmpObj._whtype));
        oraCmd.Parameters.AddWithValue("@TOWHTYPE", VerifyDbnull(tmpObj._toWhType));
        oraCmd.Parameters.AddWithValue("@LOCATIONID", VerifyDbnull(tmpObj._locationId));
        oraCmd.Parameters.AddWithValue("@PARTION", VerifyDbnull(tmpObj._partion));
        oraCmd.Parameters.AddWithValue("@DESCRIPTION", VerifyDbnull(tmpObj._description));
        oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
        break;
      // Same parameter set as flag 2, which here matches the full SET list of the flag 10
      // statement.
      case 10:
        // 所有字段更新
        // begin WmsOrderDetail_base oraCmd.Parameters
        // 如果是做更改的话，一定会有一个主键
        oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
        oraCmd.Parameters.AddWithValue("@ORDERNO", VerifyDbnull(tmpObj._orderNo));
        oraCmd.Parameters.AddWithValue("@SKUID", VerifyDbnull(tmpObj._skuId));
        oraCmd.Parameters.AddWithValue("@SKUCODE", VerifyDbnull(tmpObj._skuCode));
        oraCmd.Parameters.AddWithValue("@GOODSID", VerifyDbnull(tmpObj._goodsId));
        oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch));
        oraCmd.Parameters.AddWithValue("@PRODUCTDATE", VerifyDbnull(tmpObj._productDate));
        oraCmd.Parameters.AddWithValue("@VALIDDATE", VerifyDbnull(tmpObj._validDate));
        oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count));
        oraCmd.Parameters.AddWithValue("@PRICE", VerifyDbnull(tmpObj._price));
        oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
        oraCmd.Parameters.AddWithValue("@WHTYPE", VerifyDbnull(tmpObj._whtype));
        oraCmd.Parameters.AddWithValue("@TOWHTYPE", VerifyDbnull(tmpObj._toWhType));
        oraCmd.Parameters.AddWithValue("@LOCATIONID", VerifyDbnull(tmpObj._locationId));
        oraCmd.Parameters.AddWithValue("@PARTION", VerifyDbnull(tmpObj._partion));
        oraCmd.Parameters.AddWithValue("@DESCRIPTION", VerifyDbnull(tmpObj._description));
        oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
        break;
      // end WmsOrderDetail_base oraCmd.Parameters
      case 1:  //insert 中，要判断如果出现types.Null的直，那么就不用在where语句中出现
               // 例如这里我们给Name传入字符串string.Empty是允许的，但不能为null
        //begin WmsOrderDetail_base oraCmd.Parameters
        if(tmpObj._orderNo != null)
          oraCmd.Parameters.AddWithValue("@ORDERNO", VerifyDbnull(tmpObj._orderNo));
        // String parameters are added under the same null checks as getFields and getValues, so
        // each INSERT placeholder gets a parameter and none is missing; unchecked fields such as
        // SKUID are always added.
        oraCmd.Parameters.AddWithValue("@SKUID", VerifyDbnull(tmpObj._skuId));
        if(tmpObj._skuCode != null)
          oraCmd.Parameters.AddWithValue("@SKUCODE", VerifyDbnull(tmpObj._skuCode));
        if(tmpObj._goodsId != null)
          oraCmd.Parameters.AddWithValue("@GOODSID", VerifyDbnull(tmpObj._goodsId));
        if(tmpObj._batch != null)
          oraCmd.Parameters.AddWithValue("@BATCH", VerifyDbnull(tmpObj._batch));
        if(tmpObj._productDate != null)
          oraCmd.Parameters.AddWithValue("@PRODUCTDATE", VerifyDbnull(tmpObj._productDate));
        if(tmpObj._validDate != null)
          oraCmd.Parameters.AddWithValue("@VALIDDATE", VerifyDbnull(tmpObj._validDate));
        oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count));
        oraCmd.Parameters.AddWithValue("@PRICE", VerifyDbnull(tmpObj._price));
        oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
        oraCmd.Parameters.AddWithValue("@WHTYPE", VerifyDbnull(tmpObj._whtype));
        oraCmd.Parameters.AddWithValue("@TOWHTYPE", VerifyDbnull(tmpObj._toWhType));
        if(tmpObj._locationId != null)
          oraCmd.Parameters.AddWithValue("@LOCATIONID", VerifyDbnull(tmpObj._locationId));
        oraCmd.Parameters.AddWithValue("@PARTION", VerifyDbnull(tmpObj._partion));
        if(tmpObj._description != null)
          oraCmd.Parameters.AddWithValue("@DESCRIPTION", VerifyDbnull(tmpObj._description));
        oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
        // end WmsOrderDetail_base oraCmd.Parameters
        break;
    }
  }
  /// <summary>
  /// Reports enumDbInstance.ecpr as the database instance for this model's commands.
  /// </summary>
  protected override enumDbInstance instance
  {
    get
    {
      return enumDbInstance.ecpr;
    }
  }
}
}
