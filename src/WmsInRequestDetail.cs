/*
 * Thin inbound-request detail model over its generated base: the constructors pass straight
 * through, getImp supplies WmsInRequestDetail_Imp, and QueryByName runs a numbered custom query.
 */
using System;
using ZalviRo.Data.BaseObject;
using System.Data;
using System.Xml.Serialization;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// WmsInRequestDetail 的摘要说明
    /// </summary>
    [Serializable]
    public class WmsInRequestDetail : WmsInRequestDetail_base
    {

        public WmsInRequestDetail() : base()
        {
        }
        public WmsInRequestDetail(int id) : base(id)
        {
        }

        public WmsInRequestDetail(DataRow dr) : base(dr)
        {
        }

        protected override void getImp()
        {
            model_imp = new WmsInRequestDetail_Imp();
        }

        public DataSet QueryByName(string name)
        {
            // Slot 0 carries the name into custom query 100, whose DataSet is returned as is.
            cmdParameters[0] = name;
            return CustQuery(100);
        }

    }

}
