/*
 * Sync-log model that adds a name query and AddLog. AddLog first runs custom operation 200 and
 * inserts a new row with Add only when that operation returns 0.
 */
using System;

namespace ZalviRo.wms.Data.Model
{
    using System.Data.SqlClient;
    using System.Data;
    using ZalviRo.Data.BaseObject;
    using ZalviRo.Utils;

    [Serializable]
    public class WmsSyncLog : WmsSyncLog_base
    {
        public WmsSyncLog() { }
        public WmsSyncLog(int id) : base (id) { }
        public WmsSyncLog(DataRow dr)
            : base(dr)
        {
        }
        protected override void getImp()
        {
            model_imp = new WmsSyncLog_Imp();
        }

        public DataSet QueryByName(string name) {
            cmdParameters[0] = name;
            // The name goes in slot 0 for custom query 100, and the whole DataSet is returned.
            return CustQuery(100);
        }

        public void AddLog() {
            if (CustOper(200) == 0)
            {
                Add();
            }
        }
    }
}
