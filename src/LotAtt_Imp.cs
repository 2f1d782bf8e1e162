/*
 * Adds custom SQL for t_LotAtt on top of the base command, chosen by _cust_op_flag: 99 pages the
 * filtered live rows and counts them, 100 reads one lot's attributes, and 200 reads the attributes
 * of lots linked to a goods id through v_wmsGoods.
 */
using System;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    class LotAtt_Imp : LotAtt_base_Imp
    {
    	protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            // This runs first, so for flags 99, 100 and 200 the text set below replaces the base
            // text; other flags keep the base text.
            base.CmdPrepare(sqlCmd);
            LotAtt tmpObj = (LotAtt)this.modelObj;
			switch(this._cust_op_flag)
			{
				// Slot 0 is pasted into both statements as raw SQL text after WHERE DR = 1, so it
				// must be empty or begin with AND.
				case 99:
					//sqlserver 
					_strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo "
                                                    + " FROM t_LotAtt  WHERE DR = 1 "
                                                    + tmpObj.CmdParameters[0].ToString();


                    // Start 1 and end 20 keep the 20 highest IDs; the COUNT statement adds a
                    // second result holding the unpaged total.
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql = _strSql + ";SELECT COUNT(*) FROM t_LotAtt  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
				break;
				case 100:
					_strSql="SELECT * FROM t_LotAtt WHERE lotId = @Id";
					sqlCmd.CommandText = this._strSql;
					sqlCmd.Parameters.AddWithValue("@Id", tmpObj.CmdParameters[0]);
				break;
				case 200:
					_strSql="SELECT * FROM t_LotAtt att WHERE exists(select 1 from v_wmsGoods where lotId =att.lotId and goodsId =@goodsId) ";
					sqlCmd.CommandText = this._strSql;
					sqlCmd.Parameters.AddWithValue("@goodsId", tmpObj.CmdParameters[0]);
				break;
			}
        }
    }
}
