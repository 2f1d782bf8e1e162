/*
 * Supplies the SQL for the deal-location model's custom codes: after the base preparation,
 * _cust_op_flag picks a paged listing (99) or a lookup by name (100), and any other code leaves
 * the command as the base set it.
 */
using System;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;



namespace ZalviRo.wms.Data.Model
{
    [Serializable()]
    class WmsDealLocation_Imp : WmsDealLocation_base_Imp
    {

        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            WmsDealLocation o_Obj = (WmsDealLocation)this.modelObj;
            switch (_cust_op_flag)
            {
                case 99:
                    // CmdParameters[0] is pasted in as SQL text after DR = 1, so it must be empty
                    // or a condition starting with AND; the same text filters both the page and
                    // the count.
                    this._strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsDealLocation  WHERE DR = 1 " + o_Obj.CmdParameters[0].ToString();
                    this._strSql = "SELECT * FROM (" + this._strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    this._strSql = this._strSql + ";SELECT COUNT(*) FROM t_wmsDealLocation  WHERE DR = 1 " + o_Obj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = this._strSql;
                    break;
                case 100://根据Name获取model
                    this._strSql = "SELECT * FROM t_wmsDealLocation WHERE NAME = @NAME";
                    sqlCmd.CommandText = this._strSql;

                    sqlCmd.Parameters.AddWithValue("@NAME", o_Obj.CmdParameters[0]);
                    break;
            }
        }
    }
}
