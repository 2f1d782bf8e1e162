/*
 * Extends WmsStockRecord_base_Imp with custom queries chosen by _cust_op_flag. Each runs after the
 * base CmdPrepare and replaces its SQL: 99 returns a filtered page of t_wmsStockRecord with a
 * total count, 100 looks up by NAME, and 200 and 201 return pick detail rows from
 * v_stockOutWavePickDetail for one pick order.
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
    internal class WmsStockRecord_Imp : WmsStockRecord_base_Imp
    {
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
           
            WmsStockRecord tmpObj = (WmsStockRecord)modelObj;

            switch (_cust_op_flag)
            {
                case 99:
                    // CmdParameters[0] is spliced in as SQL after WHERE DR = 1 in both the page
                    // query and the count query, so both see the same filter.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsStockRecord  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM t_wmsStockRecord  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    break;
                case 100:
                    #region ---- Tag-100 ---------------
                    _strSql = "SELECT * FROM t_wmsStockRecord WHERE NAME = @NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", tmpObj.CmdParameters[0]);
                    break;
                #endregion

                // Slot 0 holds the pick order, slot 1 a show-all flag and slot 2 a location volume
                // type. Convert.ToBoolean(null) gives false, so a null flag still applies the
                // volume filter.
                case 200:
                    #region ---- Tag-200 ---------------
                //get picking detail
                    bool isShowAll = Convert.ToBoolean(tmpObj.CmdParameters[1]);
                    _strSql = "SELECT a.*  FROM [v_stockOutWavePickDetail] a  where   pickOrderNo =@pickOrderNo ";
                    // @locVol is added only when the EXISTS clause that names it is appended.
                    if (isShowAll == false) {
                        _strSql += "  and exists (select 1 from t_wmslocation where locationId = a.locationId and volType =@locVol)";
                          sqlCmd.Parameters.AddWithValue("@locVol", tmpObj.CmdParameters[2]);
                    }
                    sqlCmd.Parameters.AddWithValue("@pickOrderNo", tmpObj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    break;
                #endregion
                // Leaves out detail rows that already have a t_wmsOutPickPort row pointing at them
                // through recordId.
                case 201:
                    #region ---- Tag-201 ---------------
                    //get picking detail
                    _strSql = "SELECT a.*  FROM [v_stockOutWavePickDetail] a  where   pickOrderNo =@pickOrderNo and  not exists(select 1 from t_wmsOutPickPort where recordId =a.id)";
                    sqlCmd.Parameters.AddWithValue("@pickOrderNo", tmpObj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    break;
                #endregion
            }
        }
    }
    #endregion
}
