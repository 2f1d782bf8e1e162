/*
 * Wraps the pick-detail operations of the seeding workflow. Each public method writes its
 * arguments into cmdParameters by position and then runs a numbered custom query or operation on
 * the implementation created in getImp. The slot order each method writes must match what the
 * command for that flag reads. Query methods return a DataSet or its first table, and operations
 * return the int result of CustOper.
 */
using System.Data;
namespace ZalviRo.wms.Data.Model
{
    using System;
    using ZalviRo.Utils;
    [Serializable]
    public class WmsOutPickDetail_tmp : WmsOutPickDetail_tmp_base
    {
        public WmsOutPickDetail_tmp() : base() { }
        public WmsOutPickDetail_tmp(int id) : base(id) { }
        public WmsOutPickDetail_tmp(DataRow dr) : base(dr) { }

        protected override void getImp()
        {
            model_imp = new WmsOutPickDetail_tmp_Imp();
        }

        /// <summary>
        /// 耗用物料查询
        /// </summary>
        public DataSet QueryByName(string name)
        {
            cmdParameters[0] = name;
            return CustQuery(100);
        }
        public int updateSeedingPickStatus(string seedsPickNo, string goodsId, string batch, int labId, int address, decimal count,int checkedBy,int checkedBy2)
        {
            // For flag 200, slots 0 to 6 hold the pick number, goods id, batch, label id, count
            // and the two checker ids, in that order.
            cmdParameters[0] = seedsPickNo;
            cmdParameters[1] = goodsId;
            cmdParameters[2] = batch;
            cmdParameters[3] = labId;
            cmdParameters[4] = count;
            cmdParameters[5] = checkedBy;
            cmdParameters[6] = checkedBy2;
            return CustOper(200);
        }


        /// <summary>
        /// 完成备货任务
        /// </summary>
        /// <param name="seedsPickNo"></param>
        /// <param name="goodsId"></param>
        /// <param name="batch"></param>
        /// <returns></returns>
        public int completeSeeding(string seedsPickNo, string goodsId, string batch)
        {
            cmdParameters[0] = seedsPickNo;
            cmdParameters[1] = goodsId;
            cmdParameters[2] = batch;
            return CustOper(300);
        }
        /// <summary>
        /// This overload takes only the pick number and runs flag 400 instead of flag 300.
        /// </summary>
        public int completeSeeding(string seedsPickNo)
        {
            cmdParameters[0] = seedsPickNo;
            return CustOper(400);
        }

        public DataTable getPackingData(int desk)
        {
            cmdParameters[0] = desk;
            // Only the first table of the flag 500 result is returned.
            return CustQuery(500).Tables[0];
        }

        public bool pkIscompleted(int labId, string seedsNo)
        {
            cmdParameters[0] = labId;
            cmdParameters[1] = seedsNo;
            // Returns true when flag 600 finds no rows for this label and pick number, so an empty
            // result counts as completed.
            return CustQuery(600).Tables[0].Rows.Count == 0;
        }
      
    }
}
