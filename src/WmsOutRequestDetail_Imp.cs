/*
 * Adds two custom queries for t_wmsOutRequestDetail on top of WmsOutRequestDetail_base_Imp. After
 * the base CmdPrepare has built its command, code 99 replaces it with a filtered page plus a total
 * count, and code 100 replaces it with a lookup by NAME. Any other code keeps the base command.
 */
using System;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data;
using ZalviRo.Data.BaseObject;
using System.Dynamic;


namespace ZalviRo.wms.Data.Model
{
    #region Model
    [Serializable]
    internal class WmsOutRequestDetail_Imp : WmsOutRequestDetail_base_Imp
    {
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
           
            WmsOutRequestDetail tmpObj = (WmsOutRequestDetail)modelObj;

            switch (_cust_op_flag)
            {
                case 99:
                    // The filter text in CmdParameters[0] becomes part of the SQL in both
                    // statements, so it must be empty or begin with AND, and a null value throws
                    // at ToString.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsOutRequestDetail  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM t_wmsOutRequestDetail  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    // With _rownumStart 1 and _rownumEnd 20, the page holds the twenty highest-ID
                    // matching rows.
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    break;
                case 100:
                    #region ---- Tag-100 ---------------
                    _strSql = "SELECT * FROM t_wmsOutRequestDetail WHERE NAME = @NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", tmpObj.CmdParameters[0]);
                    break;
                #endregion
            }
        }
    }
    #endregion
}
