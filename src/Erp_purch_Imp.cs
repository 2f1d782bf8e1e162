/*
 * Builds the custom SQL commands for purchase orders, chosen by _cust_op_flag, after the base
 * implementation has prepared any standard operation keyed by _op_flag. Each case reads its inputs
 * from fixed positions in the model's CmdParameters array, writes the SQL into _strSql and the
 * command text, and binds values as named parameters. The paged cases add a caller-supplied filter
 * fragment from CmdParameters[0] to the SQL text. They take the row window from _rownumStart and
 * _rownumEnd and return one page plus a total count as two result sets. Other cases look rows up
 * by order number, vendor or pre-receipt number, or update state and times in t_erp_purch and
 * t_erp_purch_d together.
 */
using System;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;


/// <summary>
///Erp_purch_Imp 的摘要说明
///</summary>
namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    class Erp_purch_Imp : Erp_purch_base_Imp
    {
        #region 方法

        /// <summary>
        /// 构造某个具体操作对应的SqlCommand对象,在_op_flag确定操作的情况下,在model.getModelInfo()等方法内实现.
        /// </summary>
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            // Runs first so that operations keyed by _op_flag get their text and parameters; a
            // matching _cust_op_flag case below then sets its own CommandText and adds its
            // parameters to the same command.
            base.CmdPrepare(sqlCmd);
            // modelObj must be an Erp_purch, or this cast throws InvalidCastException before any
            // SQL is built.
            Erp_purch tmpObj = (Erp_purch)modelObj;
            switch (_cust_op_flag)
            {


                case 99:
                    // CmdParameters[0] is added as raw SQL text right after WHERE DR = 1, so it
                    // must be empty or start with a connector such as AND. A null entry makes
                    // ToString throw. The same text is reused in the count query, so the total
                    // always reflects the same filter.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM v_purch  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    // Rows are ranked newest ID first and BETWEEN is inclusive. For example,
                    // _rownumStart 21 and _rownumEnd 40 return the 20 rows ranked 21 to 40, which
                    // is the second page at 20 rows per page.
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    // The second statement returns the unpaged total as a second result set, so
                    // the caller can size the pager. For example, a total of 57 at 20 per page
                    // gives 3 pages.
                    _strSql = _strSql + ";SELECT COUNT(*) FROM v_purch  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;

                case 98:
                    // Uses the same paging over v_purch_d, but rows are ranked by createtime
                    // descending while the outer query sorts ascending. A page therefore holds the
                    // newest window of rows, listed oldest first.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY createtime DESC) as sortNo  FROM v_purch_d  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY createtime ";
                    _strSql = _strSql + ";SELECT COUNT(*) FROM v_purch_d  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;

                case 101:
                    // Uses the same paging pattern over v_purch_valid_available, ranked by ID
                    // descending.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM v_purch_valid_available  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql = _strSql + ";SELECT COUNT(*) FROM v_purch_valid_available  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 102:
                    // The base condition is 1 = 1 instead of DR = 1, so rows are not limited by
                    // DR. The appended filter still needs a leading connector, and ranking uses
                    // validId.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY validId DESC) as sortNo  FROM v_stockInRequestValidDetail  WHERE 1 = 1 " + tmpObj.CmdParameters[0].ToString();
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY validId DESC";
                    _strSql = _strSql + ";SELECT COUNT(*) FROM v_stockInRequestValidDetail  WHERE 1 = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;

                case 100:
                    // Returns every row with this order number, so the caller may get more than
                    // one row.
                    _strSql = "SELECT * FROM t_erp_purch WHERE pur_order = @pur_order";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@pur_order", tmpObj.CmdParameters[0]);
                    break;
                case 110:
                    // DISTINCT collapses the order rows to one row per unique vendor, contact,
                    // phone and order type combination. The wildcards on both sides of @pinyin
                    // match the text anywhere in the pinyin column.
                    _strSql = "SELECT distinct vender, venderName,contact,phone,orderType FROM v_purch WHERE pinyin like '%'+ @pinyin +'%' and wms_state=@state";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@pinyin", tmpObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@state", tmpObj.CmdParameters[1]);//等于10是未验收的
                    break;
                case 111://供应商refine
                    // Uses the same vendor lookup as case 110, but reads v_purch_rt.
                    _strSql = "SELECT distinct vender, venderName,contact,phone,orderType FROM v_purch_rt WHERE pinyin like '%'+ @pinyin +'%' and wms_state=@state";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@pinyin", tmpObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@state", tmpObj.CmdParameters[1]);//等于10是未验收的
                    break;
                case 200:
                    _strSql = "SELECT * FROM v_purch_d_noPre WHERE pur_order = @pur_order";
                    // A state of zero or less means no state filter. For example, CmdParameters[1]
                    // = 0 returns every row of the order, while 20 returns only rows whose
                    // wms_state is 20. Convert.ToInt16 throws if the value is not numeric or lies
                    // outside the Int16 range.
                    bool isZero = Convert.ToInt16(tmpObj.CmdParameters[1])<= 0;
                    if (!isZero)
                    {
                        _strSql += " and wms_state =@wms_state";
                        sqlCmd.Parameters.AddWithValue("@wms_state", tmpObj.CmdParameters[1]);

                    }
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@pur_order", tmpObj.CmdParameters[0]);
                    break;
                case 210:
                    _strSql = "SELECT * FROM v_purch_d WHERE vender = @vender";
                    // Reuses isZero from case 200, because a switch block shares one scope; it is
                    // assigned here before it is read. The zero-or-less rule is the same, applied
                    // per vendor.
                    isZero = Convert.ToInt16(tmpObj.CmdParameters[1]) <= 0;
                    if (!isZero)
                    {
                        _strSql += " and wms_state =@wms_state";
                        sqlCmd.Parameters.AddWithValue("@wms_state", tmpObj.CmdParameters[1]);
                    }
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@vender", tmpObj.CmdParameters[0]);
                    break;

                case 300:
                    _strSql = "SELECT * FROM v_purch_d WHERE pur_order = @pur_order";

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@pur_order", tmpObj.CmdParameters[0]);
                    break;
                case 400:


                    // Matches receive_order against the parameter named @pur_order.
                    // CmdParameters[1] filters wms_state in the same way as in case 200.
                    _strSql = "SELECT * FROM v_stockInRequestDetail WHERE receive_order = @pur_order";
                    isZero = Convert.ToInt16(tmpObj.CmdParameters[1]) <= 0;
                    if (!isZero)
                    {
                        _strSql += " and wms_state =@wms_state";
                        sqlCmd.Parameters.AddWithValue("@wms_state", tmpObj.CmdParameters[1]);
                    }
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@pur_order", tmpObj.CmdParameters[0]);
                    break;

                case 500:
                    // Both updates run in one batch and share @ORDERNO and @OPER. The t_erp_purch
                    // row gets CmdParameters[1] and every t_erp_purch_d row of the order gets
                    // CmdParameters[2]. LASTMODIFIED comes from the server clock.
                    _strSql = "UPDATE t_erp_purch SET WMS_STATE =@ORDERSTATE ,OPERATER =@OPER,LASTMODIFIED = GETDATE() WHERE pur_order =@ORDERNO ;";
                    _strSql += "UPDATE t_erp_purch_d SET WMS_STATE =@DSTATE ,OPERATER =@OPER,LASTMODIFIED = GETDATE() WHERE pur_order =@ORDERNO ;";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@ORDERNO", tmpObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@ORDERSTATE", tmpObj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@DSTATE", tmpObj.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@OPER", tmpObj.CmdParameters[3]);
                    break;

                case 600:
                    _strSql = "SELECT * FROM  v_purch_d_preSum  WHERE pur_order = @pur_order";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@pur_order", tmpObj.CmdParameters[0]);
                    break;
                case 610://未预处理供應商的預收貨單
                    _strSql = "SELECT * FROM [v_purch_d_arrive_preSum] WHERE preInOrderNo is null and vender = @venderId";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@venderId", tmpObj.CmdParameters[0]);
                    break;
                case 620://预收货单详情
                    _strSql = "SELECT * FROM [v_purch_d_arrive_preSum] WHERE preInOrderNo =@preNo";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@preNo", tmpObj.CmdParameters[0]);
                    break;
                case 630://有效供应商的未关闭的预收单
                    _strSql = "SELECT * FROM [v_purch_d_arrive_preSum] WHERE  vender = @venderId";
                    // Besides requiring a pre-receipt number, keeps only rows whose newCount4Valid
                    // is above zero.
                    _strSql += " and preInOrderNo is not null and [newCount4Valid]>0";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@venderId", tmpObj.CmdParameters[0]);
                    break;
                case 700://验收查询账
                    _strSql = "SELECT * FROM v_stockInRequest WHERE orderNo = @orderNo";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@orderNo", tmpObj.CmdParameters[0]);
                    break;
                case 800://采购验收收集数据
                    _strSql = "SELECT * FROM v_purch_d_valid_available WHERE pur_order = @orderNo";

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@orderNo", tmpObj.CmdParameters[0]);
                    break;
                case 900:
                    // Uses the same paging pattern over v_purch_receive_ship_detail, with no DR
                    // condition, ranked by ID descending.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM v_purch_receive_ship_detail  WHERE 1 = 1 " + tmpObj.CmdParameters[0].ToString();
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql = _strSql + ";SELECT COUNT(*) FROM v_purch_receive_ship_detail  WHERE 1 = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 1000://采購訂單審核后時間設為前一天  t_erp_purch t_erp_purch_d
                    // getdate()-1 subtracts one day from the server's current datetime. Both
                    // statements use @orderNo, so the rows in both tables for that order are
                    // shifted.
                    _strSql = " update [t_erp_purch] set createtime=getdate()-1 where pur_order=@orderNo";
                    _strSql += "; update t_erp_purch_d set createtime =getdate()-1 where pur_order=@orderNo";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@orderNo", tmpObj.CmdParameters[0]);
                    break;
                case 1100://通过供应商名称查询订单明细
                    // Matches the vendor text anywhere within venderName, so a partial name
                    // returns detail rows for every vendor whose name contains it.
                    _strSql = "SELECT * FROM v_purch_d  WHERE venderName like '%'+ @vender +'%'";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@vender", tmpObj.CmdParameters[0]);
                    break;
            }

        }

        #endregion
    }
}
