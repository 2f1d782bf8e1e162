/*
 * Builds the SQL for the stock-maintenance model's custom queries. After the base preparation, the
 * numeric operation flag picks one case, which sets the command text and its parameters from the
 * model's CmdParameters and the paging bounds. Most cases return two result sets, a page or capped
 * list of rows followed by a total count, so callers read rows from the first table and the count
 * from the second. Some cases splice CmdParameters[0] into the SQL text as a raw condition, while
 * others bind it as a named parameter. Codes without a case keep whatever the base preparation
 * set.
 */
using System;
using System.Data.SqlClient;
using ZalviRo.Data;
using ZalviRo.Data.BaseObject;
namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    internal class WmsStockMaintain_Imp : WmsStockMaintain_base_Imp
    {
        #region custSql
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            // The base preparation runs first; the cases below then replace CommandText and add
            // parameters to the same command.
            base.CmdPrepare(sqlCmd);
            // modelObj is cast to WmsStockMaintain to reach CmdParameters; the cast throws
            // InvalidCastException if this implementation sits on another model type.
            WmsStockMaintain model = (WmsStockMaintain)modelObj;

            switch (_cust_op_flag)
            {


                #region Special CmdText

                case 99:
                    #region
                    // CmdParameters[0] is appended verbatim after "WHERE DR = 1", so it must be
                    // empty or a condition starting with AND. The same text is repeated in the
                    // count query, so the total matches the filter.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsStockMaintain  WHERE DR = 1 " + model.CmdParameters[0].ToString();
                    // Rows are numbered by ID descending, and BETWEEN is inclusive. For example,
                    // start 21 and end 40 return rows 21 through 40, the second page of 20.
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM t_wmsStockMaintain  WHERE DR = 1 " + model.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    #endregion
                    break;

                #endregion

                #region Select / Query CmdText

                case 100:
                    #region
                    _strSql = "SELECT * FROM t_wmsStockMaintain WHERE NAME = @NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", model.CmdParameters[0]);
                    #endregion
                    break;

                case 200:
                    #region
                    int day = 3;
                    // The window ends up at 60 days. In SQL Server, getdate() + 60 adds days, so
                    // rows whose 下次养护 falls within the next 60 days or earlier are included.
                    day = 60;
                    string locationId = model.CmdParameters[0].ToString();
                    _strSql = @"SELECT top 50 * FROM [v_stockMaintain4wince] ";
                    string _where = @" WHERE 下次养护 <= getdate() + " + day;
                    // The location filter is added only for a non-empty value and is bound as a
                    // parameter. The count query reuses _where and the same parameter, so it
                    // counts all matches, not just the 50 returned.
                    if (!string.IsNullOrEmpty(locationId))
                    {
                        _where += " and 货位 =@locationId ";
                        sqlCmd.Parameters.AddWithValue("@locationId", locationId);
                    }
                    _strSql += _where + " order by 货位 ;";
                    _strSql += "SELECT count(*) FROM [v_stockMaintain4wince] " + _where;
                    sqlCmd.CommandText = _strSql;
                    #endregion
                    break;
                case 300:
                    #region
                    // The state is fixed at 3. There is no paging and no count, so the query
                    // yields a single result set ordered by the 货位 column.
                    _strSql = @"SELECT * FROM [v_stockMaintain4wince] WHERE state =" + 3;

                    // The skuId filter is added only when the parameter's text is non-empty;
                    // otherwise every state-3 row is returned.
                    if (!string.IsNullOrEmpty(model.CmdParameters[0].ToString()))
                    {
                        _strSql += " and skuId =@skuId ";
                        sqlCmd.Parameters.AddWithValue("@skuId", model.CmdParameters[0]);
                    }
                    _strSql += " order by 货位 ";
                    sqlCmd.CommandText = _strSql;
                    #endregion
                    break;

                case 400:
                    #region
                    // ISNULL substitutes yesterday for a missing maintainDate, so rows never
                    // maintained pass the filter, while rows with a future maintainDate are
                    // excluded.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM v_stockgoodsMaintain  WHERE  (ISNULL(maintainDate ,getdate()-1)< getdate()) " + model.CmdParameters[0].ToString();
                    // Page membership is decided by the ID-descending numbering, and only then are
                    // the rows in the page re-sorted by nextMainTainDate, part and locationId
                    // DESC.
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY [nextMainTainDate],part,locationId DESC";
                    // The count reads v_stockgoods with the same condition and the same appended
                    // filter text.
                    _strSql += ";SELECT COUNT(*) FROM v_stockgoods  WHERE ( (ISNULL(maintainDate ,getdate()-1)< getdate())) " + model.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    #endregion
                    break;

                case 420:
                    #region
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM v_stockMaintainRecord  WHERE 1= 1 " + model.CmdParameters[0].ToString();
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM v_stockMaintainRecord  WHERE 1 = 1 " + model.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    #endregion
                    break;
                case 430:
                    #region
                    // validdate must lie strictly between now and now plus @days. For example,
                    // @days 30 keeps stock expiring within the next 30 days and excludes anything
                    // already expired.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM v_stockgoodsMaintain  WHERE validdate > GETDATE() AND  validdate < GETDATE() + @days ";
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY validdate ASC";
                    _strSql += ";SELECT COUNT(*) FROM v_stockGoods  WHERE   validdate > GETDATE() and validdate < GETDATE() + @days ";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.Parameters.AddWithValue("@days", model.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    #endregion
                    break;
                case 440:
                    #region
                    // Only stock whose validdate is already before now is kept, with the earliest
                    // expiry first within each page.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM v_stockgoodsMaintain  WHERE validdate < GETDATE()  ";
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY validdate ASC";
                    _strSql += ";SELECT COUNT(*) FROM v_stockGoods  WHERE validdate < GETDATE()";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    #endregion
                    break;

                #endregion

                // Any other flag leaves the command exactly as the base preparation built it.
                default:
                    break;
            }
        }

        #endregion

    }
}
