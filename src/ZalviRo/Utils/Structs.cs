/*
 * A plain bag of fields with no behaviour. Numbers default to zero and ownerCode to null until
 * assigned.
 */
namespace ZalviRo.Utils
{
    /// <summary>
    /// 库位批量更新用的属性集合
    /// </summary>
    public class Structs
    {
        public int whType, whVoltype, goodsType, volType, part;
        public decimal length, width, height, weight;
        public int transLine, ABC, elabId, elabAddress, storeType;
        public string ownerCode;
    }
}
