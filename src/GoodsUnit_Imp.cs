/*
 * Supplies the SQL for GoodsUnit's custom operations on t_GoodsUnit. The statement is chosen by
 * _cust_op_flag after the base class has prepared the command.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// 这是一个可以由自动化工具生成的模板
    /// 类名：GoodsUnit_Imp。
	/// 说明：实体类imp，自定义抽象类，抽象详细和基本数据操作，子类实现
    /// 
    /// 自定义字段说明
    /// 无别的字段说明修改就好， 其他关键字replace（暂时不支持如'WP_DATE'的完全匹配）
    /// </summary>
    [Serializable]
    internal class GoodsUnit_Imp : GoodsUnit_base_Imp
    {

        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            GoodsUnit tmpObj = (GoodsUnit)modelObj;
            switch (_cust_op_flag)
            {
                    //按照分页查询
                case 99:
                    // Flag 99 pages active units newest-first. CmdParameters[0] is appended
                    // unchanged after WHERE DR = 1 in both the numbered query and the COUNT(*)
                    // query, so the page and its total use the same filter. @START and @END bound
                    // sortNo inclusively.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo " +
                              " FROM t_GoodsUnit " +
                              " WHERE DR = 1 " +
                              tmpObj.CmdParameters[0];
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM t_GoodsUnit " +
                               " WHERE DR = 1 " +
                               tmpObj.CmdParameters[0];

                    sqlCmd.CommandText = _strSql;

                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);

                    sqlCmd.CommandText = _strSql;

                    break;
                    //按照名称查询数据操作
                case 100:
                    // Matches NAME exactly against CmdParameters[0], bound as a parameter.
                    _strSql = "SELECT * FROM t_GoodsUnit WHERE NAME = @NAME";

                    sqlCmd.CommandText = _strSql;

                    sqlCmd.Parameters.AddWithValue("@NAME", tmpObj.CmdParameters[0]);

                    break;
            }

        }

    }
}
