/*
 * Adds custom SQL for WmsStockPre records on top of the base command setup, and the statement is
 * chosen by _cust_op_flag.
 */
using System;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;


namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    internal class WmsStockPre_Imp : WmsStockPre_base_Imp
    {
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            // Base preparation runs first, then CommandText is replaced for codes 99 and 100, and
            // any other code keeps the base command.
            base.CmdPrepare(sqlCmd);
            WmsStockPre model = (WmsStockPre)modelObj;

            #region cust operations

            switch (this._cust_op_flag)
            {
                case 99:
                    // Code 99 pages rows with DR = 1, newest ID first. Slot 0 is appended verbatim
                    // after that condition, so it must begin with a connector such as AND. With
                    // @START 21 and @END 40, rows 21 to 40 come back, and COUNT(*) adds a second
                    // result set.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsStockPre  WHERE DR = 1 " + model.CmdParameters[0].ToString();
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM t_wmsStockPre  WHERE DR = 1 " + model.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", this._rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", this._rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 100:
                    _strSql = "SELECT * FROM t_wmsStockPre WHERE NAME = @NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", model.CmdParameters[0]);
                    break;

            }

            #endregion
        }
    }
}
