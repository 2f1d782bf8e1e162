/*
 * Reads stock-maintenance data through numbered custom queries on the implementation created in
 * getImp. Each method puts its filter into cmdParameters[0] before calling CustQuery. The paged
 * queries also pass start and end through getCondition.
 */
using System.Data;
namespace ZalviRo.wms.Data.Model
{
    using ZalviRo.Utils;
    using System;
    
    
    
    
    [Serializable]
    public class WmsStockMaintain : WmsStockMaintain_base
    {
                        public WmsStockMaintain() : base() { }
        public WmsStockMaintain( int id):base(id) { }
        public WmsStockMaintain(DataRow dr) : base(dr) { }

        protected override void getImp()
        {
            model_imp = new WmsStockMaintain_Imp();    
        }


        public DataSet getData4Maintain(string locationId="")
        {
            // An empty location id is passed through to flag 200 unchanged.
            cmdParameters[0] = locationId;
            return CustQuery(200);
        }

        public DataTable getIssueData(int skuId=0)
        {
            // Slot 0 defaults to an empty string and is replaced only when skuId is positive. A
            // skuId of 0 or less therefore runs flag 300 with an empty filter.
            cmdParameters[0] = "";
            if (skuId > 0)
            {
                cmdParameters[0] = skuId;
            }
            return CustQuery(300).Tables[0];
        }



        /// <summary>
        /// 查询等待维护的库存记录
        /// </summary>
        /// <param name="query"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public DataSet   getDataWaiting4Maintain(string query,int start, int end)
        {
                // The text returned by getCondition for query, start and end becomes the filter
                // for flag 400.
                cmdParameters[0] = getCondition(query, start, end);
                return CustQuery(400);

         
        }

        /// <summary>
        /// 查询库存维护记录
        /// </summary>
        /// <param name="query"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public DataSet getDataMaintainRecords(string query, int start, int end)
        {
            cmdParameters[0] = getCondition(query, start, end);
            return CustQuery(420);
        }



        public DataSet getDataNearValid(int days,int start, int end)
        {
            getCondition("",start,end);
            // Slot 0 is set to the day count after getCondition, so flag 430 receives days rather
            // than the condition text.
            cmdParameters[0] = days;
            return CustQuery(430);
        }
        public DataSet getDataInvaild(int start, int end)
        {
            getCondition("", start, end);
            return CustQuery(440);
        }

    }
}
