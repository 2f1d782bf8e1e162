/*
 * Extends the location commands with custom operation codes held in _cust_op_flag. These cover
 * searches over the v_location view, a search for locations with STATE 0 and no stock, bulk edits
 * and deletes over an ID list, and a cleanup of empty stock rows. CmdPrepare first lets the base
 * class build its command from _op_flag. When a custom code matches, it then replaces the text and
 * adds that case's parameters to the same command. Each case reads its inputs from the model's
 * CmdParameters by fixed position, so callers must place values in the order that case expects.
 */
using System;
using System.Linq;
using System.Text;
using ZalviRo.Data.BaseObject;
using System.Data.SqlClient;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    class Wmslocation_Imp : WmsLocation_base_Imp
    {

        /// <summary>
        /// A custom code with no case leaves the command as the base call built it. Parameters
        /// added here join any that the base call added for _op_flag on the same command.
        /// </summary>
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            Wmslocation tmpObj = (Wmslocation)modelObj;
            int tmp;
            string locationid;
            switch (_cust_op_flag)
            {
                case 99://查询所有信息
                    // Rows are numbered newest ID first inside a subquery. The outer query keeps
                    // sortNo from @START to @END inclusive, so 1 and 20 give the first twenty.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM v_location  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    // The second statement counts the matching rows without paging, so the total
                    // comes back alongside the page.
                    _strSql += ";SELECT COUNT(*) FROM v_location  WHERE DR = 1 " + tmpObj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 10://根据货位号查询
                    // Unlike case 500, this lookup leaves out rows whose DR is not 1.
                    _strSql = "SELECT * FROM v_location WHERE DR=1 AND LOCATIONID =@LOCATIONID";
                    sqlCmd.Parameters.AddWithValue("@LOCATIONID", tmpObj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 300://获取货位
                    // Positions for this case are 0 location ID, 1 goods type, 2 volume type, 3
                    // row limit, 4 warehouse type, 5 ABC class, 6 owner code and 7 warehouse.
                    // Position 7 must parse as an Int16 (-32768 to 32767) or Convert throws, and
                    // only a value above zero adds the warehouse filter.
                    tmp = Convert.ToInt16(tmpObj.CmdParameters[7].ToString());
                    locationid = tmpObj.CmdParameters[0].ToString();
                    // A candidate needs STATE 0, no T_WMSSTOCK row for its location, the requested
                    // volume type and warehouse type, and either a positive WHTYPE or the
                    // requested goods type. The owner test passes rows whose owner is NULL, empty,
                    // or equal to @ownerCode.
                    _strSql = "  SELECT TOP (@cnt) LOC.* FROM t_wmsLocation LOC WHERE LOC.STATE = 0" +
                              " and (isnull(ownerCode,@ownerCode) =@ownerCode or ownerCode ='')  AND (LOC.WHTYPE>0 or goodsType =@GOODTYPE) AND LOC.VOLTYPE = @VOLTYPE" +
                              " AND LOC.WHTYPE =@WHTYPE  AND NOT EXISTS (SELECT 1 FROM T_WMSSTOCK WHERE LOCATIONID = LOC.LOCATIONID) ";
                    // The ABC filter and its parameter are added together, and only when
                    // WmsConstants.IN_STOCK_ABC is set.
                    if (WmsConstants.IN_STOCK_ABC)
                    {
                        _strSql += " and ABC =@ABC ";
                        sqlCmd.Parameters.AddWithValue("@ABC", tmpObj.CmdParameters[5]);
                    }
                    if (tmp > 0)
                    {
                        _strSql += " and warehouse =@warehouse ";
                    }
                    if (!string.IsNullOrEmpty(locationid))
                    {
                        // With a location ID, the text becomes two statements, each with its own
                        // TOP (@cnt). The first returns locations whose ID sorts below the given
                        // one, by layer ascending and then ID descending, since DESC applies only
                        // to locationId. The second is built from the unmodified filter text on
                        // the right and returns those above it, by layer and then ID ascending. Up
                        // to twice @cnt rows therefore come back in two result sets. Without an ID
                        // there is one statement and no ORDER BY, so which rows TOP picks is not
                        // fixed.
                        _strSql += " AND   LOCATIONID < @LOCATIONID  ORDER BY LOC.layer,LOC.locationId DESC" +
                                   ";" + _strSql + " AND   LOCATIONID > @LOCATIONID  ORDER BY LOC.layer,LOC.locationId ;";
                    }
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@LOCATIONID", tmpObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@GOODTYPE", tmpObj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@VOLTYPE", tmpObj.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@cnt", tmpObj.CmdParameters[3]);
                    sqlCmd.Parameters.AddWithValue("@WHTYPE", tmpObj.CmdParameters[4]);
                    sqlCmd.Parameters.AddWithValue("@ownerCode", tmpObj.CmdParameters[6]);
                    sqlCmd.Parameters.AddWithValue("@warehouse", tmpObj.CmdParameters[7]);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 301://获取货位
                    // Position 0 is the row limit and 1 the warehouse type. With no ORDER BY,
                    // which matching rows come back is not fixed.
                    _strSql = "  SELECT TOP (@cnt) LOC.* FROM t_wmsLocation LOC WHERE LOC.STATE = 0 AND  LOC.WHTYPE =@WHTYPE   ";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@cnt", tmpObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@WHTYPE", tmpObj.CmdParameters[1]);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 400://清除空库存
                    // Deletes stock rows that have no plate ID, zero countIn and countOuting, and
                    // a balance of zero or less. Because countIn must be 0, the balance reduces to
                    // count minus countout: for example, count 5 and countout 5 give 0 and the row
                    // is deleted.
                    _strSql = " delete from t_wmsstock where plateid is null and countIn=0 and countOuting =0 and  ([count] + countIn -  countout) <=0";
                    sqlCmd.CommandText = _strSql;
                    break;
                case 500://获取查询货位信息
                    // Reads the view by location ID with no DR filter.
                    _strSql = " select * from v_location where locationId= @locId";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@locId", tmpObj.CmdParameters[0]);
                    break;
                case 600://修改货位货物类型
                    // Updates the rows whose IDs come from position 0 through safeIdList.
                    // Positions 1 to 6 hold whType, whVolType, goodsType, volType, part and the
                    // operator ID, in that order. Like the other ID-list updates below, it stamps
                    // operater and lastmodified.
                    _strSql = @" update t_wmsLocation set whType =@whType, goodsType =@goodsType,whVolType =@whVolType,volType=@volType,part=@part  " +
                        ",operater =@operId,lastmodified = getdate() where ID in " + safeIdList(tmpObj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@whType", tmpObj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@whVolType", tmpObj.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@goodsType", tmpObj.CmdParameters[3]);
                    sqlCmd.Parameters.AddWithValue("@volType", tmpObj.CmdParameters[4]);
                    sqlCmd.Parameters.AddWithValue("@part", tmpObj.CmdParameters[5]);
                    sqlCmd.Parameters.AddWithValue("@operId", tmpObj.CmdParameters[6]);
                    break;
                case 610://修改货位大小
                    _strSql = @" update t_wmsLocation set width =@width, length =@length,height =@height,weight=@weight  " +
                        ",operater =@operId,lastmodified = getdate()  where  ID  in " + safeIdList(tmpObj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    // Positions are 1 length, 2 width, 3 height, 4 weight and 5 operator ID, so
                    // width and length are read in the reverse of their SET order.
                    sqlCmd.Parameters.AddWithValue("@width", tmpObj.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@length", tmpObj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@height", tmpObj.CmdParameters[3]);
                    sqlCmd.Parameters.AddWithValue("@weight", tmpObj.CmdParameters[4]);
                    sqlCmd.Parameters.AddWithValue("@operId", tmpObj.CmdParameters[5]);
                    break;
                case 620://修改货位状态
                    // Position 1 is the new state and position 2 the operator ID.
                    _strSql = @" update t_wmsLocation set state =@status  " +
                        ",operater =@operId,lastmodified = getdate()  where  ID  in " + safeIdList(tmpObj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@status", tmpObj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@operId", tmpObj.CmdParameters[2]);
                    break;
                case 630://修改货位转运线
                    // Position 1 is the transfer line and position 2 the operator ID.
                    _strSql = @" update t_wmsLocation set transLine =@transLine " +
                        ",operater =@operId,lastmodified = getdate() where ID in "
                        + safeIdList(tmpObj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@operId", tmpObj.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@transLine", tmpObj.CmdParameters[1]);
                    break;
                    
                case 640://修改货位标签地址
                    // Positions are 1 label ID, 2 address and 3 operator ID.
                    _strSql = @" update t_wmsLocation set elabId =@labelId ,elabAddress =@address" +
                        ",operater =@operId,lastmodified = getdate() where ID in "
                        + safeIdList(tmpObj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@operId", tmpObj.CmdParameters[3]);
                    sqlCmd.Parameters.AddWithValue("@labelId", tmpObj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@address", tmpObj.CmdParameters[2]);
                    break;
                case 650://删除货位
                    // Deletes the listed rows outright, checking neither stock nor DR.
                    _strSql = @" delete from t_wmsLocation   " +
                        " where ID in " + safeIdList(tmpObj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 660://修改货位ABC分类
                    // Position 1 is the new value and position 2 the operator ID; cases 680 and
                    // 690 use the same layout.
                    _strSql = @" update t_wmsLocation set abc =@abc " +
                        ",operater =@operId,lastmodified = getdate() where ID in " + safeIdList(tmpObj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@operId", tmpObj.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@abc", tmpObj.CmdParameters[1]);
                    break;
                case 670://获取货位使用率
                    _strSql = @" SELECT *  FROM  [v_locationPercent] order by goodsType,voltype ";
                    sqlCmd.CommandText = _strSql;
                    break;
                case 680://修改货位货主
                    _strSql = @" update t_wmsLocation set ownerCode =@ownerCode " +
                        ",operater =@operId,lastmodified = getdate() where ID in " + safeIdList(tmpObj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@operId", tmpObj.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@ownerCode", tmpObj.CmdParameters[1]);
                    break;
                case 690://修改货位存储类型
                    _strSql = @" update t_wmsLocation set storeType =@storeType " +
                        ",operater =@operId,lastmodified = getdate() where ID in " + safeIdList(tmpObj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@operId", tmpObj.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@storeType", tmpObj.CmdParameters[1]);
                    break;
                case 700://根据locationid获取货位
                    _strSql = @" SELECT  * FROM  [v_freeLocations] where locationid =@locationid ";
                    sqlCmd.Parameters.AddWithValue("@locationid", tmpObj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 800://修改轨道绑定标签
                    // Positions 0 and 1 are channel and shelf. Every location on that channel and
                    // shelf with voltype 0 gets the label ID from position 2, and its address is
                    // computed per row as layer*10+col, so layer 2, col 3 gives 23. This update
                    // stamps neither operater nor lastmodified.
                    _strSql = @"  update  [t_wmsLocation] set elabId =@labId,elabAddress=layer*10+col where channel=@channel " +
                     "  and shelf=@shelf and voltype=0";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@channel", tmpObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@shelf", tmpObj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@labId", tmpObj.CmdParameters[2]);
                    break;
                case 900://获取新格式化的货位
                    // The warehouse numbers are fixed in the text, and only rows with a
                    // locationId128 value are returned.
                    _strSql = @" select * from t_wmslocation where locationid128 is not null and warehouse in(115,15421,15416  );";
                    sqlCmd.CommandText = _strSql;
                    break;
            }
        }

        /// <summary>
        /// Keeps only digits, commas, parentheses and spaces from ids.ToString() and drops every
        /// other character, so (3, 7;x9) becomes (3, 79). The result is spliced in after IN, so the
        /// caller must supply the parentheses: 3,7 comes back as 3,7 with none added. A null ids
        /// gives an empty string.
        /// </summary>
        static string safeIdList(object ids)
        {
            if (ids == null)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            foreach (char ch in ids.ToString())
            {
                if ((ch >= '0' && ch <= '9') || ch == ',' || ch == '(' || ch == ')' || ch == ' ')
                {
                    sb.Append(ch);
                }
            }
            return sb.ToString();
        }
    }
}
