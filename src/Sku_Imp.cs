/*
 * Supplies the SQL for Sku's custom operations. After base.CmdPrepare it reads the model's
 * parameter slots and, for codes 99, 110 and 200, replaces the command text and adds parameters.
 */
using System;
using ZalviRo.Utils;
using ZalviRo.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    class Sku_Imp : Sku_base_Imp
    {
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            wms.Data.Model.Sku tmpModelobj = ((wms.Data.Model.Sku)(this.modelObj));
            switch (_cust_op_flag)
            {
                case 99:
                    // Returns two result sets: rows numbered by descending ID inside the inclusive
                    // _rownumStart.._rownumEnd window, then the total. Slot 0 is appended as raw
                    // SQL after "WHERE DR = 1 " in both statements, so it must be text that can
                    // follow it, such as an AND clause.
                    this._strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_Sku  WHERE DR = 1 "
                                   + tmpModelobj.CmdParameters[0].ToString() ;
                    this._strSql = "SELECT * FROM (" + this._strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    
                    this._strSql = this._strSql + ";SELECT COUNT(*) FROM t_Sku  WHERE DR = 1 " 
                        + tmpModelobj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@START", this._rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", this._rownumEnd);
                    sqlCmd.CommandText = (this._strSql);
                    break;
                case 110:
                    // Unlike the paged query, this lookup has no DR condition, so it returns rows
                    // with any DR value for the code.
                    this._strSql = "SELECT * FROM t_Sku WHERE skuCode = @skuCode";
                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@skuCode", tmpModelobj.CmdParameters[0]);
                    break;
                case 200:
                    // Reads the v_skuValues view by the SKU id in slot 0.
                    this._strSql = "SELECT * FROM [v_skuValues] WHERE skuId = @skuId";
                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@skuId", tmpModelobj.CmdParameters[0]);
                    break;
            }
            
        }
    }
}
