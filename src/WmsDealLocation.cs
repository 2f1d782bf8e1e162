/*
 * Location model that adds a name lookup to its base: getImp installs WmsDealLocation_Imp, and
 * QueryByName puts the name in cmdParameters slot 0 before running custom query code 100.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;
namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class WmsDealLocation : WmsDealLocation_base
    {
        #region 构造函数
        public WmsDealLocation()
        {
        }

        public WmsDealLocation(int id)
            : base(id)
        {
        }

        public WmsDealLocation(DataRow dr)
            : base(dr)
        {

        }

        protected override void getImp()
        {
            model_imp = new WmsDealLocation_Imp();
        }
        #endregion
        public DataSet QueryByName(string name)
        {
            cmdParameters[0] = name;
            return CustQuery(100);
        }
    }
}
