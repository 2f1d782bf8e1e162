/*
 * Builds the SQL text and parameters for pick-label data requests, choosing one statement per
 * numeric operation code in _cust_op_flag. CmdPrepare lets the base class prepare the command
 * first, then reads its inputs from the model's CmdParameters array, whose positions mean
 * different things in each case. Read cases query t_wmsOutPickLable, the working table
 * t_wmsOutPickLable_tmp and several views. Write cases copy working rows into t_wmsOutPickLable
 * and then delete them, adjust stock counts, or update pick detail states. A code with no matching
 * case leaves the command as the base call left it.
 */
using ZalviRo.wms.CVO.common;
using System;
using System.Data.SqlClient;
using System.Linq;
namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    internal class WmsOutPickLable_Imp : WmsOutPickLable_base_Imp
    {
        /// <summary>
        /// Callers must set modelObj to a WmsOutPickLable and fill CmdParameters with every index
        /// the chosen case reads; otherwise the as-cast gives null, or the indexing throws, before
        /// any SQL is set.
        /// </summary>
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            WmsOutPickLable obj = this.modelObj as WmsOutPickLable;
            // Stays false except in cases 200 and 300, which read it from CmdParameters[1].
            bool b标签池联动定位 = false;
            string sql1, sql2, sql3;
            switch (_cust_op_flag)
            {
                case 99:
                    // Case 99 returns one page of rows plus a total count. CmdParameters[0] is
                    // appended as raw SQL text after "DR = 1", so it must be empty or begin with a
                    // connective such as AND. Rows are numbered by descending ID; for example,
                    // _rownumStart 11 and _rownumEnd 20 return the second page of ten.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsOutPickLable  WHERE DR = 1 " + obj.CmdParameters[0].ToString();//status
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    // The second result set counts all rows matching the same filter, so callers
                    // can compute the page total.
                    _strSql = _strSql + ";SELECT COUNT(*) FROM t_wmsOutPickLable  WHERE DR = 1 " + obj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 100:
                    // Case 100 is an exact lookup on NAME taken from CmdParameters[0].
                    _strSql = "SELECT * FROM t_wmsOutPickLable WHERE NAME = @NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", obj.CmdParameters[0]);
                    break;
                case 200:
                    // Inputs here are [0] order number, [1] a boolean, and [2] state. When the
                    // boolean is true, the state filter is omitted and index 2 is never read.
                    b标签池联动定位 = Convert.ToBoolean(obj.CmdParameters[1]);
                    _strSql = "SELECT a.*  FROM [v_stockOutLablePickDetail] a  where   orderNo =@orderNo ";
                    if (!b标签池联动定位)
                    {
                        _strSql += "  and  state =@state\u3000";
                        sqlCmd.Parameters.AddWithValue("@state", obj.CmdParameters[2]);
                    }
                    sqlCmd.Parameters.AddWithValue("@orderNo", obj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 300:
                    // Same as case 200, but the view is filtered on dpsOrder instead of orderNo.
                    b标签池联动定位 = Convert.ToBoolean(obj.CmdParameters[1]);
                    _strSql = "SELECT a.*  FROM [v_stockOutLablePickDetail] a  where   dpsOrder =@dpsOrder ";
                    if (!b标签池联动定位)
                    {
                        _strSql += "  and  state =@state\u3000";
                        sqlCmd.Parameters.AddWithValue("@state", obj.CmdParameters[2]);
                    }
                    sqlCmd.Parameters.AddWithValue("@dpsOrder", obj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 400:
                    // Case 400 filters the detail view by state alone, taken from
                    // CmdParameters[0]. The 1=1 lets the state clause be appended with a leading
                    // "and".
                    _strSql = "SELECT a.*  FROM [v_stockOutLablePickDetail] a  where 1=1 ";
                    _strSql += "  and  state =@state\u3000";
                    sqlCmd.Parameters.AddWithValue("@state", obj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 401:
                    // Case 401 takes no inputs and returns the view ordered by port and then
                    // color.
                    _strSql = "SELECT  *  FROM [v_unpick_toLight]  where 1=1 order by port,color ";
                    sqlCmd.CommandText = _strSql;
                    break;
                case 402:
                    // Case 402 lists each distinct location id in the pick-label table that has no
                    // matching row in t_wmslocation.
                    _strSql = "SELECT  distinct locationid  FROM t_wmsOutPickLable a where not exists(select 1 from t_wmslocation where locationid =a.locationid)";
                    sqlCmd.CommandText = _strSql;
                    break;
                case 403:
                    // Case 403 returns two result sets. The first is every working row with
                    // constant isLightUp and isPicked columns set to 0; the second is the same
                    // orphan-location list as case 402.
                    _strSql = "SELECT *,0 AS isLightUp, 0 AS isPicked  FROM t_wmsOutPickLable_tmp  ";
                    _strSql += "; SELECT  distinct locationId  FROM t_wmsOutPickLable a where not exists(select 1 from t_wmslocation where locationid =a.locationid)";
                    sqlCmd.CommandText = _strSql;
                    break;
                case 500:

                    // Case 500 returns working rows whose state equals CmdParameters[0].
                    _strSql = "SELECT a.*  FROM [t_wmsOutPickLable_tmp] a  where  state =@state\u3000 ";
                    sqlCmd.Parameters.AddWithValue("@state", obj.CmdParameters[0]);


                    sqlCmd.CommandText = _strSql;
                    break;
                case 501:
                    // Case 501 reads [0] as the partition and [1] as the state.
                    _strSql = "SELECT a.*  FROM [t_wmsOutPickLable_tmp] a  where partion=@partion and  state =@state\u3000 ";
                    sqlCmd.Parameters.AddWithValue("@partion", obj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@state", obj.CmdParameters[1]);

                    sqlCmd.CommandText = _strSql;
                    break;
                case 502:
                    // Case 502 returns all working rows of one partition, whatever their state.
                    _strSql = "SELECT a.*  FROM [t_wmsOutPickLable_tmp] a  where  partion=@partion  ";
                    sqlCmd.Parameters.AddWithValue("@partion", obj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 600://标签灯做完
                    // Both statements in case 600 share this filter so they hit the same rows. It
                    // matches rows still at state 0 with pickCount 0 whose count equals the
                    // confirmed quantity. The stock update must run first, because the label
                    // update then sets state and pickCount and the filter would no longer match.
                    string pickState = " where state = 0 and color =@color and  elabId =@elabId and elabAddress=@elabAddress  and pickCount =0 and count =@pickCount";
                    // CmdParameters[4] decides whether stock is adjusted at all. The other inputs
                    // are [0] color, [1] elabId, [2] the picked quantity, and [3] elabAddress.
                    if ((bool)Convert.ToBoolean((obj.CmdParameters[4].ToString())))
                    {
                        // For each location that has a matching working row, the quantity moves
                        // from countOuting to countOut. For example, a quantity of 5 takes
                        // countOuting from 12 to 7 and raises countOut by 5.
                        _strSql = " update t_wmsStock  set countOuting = countOuting - @pickCount,countOut =countOut + @pickCount  where exists(select 1 from t_wmsOutPickLable_tmp " + pickState + " and locationid = t_wmsStock.locationId);";
                        sqlCmd.Parameters.AddWithValue("@timenow", DateTime.Now);
                    }
                    else
                        _strSql = "";

                    // Marks the matched label row as 标签播过情况.已播 and records the picked quantity.
                    _strSql += " update [t_wmsOutPickLable_tmp] set state = @state , pickCount =@pickCount " + pickState;

                    sqlCmd.Parameters.AddWithValue("@state", (int)标签播过情况.已播);
                    sqlCmd.Parameters.AddWithValue("@color", obj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@elabId", obj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@pickCount", obj.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@elabAddress", obj.CmdParameters[3]);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 610:
                    // Case 610 sets bulkPickState to 分区状态.已分泼完 on each pick detail row that has a
                    // working label row with the same wave (dpsOrder = waveOrder) and detail id,
                    // in state 已播, at the given color, elabId and elabAddress.
                    _strSql = " update  t_wmsOutPickDetail_tmp set bulkPickState = @bulkPickState where  exists(select 1 from t_wmsOutPickLable_tmp where dpsOrder = t_wmsOutPickDetail_tmp.waveOrder  and orderdetailId = t_wmsOutPickDetail_tmp.pickDetailId and state =@pickState and color =@color and  elabId =@elabId and elabAddress=@elabAddress)";
                    sqlCmd.Parameters.AddWithValue("@bulkPickState", (int)分区状态.已分泼完);
                    sqlCmd.Parameters.AddWithValue("@pickState", (int)标签播过情况.已播);
                    sqlCmd.Parameters.AddWithValue("@color", obj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@elabId", obj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@elabAddress", obj.CmdParameters[2]);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 700:



                    // The same column list is used for both the insert target and the select, so
                    // source and destination columns line up by position.
                    sql1 =
                    " [pickOrderNo],[dpsOrder]  ,[color]  ,[recordId]  ,[count]  ,[locationId]  ,[elabId] ,[port] ,[elabAddress],[state]  ,[pickCount] ,[description]  ,[operater]  ,[dr] ,[createtime]  ,[lastmodified],[plate],[partion]";

                    // Copies the working rows with the given state into t_wmsOutPickLable, then
                    // deletes exactly those rows; the insert has to run before the delete.
                    _strSql = string.Format(" insert into t_wmsOutPickLable ({0}) ", sql1) +
                       string.Format(" select {0} from t_wmsOutPickLable_tmp where state = @state ;", sql1) +
                       string.Format(" delete from t_wmsOutPickLable_tmp where state = @state ;");

                    sqlCmd.Parameters.AddWithValue("@state", obj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 701:



                    sql2 =
                    " [pickOrderNo],[dpsOrder]  ,[color]  ,[recordId]  ,[count]  ,[locationId]  ,[elabId] ,[port] ,[elabAddress],[state]  ,[pickCount] ,[description]  ,[operater]  ,[dr] ,[createtime]  ,[lastmodified],[plate],[partion]";

                    // Same as case 700 limited to one partition. Note the order of inputs: [0] is
                    // the state and [1] is the partition.
                    _strSql = string.Format(" insert into t_wmsOutPickLable ({0}) ", sql2) +
                       string.Format(" select {0} from t_wmsOutPickLable_tmp where partion=@partion and state = @state ;", sql2) +
                       string.Format(" delete from t_wmsOutPickLable_tmp where partion=@partion and state = @state ;");

                    sqlCmd.Parameters.AddWithValue("@partion", obj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@state", obj.CmdParameters[0]);


                    sqlCmd.CommandText = _strSql;

                    break;
                case 710://标签灯强制结束 (未播的)
                    string sql5 =
                    " [pickOrderNo],[dpsOrder]  ,[color]  ,[recordId]  ,[count]  ,[locationId]  ,[elabId] ,[port] ,[elabAddress],[state]  ,[pickCount] ,[description]  ,[operater]  ,[dr] ,[createtime]  ,[lastmodified],[plate],[partion]";

                    // Rows still at 未播 get the state from CmdParameters[0] and a description
                    // marking the forced end; the 未播 value is written into the text as an integer
                    // literal. Then every working row, whatever its state, is copied across and
                    // the whole working table is emptied.
                    _strSql = " update [t_wmsOutPickLable_tmp] set state = @state ,description ='强制结束' where state =" + (int)标签播过情况.未播 +
                              string.Format("; insert into t_wmsOutPickLable ({0})  select {1} from t_wmsOutPickLable_tmp", sql5, sql5) +
                              string.Format("; delete from t_wmsOutPickLable_tmp ");

                    sqlCmd.Parameters.AddWithValue("@state", obj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 711://标签灯强制结束 (未播的)
                    sql3 =
                       " [pickOrderNo],[dpsOrder]  ,[color]  ,[recordId]  ,[count]  ,[locationId]  ,[elabId] ,[port] ,[elabAddress],[state]  ,[pickCount] ,[description]  ,[operater]  ,[dr] ,[createtime]  ,[lastmodified],[plate],[partion]";

                    // Same as case 710, but the update, copy and delete all apply only to
                    // partition CmdParameters[1].
                    _strSql = " update [t_wmsOutPickLable_tmp] set state = @state ,description ='强制结束' where partion=@partion and state =" + (int)标签播过情况.未播 +
                              string.Format("; insert into t_wmsOutPickLable ({0})  select {1} from t_wmsOutPickLable_tmp where partion=@partion ", sql3, sql3) +
                              string.Format("; delete from t_wmsOutPickLable_tmp where partion=@partion ");

                    sqlCmd.Parameters.AddWithValue("@partion", obj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@state", obj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 712:
                    // Case 712 returns pick detail rows whose pick order has working rows in the
                    // given partition and whose bulkPickState is still below 已分泼完. This depends on
                    // the numeric order of the 分区状态 values.
                    _strSql = " select * from t_wmsOutPickDetail_tmp pd where  exists(select 1 from t_wmsOutPickLable_tmp where partion =@partion and pickOrderNo = pd.pickOrderNo) and bulkPickState <@bulkPickState";
                    sqlCmd.Parameters.AddWithValue("@bulkPickState", (int)分区状态.已分泼完);
                    sqlCmd.Parameters.AddWithValue("@partion", obj.CmdParameters[0]);

                    sqlCmd.CommandText = _strSql;
                    break;
                case 720:
                    // In the archived table, rows of this dpsOrder still at 未播 become 已播 with the
                    // description from CmdParameters[1]. The entire working table is then cleared,
                    // not just this order's rows.
                    _strSql = " update [t_wmsOutPickLable] set state = @state ,description =@desc where dpsOrder =@dpsOrder and   state =" + (int)标签播过情况.未播 +
                              "; delete from t_wmsOutPickLable_tmp ";

                    sqlCmd.Parameters.AddWithValue("@state", (int)标签播过情况.已播);
                    sqlCmd.Parameters.AddWithValue("@dpsOrder", obj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@desc", obj.CmdParameters[1]);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 721:
                    _strSql = "  ";

                    sqlCmd.Parameters.AddWithValue("@state", (int)标签播过情况.已播);
                    sqlCmd.Parameters.AddWithValue("@dpsOrder", obj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@desc", obj.CmdParameters[1]);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 800:
                    // Case 800 projects working rows of one dpsOrder into the columns the light
                    // display reads. send_count is count minus pickCount; for example, 8 and 3
                    // give 5. Color fills both color and ele_order.
                    _strSql = "SELECT elabid as ele_lab_id,elabAddress as ele_address,port,count as pick_count,count - pickCount as send_count, color ,color as ele_order  FROM [t_wmsOutPickLable_tmp] a  where  dpsOrder =@dpsOrder order by port,color\u3000 ";

                    sqlCmd.Parameters.AddWithValue("@dpsOrder", obj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 900:
                    // Same projection as case 800, selected by state instead of dpsOrder.
                    _strSql = "SELECT elabid as ele_lab_id,elabAddress as ele_address,port,count as pick_count,count - pickCount as send_count, color ,color as ele_order  FROM [t_wmsOutPickLable_tmp] a  where  state =@state  order by port,color";

                    sqlCmd.Parameters.AddWithValue("@state", obj.CmdParameters[0]);


                    sqlCmd.CommandText = _strSql;
                    break;
                case 903:
                    // Partition is fixed at 1 here. ele_order carries the partition, and the state
                    // column is added.
                    _strSql = "SELECT elabid as ele_lab_id,elabAddress as ele_address,port,count as pick_count,count - pickCount as send_count, color ,partion as ele_order ,state FROM [t_wmsOutPickLable_tmp] a  where  state =@state and partion=1  order by port,partion";

                    sqlCmd.Parameters.AddWithValue("@state", obj.CmdParameters[0]);

                    sqlCmd.CommandText = _strSql;
                    break;
                case 901:
                    // Same as case 903, with the partition fixed at 4.
                    _strSql = "SELECT elabid as ele_lab_id,elabAddress as ele_address,port,count as pick_count,count - pickCount as send_count, color ,partion as ele_order ,state FROM [t_wmsOutPickLable_tmp] a  where  state =@state and partion=4  order by port,partion";
                    sqlCmd.Parameters.AddWithValue("@state", obj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 902:
                    // CmdParameters[1] optionally restricts the partitions; an empty string leaves
                    // all partitions in.
                    _strSql = "SELECT elabid as ele_lab_id,elabAddress as ele_address,port,count as pick_count,count - pickCount as send_count, color ,partion as ele_order ,state FROM [t_wmsOutPickLable_tmp] a  where  state =@state ";
                    if (!string.IsNullOrEmpty(obj.CmdParameters[1].ToString()))
                    {
                        // Each list item becomes its own parameter. For example, "('A', 'B')"
                        // loses its parentheses, splits into "'A'" and " 'B'", is trimmed and
                        // unquoted, and yields @partion0 = A and @partion1 = B with "and partion
                        // in (@partion0,@partion1)".
                        string[] partionItems = obj.CmdParameters[1].ToString().Trim().TrimStart('(').TrimEnd(')').Split(',');
                        string[] partionNames = new string[partionItems.Length];
                        for (int i = 0; i < partionItems.Length; i++)
                        {
                            partionNames[i] = "@partion" + i;
                            sqlCmd.Parameters.AddWithValue(partionNames[i], partionItems[i].Trim().Trim('\''));
                        }
                        _strSql += " and partion in (" + string.Join(",", partionNames) + ")";
                    }

                    // Appended after the optional IN clause so that ORDER BY stays last in the
                    // statement.
                    _strSql += " order by port,partion";

                    sqlCmd.Parameters.AddWithValue("@state", obj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 1000:
                    // Case 1000 filters the view's 分区编号 column by the partition in
                    // CmdParameters[0].
                    _strSql = "select * from [v_stockOutPartionBulkSum4wince]  where 分区编号 =@partion  order by color";
                    sqlCmd.Parameters.AddWithValue("@partion", obj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 1100:
                    // Case 1100 returns unstarted (state 0) working rows on plate CmdParameters[0]
                    // in partition CmdParameters[1], ordered for sending to the lights.
                    _strSql = "SELECT elabid as ele_lab_id,elabAddress as ele_address,port,count as pick_count,count - pickCount as send_count, color ,partion as ele_order  FROM [t_wmsOutPickLable_tmp] a  where state=0 and plate=@plateId  and partion = @partion  order by port,ele_lab_id,ele_address\u3000 ";
                    sqlCmd.Parameters.AddWithValue("@plateId", obj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@partion", obj.CmdParameters[1]);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 1200:

                    // Case 1200 applies the same plate and partition filter as case 1100, but
                    // reads from the wave view and aliases the columns to display headings.
                    _strSql = " SELECT  goodsname as 货品, [count] as 数量,locationId as 货位,[elabId] as 标签ID,[color] as 播种台 ,[dpsOrder] as 播种单   FROM [v_stockOutPartionBulkInCurrentWave] a  where state=0 and plate=@plateId  and partion = @partion  order by locationId ";

                    sqlCmd.Parameters.AddWithValue("@plateId", obj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@partion", obj.CmdParameters[1]);

                    sqlCmd.CommandText = _strSql;

                    break;
            }
        }

    }
}
