/*
 * Maps plate-stock records between the T_WMSPLATESTOCK table and WmsPlateStock_base.
 * datarowToModel copies a DataRow into the model. CmdPrepare picks the SQL text for the current
 * operation flag, sets it on the command, and then calls fillParameters to add the parameters that
 * text uses. Insert and update write eighteen data columns, and update also stamps LASTMODIFIED
 * with the server time. The list, count and max queries keep only rows with DR = 1, and instance
 * names dbOrderProduction as the database instance.
 */
using System;
using System.Data;

using System.Data.SqlClient;



using ZalviRo.Data.BaseObject;

using ZalviRo.Utils;



namespace ZalviRo.wms.Data.Model{
[Serializable]
internal class WmsPlateStock_base_Imp : BaseModel_Imp{
protected override void datarowToModel(DataRow dr,BaseModel obj){

// A null row leaves the model unchanged.
if(dr!=null)
{

// A column is copied only when the table has it and its value is not DBNull, so a row holding only
// id and count sets ID and _count and leaves every other field as it was. Numbers and booleans are
// parsed from the value's string form. ID goes through its property and the rest go straight into
// fields, including lastmodified, createtime and dr, which insert and update never write back.
WmsPlateStock_base tmpObj = (WmsPlateStock_base)obj;




//  Primary key: id
if(dr.Table.Columns.Contains("id")&&!(dr["id"] is DBNull))
{ tmpObj.ID = Convert.ToInt32(dr["id"].ToString());;}
//  Field: plateId
if(dr.Table.Columns.Contains("plateId")&&!(dr["plateId"] is DBNull))
{tmpObj._plateId = dr["plateId"].ToString();}
//  Field: skuId
if(dr.Table.Columns.Contains("skuId")&&!(dr["skuId"] is DBNull))
{tmpObj._skuId = Convert.ToInt32(dr["skuId"].ToString());}
//  Field: skuCode
if(dr.Table.Columns.Contains("skuCode")&&!(dr["skuCode"] is DBNull))
{tmpObj._skuCode = dr["skuCode"].ToString();}
//  Field: goodsId
if(dr.Table.Columns.Contains("goodsId")&&!(dr["goodsId"] is DBNull))
{tmpObj._goodsId = dr["goodsId"].ToString();}
//  Field: batch
if(dr.Table.Columns.Contains("batch")&&!(dr["batch"] is DBNull))
{tmpObj._batch = dr["batch"].ToString();}
//  Field: productDate
if(dr.Table.Columns.Contains("productDate")&&!(dr["productDate"] is DBNull))
{tmpObj._productDate = dr["productDate"].ToString();}
//  Field: validDate
if(dr.Table.Columns.Contains("validDate")&&!(dr["validDate"] is DBNull))
{tmpObj._validDate = dr["validDate"].ToString();}
//  Field: validationTerm
if(dr.Table.Columns.Contains("validationTerm")&&!(dr["validationTerm"] is DBNull))
{tmpObj._validationTerm = Convert.ToInt32(dr["validationTerm"].ToString());}
//  Field: count
if(dr.Table.Columns.Contains("count")&&!(dr["count"] is DBNull))
{tmpObj._count = Convert.ToDecimal(dr["count"].ToString());}
//  Field: countLock
if(dr.Table.Columns.Contains("countLock")&&!(dr["countLock"] is DBNull))
{tmpObj._countLock = Convert.ToDecimal(dr["countLock"].ToString());}
//  Field: countOut
if(dr.Table.Columns.Contains("countOut")&&!(dr["countOut"] is DBNull))
{tmpObj._countOut = Convert.ToDecimal(dr["countOut"].ToString());}
//  Field: countIn
if(dr.Table.Columns.Contains("countIn")&&!(dr["countIn"] is DBNull))
{tmpObj._countIn = Convert.ToDecimal(dr["countIn"].ToString());}
//  Field: countOuting
if(dr.Table.Columns.Contains("countOuting")&&!(dr["countOuting"] is DBNull))
{tmpObj._countOuting = Convert.ToDecimal(dr["countOuting"].ToString());}
//  Field: preLockOut
if(dr.Table.Columns.Contains("preLockOut")&&!(dr["preLockOut"] is DBNull))
{tmpObj._preLockOut = Convert.ToDecimal(dr["preLockOut"].ToString());}
//  Field: state
if(dr.Table.Columns.Contains("state")&&!(dr["state"] is DBNull))
{tmpObj._state = Convert.ToInt32(dr["state"].ToString());}
//  Field: maintainDate
if(dr.Table.Columns.Contains("maintainDate")&&!(dr["maintainDate"] is DBNull))
{tmpObj._maintainDate = dr["maintainDate"].ToString();}
//  Field: description
if(dr.Table.Columns.Contains("description")&&!(dr["description"] is DBNull))
{tmpObj._description = dr["description"].ToString();}
//  Field: operater
if(dr.Table.Columns.Contains("operater")&&!(dr["operater"] is DBNull))
{tmpObj._operater = Convert.ToInt32(dr["operater"].ToString());}
//  Field: lastmodified
if(dr.Table.Columns.Contains("lastmodified")&&!(dr["lastmodified"] is DBNull))
{tmpObj._lastmodified = dr["lastmodified"].ToString();}
//  Field: createtime
if(dr.Table.Columns.Contains("createtime")&&!(dr["createtime"] is DBNull))
{tmpObj._createtime = dr["createtime"].ToString();}
//  Field: dr
if(dr.Table.Columns.Contains("dr")&&!(dr["dr"] is DBNull))
{tmpObj._dr = Convert.ToBoolean(dr["dr"].ToString());}

}

}
protected override void CmdPrepare(SqlCommand oraCmd){

// The cast means modelObj must be a WmsPlateStock_base, or it throws.
WmsPlateStock_base _Obj=(WmsPlateStock_base)modelObj;


// An operation with no case here, such as opExceSQLString, leaves _strSql unchanged, and that text
// becomes the command.
switch(_op_flag)
{
// The column list has no ID, LASTMODIFIED, CREATETIME or DR, so the insert supplies no values for
// them.
case (int)enumOpType.opInsertByBaseModel:_strSql=@"INSERT INTO dbo. T_WMSPLATESTOCK(PLATEID,SKUID,SKUCODE,GOODSID,BATCH,PRODUCTDATE,VALIDDATE,VALIDATIONTERM,COUNT,COUNTLOCK,COUNTOUT,COUNTIN,COUNTOUTING,PRELOCKOUT,STATE,MAINTAINDATE,DESCRIPTION,OPERATER) VALUES(@PLATEID,@SKUID,@SKUCODE,@GOODSID,@BATCH,@PRODUCTDATE,@VALIDDATE,@VALIDATIONTERM,@COUNT,@COUNTLOCK,@COUNTOUT,@COUNTIN,@COUNTOUTING,@PRELOCKOUT,@STATE,@MAINTAINDATE,@DESCRIPTION,@OPERATER)";break;
// LASTMODIFIED comes from the server's getdate(), not from the model, and WHERE ID = @ID limits
// the update to that key.
case (int)enumOpType.opUpdateByBaseModel:_strSql=@"UPDATE dbo.T_WMSPLATESTOCK SET PLATEID = @PLATEID,SKUID = @SKUID,SKUCODE = @SKUCODE,GOODSID = @GOODSID,BATCH = @BATCH,PRODUCTDATE = @PRODUCTDATE,VALIDDATE = @VALIDDATE,VALIDATIONTERM = @VALIDATIONTERM,COUNT = @COUNT,COUNTLOCK = @COUNTLOCK,COUNTOUT = @COUNTOUT,COUNTIN = @COUNTIN,COUNTOUTING = @COUNTOUTING,PRELOCKOUT = @PRELOCKOUT,STATE = @STATE,MAINTAINDATE = @MAINTAINDATE,DESCRIPTION = @DESCRIPTION,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";break;
case (int)enumOpType.opDeleteByBaseModel:_strSql=@"delete from dbo.T_WMSPLATESTOCK  WHERE ID = @ID";break;
// Fetch by ID has no DR filter, so it also returns rows whose DR is not 1.
case (int)enumOpType.opGetModelByID:_strSql=@"SELECT * FROM dbo.T_WMSPLATESTOCK  WHERE ID = @ID";break;
case (int)enumOpType.opGetModelListByBaseModel:_strSql=@"SELECT * FROM dbo.T_WMSPLATESTOCK  WHERE DR =1 ";
				// Paging applies only when rownumEnd > 0. Rows are numbered by ID descending and
				// BETWEEN is inclusive, so START 11 and END 20 return the ten rows with the 11th
				// to 20th highest IDs.
				if(rownumEnd>0)
				{
				_strSql=@"SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSPLATESTOCK WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
				}
				// The appended count makes a second result set that holds the total number of DR =
				// 1 rows, not the size of the page.
				_strSql+=@";SELECT COUNT(*) FROM T_WMSPLATESTOCK  WHERE DR =1";
				break;
case (int)enumOpType.opGetModelListByCondition:
				_strSql=@"SELECT * FROM dbo.T_WMSPLATESTOCK   WHERE DR =1";
				_strSql+=@";SELECT COUNT(*) FROM T_WMSPLATESTOCK  WHERE DR =1";
				break;
case (int)enumOpType.opGetMaxIndex:
				// MAX over no matching rows gives NULL, not 0.
				_strSql=@"SELECT MAX(ID)  FROM dbo.T_WMSPLATESTOCK   WHERE DR =1";
				break;
case (int)enumOpType.opGetCustomerModelCount:
				_strSql=@"SELECT COUNT(*) FROM T_WMSPLATESTOCK  WHERE DR =1";
break;}
oraCmd.CommandText=_strSql;

// Parameters are added after CommandText is set, and their names must match the @ names in that
// text.
fillParameters(oraCmd,_Obj);
}

private void fillParameters(SqlCommand oraCmd, WmsPlateStock_base tmpObj){

switch(_op_flag)
{
case (int)enumOpType.opDeleteByBaseModel: case (int)enumOpType.opGetModelByID: oraCmd.Parameters.AddWithValue("@ID" , tmpObj.ID);
break;
case (int)enumOpType.opGetMaxIndex: oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
break;
// The page bounds are added under the same rownumEnd > 0 test that chose the paged text, so @START
// and @END appear exactly when that text uses them.
case (int)enumOpType.opGetModelListByBaseModel: if(rownumEnd>0)
				{
				oraCmd.Parameters.AddWithValue("@START", _rownumStart);
				oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
				}
break;
case (int)enumOpType.opExceSQLString:
case (int)enumOpType.opGetModelListByCondition:break;
case (int)enumOpType.opUpdateByBaseModel: oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
break;}

	// Every operation other than insert and update stops here; those two go on to add the eighteen
	// column parameters, and update has already added @ID.
	if(_op_flag != (int)enumOpType.opUpdateByBaseModel 
	&& _op_flag != (int)enumOpType.opInsertByBaseModel)
		return ;
// Each value passes through VerifyDbnull before it is bound; parameters are matched by name, so
// the order of these calls does not matter.
oraCmd.Parameters.AddWithValue("@PLATEID",VerifyDbnull(tmpObj._plateId));
oraCmd.Parameters.AddWithValue("@SKUID",VerifyDbnull(tmpObj._skuId));
oraCmd.Parameters.AddWithValue("@SKUCODE",VerifyDbnull(tmpObj._skuCode));
oraCmd.Parameters.AddWithValue("@GOODSID",VerifyDbnull(tmpObj._goodsId));
oraCmd.Parameters.AddWithValue("@BATCH",VerifyDbnull(tmpObj._batch));
oraCmd.Parameters.AddWithValue("@PRODUCTDATE",VerifyDbnull(tmpObj._productDate));
oraCmd.Parameters.AddWithValue("@VALIDDATE",VerifyDbnull(tmpObj._validDate));
oraCmd.Parameters.AddWithValue("@VALIDATIONTERM",VerifyDbnull(tmpObj._validationTerm));
oraCmd.Parameters.AddWithValue("@COUNT",VerifyDbnull(tmpObj._count));
oraCmd.Parameters.AddWithValue("@COUNTLOCK",VerifyDbnull(tmpObj._countLock));
oraCmd.Parameters.AddWithValue("@COUNTOUT",VerifyDbnull(tmpObj._countOut));
oraCmd.Parameters.AddWithValue("@COUNTIN",VerifyDbnull(tmpObj._countIn));
oraCmd.Parameters.AddWithValue("@COUNTOUTING",VerifyDbnull(tmpObj._countOuting));
oraCmd.Parameters.AddWithValue("@PRELOCKOUT",VerifyDbnull(tmpObj._preLockOut));
oraCmd.Parameters.AddWithValue("@STATE",VerifyDbnull(tmpObj._state));
oraCmd.Parameters.AddWithValue("@MAINTAINDATE",VerifyDbnull(tmpObj._maintainDate));
oraCmd.Parameters.AddWithValue("@DESCRIPTION",VerifyDbnull(tmpObj._description));
oraCmd.Parameters.AddWithValue("@OPERATER",VerifyDbnull(tmpObj._operater));
}
/// <summary>
/// Names dbOrderProduction as the database instance for the commands this class builds.
/// </summary>
protected override enumDbInstance instance { get { return enumDbInstance.dbOrderProduction; } }


public WmsPlateStock_base_Imp() : base()
{
}}

}
