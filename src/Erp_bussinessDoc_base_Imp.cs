/*
 * Maps rows of T_ERP_BUSSINESSDOC onto Erp_bussinessDoc_base objects and builds the SQL for each
 * standard operation chosen by _op_flag. CmdPrepare picks the statement text for modelObj and then
 * calls fillParameters, which adds the parameters that text names. The two switches must agree:
 * each placeholder needs a parameter. datarowToModel runs in the other direction and copies
 * whatever columns a result row carries into the model's fields. The instance property reports
 * enumDbInstance.ERP.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    ///<summary>
    ///Erp_bussinessDoc 实现类
    ///</summary>
    [Serializable]
    internal class Erp_bussinessDoc_base_Imp : BaseModel_Imp
    {
        // 数据行转化为对象
        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            // With a null row nothing is copied and the model keeps its current values.
            if (dr != null)
            {
                Erp_bussinessDoc_base model = (Erp_bussinessDoc_base)obj;
                // A column is copied only when the row's table has it and its value is not DBNull.
                // A partial SELECT or a NULL value leaves that field as it was. Columns.Contains
                // matches names case-insensitively, so "id" finds a column named ID.
                if (dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull))
                {
                    // Numeric columns go through ToString and then Convert.ToInt32. A stored 7
                    // becomes "7" and then 7, but text that is not an integer throws
                    // FormatException.
                    model.ID = Convert.ToInt32(dr["id"].ToString());
                }
                if (dr.Table.Columns.Contains("entId") && !(dr["entId"] is DBNull))
                {
                    model._entId = dr["entId"].ToString();
                }
                if (dr.Table.Columns.Contains("businessId") && !(dr["businessId"] is DBNull))
                {
                    model._businessId = dr["businessId"].ToString();
                }
                if (dr.Table.Columns.Contains("businessCode") && !(dr["businessCode"] is DBNull))
                {
                    model._businessCode = dr["businessCode"].ToString();
                }
                if (dr.Table.Columns.Contains("businessName") && !(dr["businessName"] is DBNull))
                {
                    model._businessName = dr["businessName"].ToString();
                }
                if (dr.Table.Columns.Contains("type") && !(dr["type"] is DBNull))
                {
                    model._type = Convert.ToInt32(dr["type"].ToString());
                }
                if (dr.Table.Columns.Contains("address") && !(dr["address"] is DBNull))
                {
                    model._address = dr["address"].ToString();
                }
                if (dr.Table.Columns.Contains("zipCode") && !(dr["zipCode"] is DBNull))
                {
                    model._zipCode = dr["zipCode"].ToString();
                }
                if (dr.Table.Columns.Contains("phone") && !(dr["phone"] is DBNull))
                {
                    model._phone = dr["phone"].ToString();
                }
                if (dr.Table.Columns.Contains("fax") && !(dr["fax"] is DBNull))
                {
                    model._fax = dr["fax"].ToString();
                }
                if (dr.Table.Columns.Contains("eMail") && !(dr["eMail"] is DBNull))
                {
                    model._eMail = dr["eMail"].ToString();
                }
                if (dr.Table.Columns.Contains("dftAddress") && !(dr["dftAddress"] is DBNull))
                {
                    model._dftAddress = dr["dftAddress"].ToString();
                }
                if (dr.Table.Columns.Contains("manger") && !(dr["manger"] is DBNull))
                {
                    model._manger = dr["manger"].ToString();
                }
                if (dr.Table.Columns.Contains("contact") && !(dr["contact"] is DBNull))
                {
                    model._contact = dr["contact"].ToString();
                }
                if (dr.Table.Columns.Contains("invoiceNo") && !(dr["invoiceNo"] is DBNull))
                {
                    model._invoiceNo = dr["invoiceNo"].ToString();
                }
                if (dr.Table.Columns.Contains("invoiceAddress") && !(dr["invoiceAddress"] is DBNull))
                {
                    model._invoiceAddress = dr["invoiceAddress"].ToString();
                }
                if (dr.Table.Columns.Contains("invoiceHead") && !(dr["invoiceHead"] is DBNull))
                {
                    model._invoiceHead = dr["invoiceHead"].ToString();
                }
                if (dr.Table.Columns.Contains("status") && !(dr["status"] is DBNull))
                {
                    model._status = Convert.ToInt32(dr["status"].ToString());
                }
                if (dr.Table.Columns.Contains("mem") && !(dr["mem"] is DBNull))
                {
                    model._mem = dr["mem"].ToString();
                }
                if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull))
                {
                    model._operater = Convert.ToInt32(dr["operater"].ToString());
                }
                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull))
                {
                    // Convert.ToBoolean on a string accepts only "True" or "False" in any case. A
                    // bit column's ToString gives one of these, but a numeric 1 would give "1" and
                    // throw FormatException.
                    model._dr = Convert.ToBoolean(dr["dr"].ToString());
                }
                if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is DBNull))
                {
                    // Timestamps are kept as the value's string form, whose layout follows the
                    // current culture.
                    model._createtime = dr["createtime"].ToString();
                }
                if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull))
                {
                    model._lastmodified = dr["lastmodified"].ToString();
                }
            }
        }

        // 准备数据库执行命令
        protected override void CmdPrepare(System.Data.SqlClient.SqlCommand oraCmd)
        {
            // This cast throws InvalidCastException if modelObj holds an unrelated type.
            Erp_bussinessDoc_base tmpObj = (Erp_bussinessDoc_base)modelObj;
            switch (_op_flag)
            {
                // The insert lists 19 columns. ID, DR, CREATETIME and LASTMODIFIED are not among
                // them, so this statement does not set those.
                case (byte)enumOperateFlag.Insert:
                    _strSql = "INSERT INTO dbo. T_ERP_BUSSINESSDOC(ENTID,BUSINESSID,BUSINESSCODE,BUSINESSNAME,TYPE,ADDRESS,ZIPCODE,PHONE,FAX,EMAIL,DFTADDRESS,MANGER,CONTACT,INVOICENO,INVOICEADDRESS,INVOICEHEAD,STATUS,MEM,OPERATER) VALUES(@ENTID,@BUSINESSID,@BUSINESSCODE,@BUSINESSNAME,@TYPE,@ADDRESS,@ZIPCODE,@PHONE,@FAX,@EMAIL,@DFTADDRESS,@MANGER,@CONTACT,@INVOICENO,@INVOICEADDRESS,@INVOICEHEAD,@STATUS,@MEM,@OPERATER)";
                    break;
                case (byte)enumOperateFlag.Update:
                    // Rewrites all 19 fields of the row with the given ID and stamps LASTMODIFIED
                    // with the server clock through getdate().
                    _strSql = "UPDATE dbo.T_ERP_BUSSINESSDOC SET ENTID = @ENTID,BUSINESSID = @BUSINESSID,BUSINESSCODE = @BUSINESSCODE,BUSINESSNAME = @BUSINESSNAME,TYPE = @TYPE,ADDRESS = @ADDRESS,ZIPCODE = @ZIPCODE,PHONE = @PHONE,FAX = @FAX,EMAIL = @EMAIL,DFTADDRESS = @DFTADDRESS,MANGER = @MANGER,CONTACT = @CONTACT,INVOICENO = @INVOICENO,INVOICEADDRESS = @INVOICEADDRESS,INVOICEHEAD = @INVOICEHEAD,STATUS = @STATUS,MEM = @MEM,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;
                case (byte)enumOperateFlag.Delete:
                    // Removes the row outright, while the listing and count queries below only see
                    // rows with DR = 1.
                    _strSql = "delete from dbo.T_ERP_BUSSINESSDOC  WHERE ID = @ID";
                    break;
                case (byte)enumOperateFlag.SelectOne:
                    // This lookup has no DR condition, so it can return a row whose DR is not 1.
                    _strSql = "SELECT * FROM dbo.T_ERP_BUSSINESSDOC  WHERE ID = @ID";
                    break;
                case (byte)enumOperateFlag.SelectAll:
                    _strSql = "SELECT * FROM dbo.T_ERP_BUSSINESSDOC  WHERE DR =1 ";
                    // When rownumEnd is above zero, rows are numbered by ID descending and only
                    // numbers from @START to @END are returned. For example, start 21 and end 30
                    // give the third page of ten. Otherwise every row with DR = 1 is returned.
                    if (rownumEnd > 0)
                    {
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_ERP_BUSSINESSDOC WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    }
                    // Appended in both branches, so callers get two result sets: first the rows,
                    // then the count of all rows with DR = 1, whatever the window.
                    _strSql += ";SELECT COUNT(*) FROM T_ERP_BUSSINESSDOC  WHERE DR =1";
                    break;
                case (byte)enumOperateFlag.SelectBySQL:
                    // Gives the same unpaged listing plus count as SelectAll.
                    _strSql = "SELECT * FROM dbo.T_ERP_BUSSINESSDOC   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_ERP_BUSSINESSDOC  WHERE DR =1";
                    break;
                case (byte)enumOperateFlag.SelectMaxID:
                    // If no row has DR = 1, MAX returns NULL rather than zero.
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_ERP_BUSSINESSDOC   WHERE DR =1";
                    break;
                case (byte)enumOperateFlag.SelectRecordCount:
                    _strSql = "SELECT COUNT(*) FROM T_ERP_BUSSINESSDOC  WHERE DR =1";
                    break;
            }
            // If no case matched, _strSql is not changed here, and its existing value becomes the
            // command text.
            oraCmd.CommandText = _strSql;
            //填充参数化数据
            fillParameters(oraCmd, tmpObj);
        }

        // 填充命令的参数
        private void fillParameters(System.Data.SqlClient.SqlCommand oraCmd, Erp_bussinessDoc_base tmpObj)
        {
            // Parameter names must match the placeholders in the text chosen by CmdPrepare. SQL
            // Server rejects a statement whose placeholder has no value, so a case added to one
            // switch needs its partner in the other.
            switch (_op_flag)
            {
                case (byte)enumOperateFlag.Delete:       //on delete
                case (byte)enumOperateFlag.SelectOne:    //on selectone
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case (byte)enumOperateFlag.SelectMaxID:    //on selectmaxid
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case (byte)enumOperateFlag.SelectAll:     //on Selectall
                    // This is the same rownumEnd test as in CmdPrepare, so the paging parameters
                    // are present exactly when the windowed SQL is used. The test reads rownumEnd,
                    // while the values come from _rownumStart and _rownumEnd.
                    if (rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    }
                    break;
                case (byte)enumOperateFlag.SelectBySQL:       //on SelectBysql
                case (byte)enumOperateFlag.SelectRecordCount:       //on SelectRecordCount
                    break;
                case (byte)enumOperateFlag.Update:      //on update
                    // Update gets @ID here and takes its 19 field values from the block below,
                    // which it shares with Insert.
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                default:
                    break;
            }
            // Insert and Update share one list of 19 field parameters, each value passed through
            // VerifyDbnull. SqlCommand binds by name, so the order here need not follow the column
            // list.
            if (_op_flag == (byte)enumOperateFlag.Update || _op_flag == (byte)enumOperateFlag.Insert)
            {
                oraCmd.Parameters.AddWithValue("@ENTID", VerifyDbnull(tmpObj._entId));
                oraCmd.Parameters.AddWithValue("@BUSINESSID", VerifyDbnull(tmpObj._businessId));
                oraCmd.Parameters.AddWithValue("@BUSINESSCODE", VerifyDbnull(tmpObj._businessCode));
                oraCmd.Parameters.AddWithValue("@BUSINESSNAME", VerifyDbnull(tmpObj._businessName));
                oraCmd.Parameters.AddWithValue("@TYPE", VerifyDbnull(tmpObj._type));
                oraCmd.Parameters.AddWithValue("@ADDRESS", VerifyDbnull(tmpObj._address));
                oraCmd.Parameters.AddWithValue("@ZIPCODE", VerifyDbnull(tmpObj._zipCode));
                oraCmd.Parameters.AddWithValue("@PHONE", VerifyDbnull(tmpObj._phone));
                oraCmd.Parameters.AddWithValue("@FAX", VerifyDbnull(tmpObj._fax));
                oraCmd.Parameters.AddWithValue("@EMAIL", VerifyDbnull(tmpObj._eMail));
                oraCmd.Parameters.AddWithValue("@DFTADDRESS", VerifyDbnull(tmpObj._dftAddress));
                oraCmd.Parameters.AddWithValue("@MANGER", VerifyDbnull(tmpObj._manger));
                oraCmd.Parameters.AddWithValue("@CONTACT", VerifyDbnull(tmpObj._contact));
                oraCmd.Parameters.AddWithValue("@INVOICENO", VerifyDbnull(tmpObj._invoiceNo));
                oraCmd.Parameters.AddWithValue("@INVOICEADDRESS", VerifyDbnull(tmpObj._invoiceAddress));
                oraCmd.Parameters.AddWithValue("@INVOICEHEAD", VerifyDbnull(tmpObj._invoiceHead));
                oraCmd.Parameters.AddWithValue("@STATUS", VerifyDbnull(tmpObj._status));
                oraCmd.Parameters.AddWithValue("@MEM", VerifyDbnull(tmpObj._mem));
                oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
            }
        }

        // 获取实例对象的类型
        protected override ZalviRo.Utils.enumDbInstance instance
        {
            // This is the only place where this model's instance is fixed to enumDbInstance.ERP.
            get { return ZalviRo.Utils.enumDbInstance.ERP; }
        }
    }
}
