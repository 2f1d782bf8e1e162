/*
 * Supplies the SQL for the plate-stock model's custom codes after the base preparation: lookup by
 * plate and SKU (10), paging (99), by name (100), all rows on a plate (200), and clearing a plate
 * (300).
 */
using System;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    [Serializable()]
    class WmsPlateStock_Imp : WmsPlateStock_base_Imp
    {

        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            WmsPlateStock o_Obj = (WmsPlateStock)this.modelObj;
            switch (_cust_op_flag)
            {
                case 10://根据PLATEID和SKUID获取model
                    this._strSql = "SELECT * FROM t_wmsPlateStock WHERE PLATEID = @PLATEID AND SKUID =@SKUID";
                    sqlCmd.CommandText = this._strSql;

                    // Slot 1 holds the plate id and slot 0 the SKU id, the reverse of their order
                    // in the SQL.
                    sqlCmd.Parameters.AddWithValue("@PLATEID", o_Obj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@SKUID", o_Obj.CmdParameters[0]);
                    break;
                case 99:
                    // CmdParameters[0] is raw SQL after DR = 1 for both the page and the count, so
                    // it must be empty or start with AND.
                    this._strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsPlateStock  WHERE DR = 1 " + o_Obj.CmdParameters[0].ToString();
                    this._strSql = "SELECT * FROM (" + this._strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    this._strSql = this._strSql + ";SELECT COUNT(*) FROM t_wmsPlateStock  WHERE DR = 1 " + o_Obj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = this._strSql;
                    break;
                case 100://根据Name获取model
                    this._strSql = "SELECT * FROM t_wmsPlateStock WHERE NAME = @NAME";
                    sqlCmd.CommandText = this._strSql;

                    sqlCmd.Parameters.AddWithValue("@NAME", o_Obj.CmdParameters[0]);
                    break;

                case 200:
                    // Returns every stock row on the plate across all SKUs, unlike code 10.
                    this._strSql = "SELECT * FROM t_wmsPlateStock WHERE PLATEID = @PLATEID";
                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@PLATEID", o_Obj.CmdParameters[0]);
                    break;
                case 300:
                    // Deletes the plate's rows from both t_wmsPlateStock and t_wmsStock in one
                    // batch; rows are removed outright rather than marked through DR.
                    this._strSql = "delete FROM t_wmsPlateStock WHERE PLATEID = @PLATEID ; delete from t_wmsStock where PLATEID = @PLATEID ";
                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@PLATEID", o_Obj.CmdParameters[0]);
                    break;
            }
        }
    }
}
