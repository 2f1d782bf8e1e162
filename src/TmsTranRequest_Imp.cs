/*
 * Adds custom queries for transport requests on top of the base command builder. The base
 * CmdPrepare always runs first; then, when _cust_op_flag matches one of the codes here, the
 * command text is replaced and named parameters are added from the model's CmdParameters array,
 * while any other code leaves the base result in place. Codes 99 and 100 build paged
 * multi-statement queries around a caller-supplied SQL fragment; the rest query fixed views or
 * tables filtered by bound values.
 */
using System;

using System.Data.SqlClient;

using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;
namespace ZalviRo.wms.Data.Model
{
#region TmsTranRequest_base_Imp

[Serializable]
internal class TmsTranRequest_Imp : TmsTranRequest_base_Imp
{
    protected override void CmdPrepare(SqlCommand sqlCmd)
    {
        base.CmdPrepare(sqlCmd);
        // The cast comes after the base call; the model must be a TmsTranRequest so its
        // CmdParameters can be read.
        TmsTranRequest tmpObj = (TmsTranRequest)modelObj;

        switch (_cust_op_flag)
        {
            case 99:
                {
                    // CmdParameters[0] is pasted in as SQL text right after "WHERE DR = 1", so it
                    // must be empty or begin with a connector such as AND; a null entry makes
                    // ToString throw.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo "
                    + " FROM v_tmsTranReqest  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    // The numbered query is wrapped so the page window can be applied; for example
                    // @START=1 and @END=20 give the twenty highest IDs, re-sorted by ID
                    // descending.
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    // The count repeats the same fragment, so the second table holds the total for
                    // the filter, not just for the page.
                    _strSql += ";SELECT COUNT(*) FROM v_tmsTranReqest  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    //设置参数
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;

                    break;
                }
            case 10:
                {
                    _strSql = " SELECT top 1 * FROM t_tmsTranRequest WHERE transNo = @transNo";
                    sqlCmd.CommandText = _strSql;
                    //设置参数
                    sqlCmd.Parameters.AddWithValue("@transNo", tmpObj.CmdParameters[0]);
                    break;
                }
            case 100:
                {
                    // Same paging pattern as code 99 but on the pick request view, numbered and
                    // ordered by LINEID ascending.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY LINEID ) as sortNo "
                    + " FROM v_tmsPickrequest  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY LINEID ";
                    _strSql += ";SELECT COUNT(*) FROM v_tmsPickrequest  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    // A third statement totals volume, weight, box and bulk counts over all
                    // filtered rows, so the caller receives rows, count and totals as three
                    // tables.
                    _strSql += ";SELECT sum([sumVol]) as sumVol ,sum(sumWeight) as sumWeight ,sum(boxCnt) as boxCnt,sum(bulkBox) as bulkBox,sum(bulkBag) as bulkBag "
                        + " FROM [v_tmsPickrequest] WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    //设置参数
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;

                }
            case 110:
                {
                    // The parameter is added before CommandText here; the order makes no
                    // difference because parameters are bound by name.
                    _strSql = " SELECT * from v_stockOutRequestPick where pickOrderNo=@pickOrderNo";
                    sqlCmd.Parameters.AddWithValue("@pickOrderNo", tmpObj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    break;
                }
            case 200:
                {
                    // Both statements share the single @pickOrderNo parameter and return two
                    // tables for the same pick order.
                    _strSql = " SELECT * FROM v_tmsPickRequestBatchSum WHERE pickOrderNo = @pickOrderNo"
                            + ";SELECT * FROM v_tmsPickRequestBulks WHERE pickOrderNo = @pickOrderNo ";
                    sqlCmd.CommandText = _strSql;
                    //设置参数
                    sqlCmd.Parameters.AddWithValue("@pickOrderNo", tmpObj.CmdParameters[0]);
                    break;
                }
            case 300:
                {
                    _strSql = " SELECT * FROM v_tmsTranReqest WHERE state = @status";
                    sqlCmd.CommandText = _strSql;
                    //设置参数
                    sqlCmd.Parameters.AddWithValue("@status", tmpObj.CmdParameters[0]);
                    break;
                }
            case 400:
                {
                    _strSql = " SELECT * FROM v_tmsPickrequest WHERE transNo = @transNo";
                    sqlCmd.CommandText = _strSql;
                    //设置参数
                    sqlCmd.Parameters.AddWithValue("@transNo", tmpObj.CmdParameters[0]);
                    break;
                }
            case 500:
                {
                    // Code 500 binds no parameters: it lists state 0 requests that have at least
                    // one row in t_tmsstock whose pick order number appears in a
                    // t_tmsTranRequestDetail row for the same transNo, and replaces a null in the
                    // last bracketed column with an empty string.
                    _strSql = "SELECT [运单] "
                              + " ,[拼箱] "
                              + " ,[拼袋] "
                              + "  ,[线路]"
                              + "  ,[类型]"
                              + "  ,[车牌]"
                              + "  ,[联系人] "
                              + "  ,[电话] "
                              + "  ,[司机]"
                              + "  ,isnull([三方],'') as 三方" 
                              + "  FROM [v_tmsTranRequest4Wince] a WHERE state=0  and exists ( select 1 from t_tmsstock s join t_tmsTranRequestDetail d on d.pickOrderNo = s.pickOrderNo where d.transNo = a.transNo)";
                    sqlCmd.CommandText = _strSql;
                    break;
                }
            case 600:
                {
                    _strSql = "SELECT * FROM [v_tmsTranRequestBulks4wince] WHERE 运单 = @transNo";
                    sqlCmd.CommandText = _strSql;
                    //设置参数
                    sqlCmd.Parameters.AddWithValue("@transNo", tmpObj.CmdParameters[0]);
                    break;
                }
            case 700:
                {
                    // Same view as code 500 with more columns, filtered only by the state value in
                    // CmdParameters[0] and without the stock check.
                    _strSql = "SELECT [运单] "
                              + " ,[整箱]"
                              + " ,[拼箱] "
                              + " ,[拼袋]"
                              + "  ,[总重] "
                              + "  ,[体积]"
                              + "  ,[温控] "
                              + "  ,[类型]"
                              + "  ,[线路]"
                              + "  ,[车牌]"
                              + "  ,[联系人] "
                              + "  ,isnull([三方],'') as 三方" 
                              + "  ,[电话] "
                              + "  ,[司机]" 
                              + "    FROM [v_tmsTranRequest4Wince]"
                              + "  WHERE state=@state ";
                    sqlCmd.CommandText = _strSql;
                    //设置参数
                    sqlCmd.Parameters.AddWithValue("@state", tmpObj.CmdParameters[0]);
                    break;
                }
            case 800:
                {
                    // Two values are needed: CmdParameters[0] is bound as the transport number and
                    // CmdParameters[1] as the state.
                    _strSql = "SELECT [id],[分拣单],[整箱]"
                            + " ,[拼箱],[拼袋],[体积],[重量],[客户],[客户地址]"
                            + ",[状态]"
                            + "  FROM [v_tmsTranRequestDetail4wince]"
                            + "   WHERE [运单] =@transNo and state=@state ";
                    sqlCmd.CommandText = _strSql;
                    //设置参数
                    sqlCmd.Parameters.AddWithValue("@transNo", tmpObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@state", tmpObj.CmdParameters[1]);
                    break;
                }
            case 850:
                {
                    // Returns one number: how many detail rows match both the transport number and
                    // the state.
                    _strSql = "SELECT count(*) FROM [t_tmsTranRequestDetail]"
                            + "   WHERE transNo =@transNo and state=@state ";
                    sqlCmd.CommandText = _strSql;
                    //设置参数
                    sqlCmd.Parameters.AddWithValue("@transNo", tmpObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@state", tmpObj.CmdParameters[1]);
                    break;
                }
            case 860:
                {
                    // Counts the stock rows for one pick order number.
                    _strSql = "SELECT count(*) FROM [t_tmsStock]"
                            + "   WHERE pickOrderNo =@pickOrderNo ";
                    sqlCmd.CommandText = _strSql;
                    //设置参数
                    sqlCmd.Parameters.AddWithValue("@pickOrderNo", tmpObj.CmdParameters[0]);
                    break;
                }
            // Any other code keeps the command exactly as the base class prepared it.
            default:
                break;
        }
    }
}
#endregion
}
