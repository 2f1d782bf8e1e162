/*
 * Builds the SQL for customer operations, choosing by the operation flag `_cust_op_flag` after the
 * base class has prepared the command. Each case sets `_strSql` and the command text. It binds
 * values from the model's `CmdParameters` array or from the inherited row-number range. The paging
 * case sends one batch that returns a page of rows and then the total count. `addIdList` turns a
 * comma-separated id list into named parameters for the two update cases.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using ZalviRo.Utils;
namespace ZalviRo.wms.Data.Model
{
     [Serializable]
    internal class Customer_Imp : Customer_base_Imp
    {
         protected override void CmdPrepare(SqlCommand sqlCmd)
         {
             // Base preparation runs first, so any flag not matched below keeps whatever command
             // the base set up.
             base.CmdPrepare(sqlCmd);
             var tmpObj = modelObj as Customer;

             switch (_cust_op_flag)
             {

                 case 99:
                     // `CmdParameters[0]` is appended as raw text after `WHERE DR = 1`, so it must
                     // be empty or begin with a clause such as `AND`. The same text feeds the
                     // count query, so the page and the total use one filter.
                     _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM v_customer  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                     // With `_rownumStart` 11 and `_rownumEnd` 20, rows numbered 11 to 20 are
                     // returned, in descending ID order.
                     _strSql = "SELECT * FROM ("+_strSql+" )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                     // The second statement gives the reader a second result set that holds the
                     // total count.
                     _strSql = _strSql + ";SELECT COUNT(*) FROM v_customer  WHERE DR = 1 "  + tmpObj.CmdParameters[0].ToString();
                     sqlCmd.CommandText = _strSql;
                     sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                     sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                     sqlCmd.CommandText = _strSql;
                     break;
                 case 100:
                     _strSql = "SELECT * FROM t_Customer WHERE NAME = @NAME";
                     sqlCmd.CommandText = _strSql;
                     sqlCmd.Parameters.AddWithValue("@NAME", tmpObj.CmdParameters[0]);
                     break;
                 case 200:
                     // Copies each `custId` from `v_erpCustomer` that is not yet a `customerId`,
                     // so running it again adds only new ids.
                     _strSql = @"insert into  [t_Customer] ( [customerId],[custType]) select custId ,[custType]  from v_erpCustomer where not exists(select 1 from [t_Customer] where customerId = v_erpCustomer.custId)";
                     sqlCmd.CommandText = _strSql;
                     break;
                 case 300:
                     // `addIdList` adds its `@id` parameters to this same command while it builds
                     // the IN list.
                     _strSql = "update t_Customer set [pickGroup] =@group  WHERE id in " + addIdList(sqlCmd, tmpObj.CmdParameters[0]);
                     sqlCmd.CommandText = _strSql;
                     sqlCmd.Parameters.AddWithValue("@group", tmpObj.CmdParameters[1]);
                     break;
                 case 400:
                    _strSql = "update t_Customer set [pickStartOn] =@startOn  WHERE id in " + addIdList(sqlCmd, tmpObj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@startOn", tmpObj.CmdParameters[1]);
                     break;
                 default:
                     break;
             }
         }

         internal static string addIdList(SqlCommand sqlCmd, object ids)
         {
             var names = new List<string>();
             // The input `('3', 7)` loses its outer parentheses and splits into `'3'` and ` 7`.
             // These are bound as the strings `@id0`="3" and `@id1`="7", and the method returns
             // `(@id0,@id1)`. Empty input yields `(@id0)` bound to an empty string.
             foreach (var part in Convert.ToString(ids).Trim().TrimStart('(').TrimEnd(')').Split(','))
             {
                 var name = "@id" + names.Count;
                 sqlCmd.Parameters.AddWithValue(name, part.Trim().Trim('\''));
                 names.Add(name);
             }
             return "(" + string.Join(",", names) + ")";
         }
    }
}
