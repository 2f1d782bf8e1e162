/*
 * Extends WmsOutLog_base with one query. getOrderLogs puts the order number and the pick order
 * number in cmdParameters slots 0 and 1, runs custom code 100 and returns the first table; getImp
 * swaps in WmsOutLog_Imp in place of the base Imp.
 */
using System;
using System.Data;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;
using System.Data.SqlClient;

namespace ZalviRo.wms.Data.Model
{
        [Serializable]

    public class WmsOutLog : WmsOutLog_base
    {
        public WmsOutLog()
            : base()
        {
        }

        public WmsOutLog(int id)
            : base(id)
        { }

        public WmsOutLog(DataRow dr)
            : base(dr)
        { }

     
        protected override void getImp()
        {
            model_imp = new WmsOutLog_Imp();
        }

        public DataTable getOrderLogs(string orderNo, string pickOrderNo) {
            cmdParameters[0] = orderNo;
            cmdParameters[1] = pickOrderNo;
            return CustQuery(100).Tables[0];
        
        }
    }
}
