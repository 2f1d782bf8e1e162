/*
 * Extends the stock data class with custom queries chosen by _cust_op_flag. CmdPrepare first lets
 * the base class prepare the command. For a recognised custom code it then replaces _strSql and
 * CommandText and binds that query's parameters; an unknown code leaves the base result in place.
 * Arguments come by position from the model's CmdParameters list, so callers must fill it in the
 * order each case reads it.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;

using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;



namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    internal class TmsStock_Imp : TmsStock_base_Imp
    {
        #region Method
        override protected void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);

            TmsStock vModel = (TmsStock)modelObj;  //按照要操作的实体进行转换

            string strWhere; 


            switch (_cust_op_flag)
            {
                #region baseObject

                    case 99:
                    // CmdParameters[0] is appended as text to both the row query and the count
                    // query. It must be empty or start with a conjunction such as AND for the
                    // WHERE clause to stay valid.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_tmsStock  WHERE DR = 1 " + vModel.CmdParameters[0].ToString();

                    // Rows are numbered by ID descending, and the page is sortNo from @START to
                    // @END inclusive. The trailing count statement returns the filtered total as a
                    // second result set.
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM t_tmsStock  WHERE DR = 1 " + vModel.CmdParameters[0].ToString();

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);

                    sqlCmd.CommandText = _strSql;
                    break;

                    case 100:
                    _strSql = "SELECT * FROM t_tmsStock WHERE NAME = @NAME";

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", vModel.CmdParameters[0]);
                    break;

                #endregion

                #region 输送机可用储位

                case 200:
                    strWhere = vModel.CmdParameters[0].ToString();
                    // Case 200 returns up to @cnt locations in the LOCATION_AVAILABLE state that
                    // match the volume and warehouse type. A location qualifies if it is on the
                    // requested transLine or on none (NULL counts as 0), and no t_tmsStock row may
                    // already reference it.
                    _strSql = "  SELECT TOP (@cnt) LOC.* FROM t_wmsLocation LOC WHERE LOC.STATE = " + (int)WMSEnums.LOCATION_AVAILABLE + " AND (isnull(loc.transLine,0) =@transLine or isnull(loc.transLine,0) = 0) AND LOC.VOLTYPE = @VOLTYPE AND LOC.WHTYPE =@WHTYPE "
                            + " AND NOT EXISTS (SELECT 1 FROM T_TMSSTOCK WHERE LOCATIONID = LOC.LOCATIONID) ";
                            _strSql += " ORDER BY loc.transLine, LOC.layer,LOC.locationId DESC;";
                            
                    // CmdParameters order is transLine, VOLTYPE, row count, WHTYPE. The count
                    // feeds TOP, so it must be a non-negative integer.
                    sqlCmd.Parameters.AddWithValue("@transLine", vModel.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@VOLTYPE", vModel.CmdParameters[1]);//6－输送带工作站
                    sqlCmd.Parameters.AddWithValue("@cnt", vModel.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@WHTYPE", vModel.CmdParameters[3]);
                    sqlCmd.CommandText = _strSql;

                break;

                case 300:
                    // Case 300 looks up one customer-specific location from v_tmsLineLocation.
                    // Case 301 below returns one volType 6 location with no transLine and no
                    // customer filter.
                    _strSql = "SELECT top 1 locationId FROM v_tmsLineLocation WHERE custId = @custId and  volType = 6";

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@custId", vModel.CmdParameters[0]);
                break;

                case 301:
                    _strSql = "  SELECT top 1 locationId FROM t_wmsLocation where isnull(transLine,0) =0 and  volType = 6   ";
                    sqlCmd.CommandText = _strSql;
                break;


                #endregion

                #region 接口根据年单查找出库库存

                case 400:
 
                    // Only rows of the given pick order with volType 4 or 5 are returned.
                    _strSql  = "  SELECT * from  v_tmsPickRequestBulks where pickOrderNo =@pickOrderNo and (volType = 4 or volType =5)  ";
                    sqlCmd.Parameters.AddWithValue("@pickOrderNo", vModel.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;

                    break;
                #endregion

                #region 清除可上架库存

                case 500:
                     // Removes every stock row that carries the given pick order number.
                     _strSql = "delete from t_tmsstock where pickorderno=@pickorderno ";
                     sqlCmd.CommandText = _strSql;
                     sqlCmd.Parameters.AddWithValue("@pickorderno", vModel.CmdParameters[0]);
                    break;
                #endregion
                default:
                    break;
            }
        }
        #endregion
    }
}
