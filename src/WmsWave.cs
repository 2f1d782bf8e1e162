/*
 * Runs custom queries through CustQuery with operation codes 100 and 200, and getImp supplies a
 * WmsWave_Imp to build their SQL. QueryByName puts the name in cmdParameters slot 0. queryPages
 * fills slots 0 to 2 with the state, first row and last row before running its query.
 */
using System;

using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;
using System.Data;
using System.Data.SqlClient;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class WmsWave : WmsWave_base
    {
        public const int CUST_OPERATION_QUERYBYNAME = 100, CUST_OPERATION_QUERYWAVEPAGE = 200;
        public WmsWave()
        {
        }

        public WmsWave(int id) : base(id)
        {
        }

        public WmsWave(DataRow dr) : base(dr)
        {
        }

        protected override void getImp()
        {
            model_imp = new WmsWave_Imp();
        }

        public DataSet QueryByName(string name)
        {
            cmdParameters[0] = name;
            return CustQuery(WmsWave.CUST_OPERATION_QUERYBYNAME);
        }

        public DataSet queryPages(int state, int rowStart, int rowEnd)
        {
            cmdParameters[0] = state;
            cmdParameters[1] = rowStart;
            cmdParameters[2] = rowEnd;
            return CustQuery(WmsWave.CUST_OPERATION_QUERYWAVEPAGE);
        }
    }
}
