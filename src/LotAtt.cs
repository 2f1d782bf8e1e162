/*
 * Lot attribute model that binds LotAtt_Imp as its data implementation and offers two lookups,
 * each writing one value into cmdParameters[0] before running a numbered custom query.
 */
using System;

using System.Data.SqlClient;
using System.Data;

using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
[Serializable]
public class LotAtt : LotAtt_base
{
    #region 构造函数
    //构造函数
    public LotAtt() { }
    public LotAtt(int id) : base(id) { }
    public LotAtt(DataRow dr) : base(dr) { }

    #endregion

    #region 与数据库的接口
    override protected void getImp()
    {
        model_imp = new LotAtt_Imp();
    }
    /// <summary>
    /// 根据lotid查找属性
    /// </summary>
    public DataTable queryByLotId(int lotId)
    {
        // The slot must be filled before CustQuery(100) runs, and only the first table of its
        // result is returned.
        cmdParameters[0] = lotId;
        return CustQuery(100).Tables[0];
    }
    /// <summary>
    /// 根据物品编码查找属性
    /// </summary>
    public DataTable getAttByGoodId(string goodsId)
    {
        cmdParameters[0] = goodsId;
        return CustQuery(200).Tables[0];
    }
    #endregion
}

}
