/*
 * Converts rows of T_TMSTRANREQUEST to and from TmsTranRequest_base. datarowToModel copies every
 * column that is present and non-null into the model by converting the cell's string form.
 * CmdPrepare chooses SQL text based on _op_flag, sets it on the command and then calls
 * fillParameters. fillParameters binds @ID or the paging bounds for the operation, and only add
 * (flag 1) and update (flag 2) go on to bind the sixteen data columns. The instance property
 * directs the work to the Wms database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// TmsTranRequest_base_Imp:运输请求表
	/// </summary>
	[Serializable]
	internal  class TmsTranRequest_base_Imp:BaseModel_Imp
	{

		#region	Clone and datarowToModel

		protected override void datarowToModel(System.Data.DataRow dr,BaseModel obj)
		{
			// A null row leaves the object untouched.
			if(dr!=null)
			{
				TmsTranRequest_base info =(TmsTranRequest_base)obj;
			
			// The Columns.Contains check lets a result set with only some of the columns be mapped
			// without throwing. A missing column, or one holding DBNull, keeps whatever the model
			// already held. The id goes through the ID property, while every other value is
			// written straight to an internal field.
			if(dr.Table.Columns.Contains("id") && ! (dr["id"] is DBNull))
			{info.ID=Convert.ToInt32(dr["id"].ToString());}

			if(dr.Table.Columns.Contains("transNo") && ! (dr["transNo"] is DBNull))
			{info._transNo=dr["transNo"].ToString();}

			if(dr.Table.Columns.Contains("lineId") && ! (dr["lineId"] is DBNull))
			{info._lineId=Convert.ToInt32(dr["lineId"].ToString());}

			if(dr.Table.Columns.Contains("tranType") && ! (dr["tranType"] is DBNull))
			{info._tranType=Convert.ToInt32(dr["tranType"].ToString());}

			if(dr.Table.Columns.Contains("viechleNo") && ! (dr["viechleNo"] is DBNull))
			{info._viechleNo=dr["viechleNo"].ToString();}

			if(dr.Table.Columns.Contains("contact") && ! (dr["contact"] is DBNull))
			{info._contact=dr["contact"].ToString();}

			if(dr.Table.Columns.Contains("driver") && ! (dr["driver"] is DBNull))
			{info._driver=Convert.ToInt32(dr["driver"].ToString());}

			if(dr.Table.Columns.Contains("phone") && ! (dr["phone"] is DBNull))
			{info._phone=dr["phone"].ToString();}

			if(dr.Table.Columns.Contains("state") && ! (dr["state"] is DBNull))
			{info._state=Convert.ToInt32(dr["state"].ToString());}

			if(dr.Table.Columns.Contains("description") && ! (dr["description"] is DBNull))
			{info._description=dr["description"].ToString();}

			if(dr.Table.Columns.Contains("thirdPart") && ! (dr["thirdPart"] is DBNull))
			{info._thirdPart=Convert.ToInt32(dr["thirdPart"].ToString());}

			// The value passes through ToString and Convert.ToDecimal, and both steps use current
			// culture formatting.
			if(dr.Table.Columns.Contains("sumVol") && ! (dr["sumVol"] is DBNull))
			{info._sumVol=Convert.ToDecimal(dr["sumVol"].ToString());}

			if(dr.Table.Columns.Contains("sumWeight") && ! (dr["sumWeight"] is DBNull))
			{info._sumWeight=Convert.ToDecimal(dr["sumWeight"].ToString());}

			if(dr.Table.Columns.Contains("boxCnt") && ! (dr["boxCnt"] is DBNull))
			{info._boxCnt=Convert.ToInt32(dr["boxCnt"].ToString());}

			if(dr.Table.Columns.Contains("bulkBox") && ! (dr["bulkBox"] is DBNull))
			{info._bulkBox=Convert.ToInt32(dr["bulkBox"].ToString());}

			if(dr.Table.Columns.Contains("bulkBag") && ! (dr["bulkBag"] is DBNull))
			{info._bulkBag=Convert.ToInt32(dr["bulkBag"].ToString());}

			if(dr.Table.Columns.Contains("operater") && ! (dr["operater"] is DBNull))
			{info._operater=Convert.ToInt32(dr["operater"].ToString());}

			if(dr.Table.Columns.Contains("lastmodified") && ! (dr["lastmodified"] is DBNull))
			{info._lastmodified=dr["lastmodified"].ToString();}

			if(dr.Table.Columns.Contains("createtime") && ! (dr["createtime"] is DBNull))
			{info._createtime=dr["createtime"].ToString();}

			// A bit column becomes "True" or "False" through ToString, and Convert.ToBoolean
			// parses that text back.
			if(dr.Table.Columns.Contains("dr") && ! (dr["dr"] is DBNull))
			{info._dr=Convert.ToBoolean(dr["dr"].ToString());}

			}
		}

		#endregion	

		#region	CmdPrepare

		protected  override  void CmdPrepare(SqlCommand oraCmd)
		{
			TmsTranRequest_base tmpObj = (TmsTranRequest_base)modelObj;

			// A flag not listed here, such as 0 or 6, sets no SQL in this switch, so CommandText
			// receives whatever _strSql already holds.
			switch(_op_flag) 
			{

				case 1:   //ADD
			    // LASTMODIFIED, CREATETIME and DR are not in the column list, so their values are
			    // left to the database.
			    _strSql="INSERT INTO dbo. T_TMSTRANREQUEST(TRANSNO,LINEID,TRANTYPE,VIECHLENO,CONTACT,DRIVER,PHONE,STATE,DESCRIPTION,THIRDPART,SUMVOL,SUMWEIGHT,BOXCNT,BULKBOX,BULKBAG,OPERATER) VALUES(@TRANSNO,@LINEID,@TRANTYPE,@VIECHLENO,@CONTACT,@DRIVER,@PHONE,@STATE,@DESCRIPTION,@THIRDPART,@SUMVOL,@SUMWEIGHT,@BOXCNT,@BULKBOX,@BULKBAG,@OPERATER)"; 
				break;

				case 2:   //UPDATE
				// LASTMODIFIED is stamped on the server with getdate() instead of being taken from
				// the model.
				_strSql="UPDATE dbo.T_TMSTRANREQUEST SET TRANSNO = @TRANSNO,LINEID = @LINEID,TRANTYPE = @TRANTYPE,VIECHLENO = @VIECHLENO,CONTACT = @CONTACT,DRIVER = @DRIVER,PHONE = @PHONE,STATE = @STATE,DESCRIPTION = @DESCRIPTION,THIRDPART = @THIRDPART,SUMVOL = @SUMVOL,SUMWEIGHT = @SUMWEIGHT,BOXCNT = @BOXCNT,BULKBOX = @BULKBOX,BULKBAG = @BULKBAG,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID" ;
				break;

				case 3:   //DELETE
				_strSql="delete from dbo.T_TMSTRANREQUEST  WHERE ID = @ID"; 
				break;

                case 4:   //LOAD
                    _strSql = "SELECT * FROM dbo.T_TMSTRANREQUEST  WHERE ID = @ID";
                    break;

				case 5:   //Read All (" Order By ID DESC")
					_strSql="SELECT * FROM dbo.T_TMSTRANREQUEST  WHERE DR =1 ";
				if(rownumEnd > 0)
				{
					// BETWEEN includes both ends, so a start of 11 and an end of 20 returns 10
					// rows, newest ID first.
					_strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_TMSTRANREQUEST WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
				}
				// The count statement is appended to both variants and always counts every DR=1
				// row, so the second result set gives the total regardless of the page.
				_strSql +=";SELECT COUNT(*) FROM T_TMSTRANREQUEST  WHERE DR =1";
				break;

				case 7:   //GetAll
					_strSql = "SELECT * FROM dbo.T_TMSTRANREQUEST   WHERE DR =1";
				_strSql += ";SELECT COUNT(*) FROM T_TMSTRANREQUEST  WHERE DR =1";
				break;

				case 8:   //GetNextId
					// MAX is taken over DR=1 rows only, and it yields NULL when there are none.
					_strSql = "SELECT MAX(ID)  FROM dbo.T_TMSTRANREQUEST   WHERE DR =1";
				break;

				case 9:   //GetMaxCount
					_strSql = "SELECT COUNT(*) FROM T_TMSTRANREQUEST  WHERE DR =1";
				break;

			}
			// CommandText is set before parameters are added. fillParameters only appends to
			// oraCmd.Parameters and never replaces the text.
			oraCmd.CommandText=_strSql; 
			fillParameters(oraCmd, tmpObj);
	}

		#endregion


		#region	fillParameters

		private void fillParameters(SqlCommand oraCmd,TmsTranRequest_base tmpObj)
		{
			switch(_op_flag) 
			{
				case 3:   //DELETE
				case 4:   //LOAD
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID); //int
					break;

				case 8:   //GetNextId
					oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID); //int
					break;

				case 5:   //Read All (" Order By ID DESC")
					// @START and @END are added only when the SQL above used the ROW_NUMBER form,
					// so each placeholder has a matching parameter.
					if(rownumEnd > 0)
				{
					oraCmd.Parameters.AddWithValue("@START",_rownumStart);
					oraCmd.Parameters.AddWithValue("@END",_rownumEnd); 
				}
					break;

				case 0:   //Read CustQuery
				case 7:   //GetAll
				case 9:   //GetMaxCount
					break;


				case 2:   //UPDATE
				// After @ID is bound, update carries on past the early return below to bind the
				// data columns.
				oraCmd.Parameters.AddWithValue("@ID",tmpObj.ID); //int
				break;
				}
// Every flag except add (1) and update (2) stops here, because no other SQL statement uses the
// column placeholders.
if(_op_flag!= 2  && _op_flag!=1)
{
				return;
}
				// The parameters are matched by name, so their order here does not need to follow
				// the column order in the SQL.
				oraCmd.Parameters.AddWithValue("@TRANSNO",VerifyDbnull(tmpObj._transNo)); //varchar
				oraCmd.Parameters.AddWithValue("@LINEID",VerifyDbnull(tmpObj._lineId)); //int
				oraCmd.Parameters.AddWithValue("@TRANTYPE",VerifyDbnull(tmpObj._tranType)); //int
				oraCmd.Parameters.AddWithValue("@VIECHLENO",VerifyDbnull(tmpObj._viechleNo)); //varchar
				oraCmd.Parameters.AddWithValue("@CONTACT",VerifyDbnull(tmpObj._contact)); //varchar
				oraCmd.Parameters.AddWithValue("@DRIVER",VerifyDbnull(tmpObj._driver)); //int
				oraCmd.Parameters.AddWithValue("@PHONE",VerifyDbnull(tmpObj._phone)); //varchar
				oraCmd.Parameters.AddWithValue("@STATE",VerifyDbnull(tmpObj._state)); //int
				oraCmd.Parameters.AddWithValue("@DESCRIPTION",VerifyDbnull(tmpObj._description)); //varchar
				oraCmd.Parameters.AddWithValue("@THIRDPART",VerifyDbnull(tmpObj._thirdPart)); //int
				oraCmd.Parameters.AddWithValue("@SUMVOL",VerifyDbnull(tmpObj._sumVol)); //decimal
				oraCmd.Parameters.AddWithValue("@SUMWEIGHT",VerifyDbnull(tmpObj._sumWeight)); //decimal
				oraCmd.Parameters.AddWithValue("@BOXCNT",VerifyDbnull(tmpObj._boxCnt)); //int
				oraCmd.Parameters.AddWithValue("@BULKBOX",VerifyDbnull(tmpObj._bulkBox)); //int
				oraCmd.Parameters.AddWithValue("@BULKBAG",VerifyDbnull(tmpObj._bulkBag)); //int
				oraCmd.Parameters.AddWithValue("@OPERATER",VerifyDbnull(tmpObj._operater)); //int
		}


		#endregion


		protected override enumDbInstance instance
		  {
				get
				{
				   // Every command built by this class runs against the Wms database instance.
				   return enumDbInstance.enumDbInstance_Wms;
				}
		  }
	}
}
