/*
 * Transport-request detail entity that installs TmsTranRequestDetail_Imp as its implementation and
 * adds a lookup by transNo through custom query 100.
 */
using System;
using System.Data;
using ZalviRo.wms.Data.Model;
namespace ZalviRo.wms.Data.Model {
    /// <summary>
    ///		实体类TmsTranRequestDetail 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class TmsTranRequestDetail : TmsTranRequestDetail_base {
        public TmsTranRequestDetail() : base() {
        }
        public TmsTranRequestDetail(int id) : base(id) { }

        public TmsTranRequestDetail(DataRow dr) : base(dr) { }

        protected override void getImp() {
            model_imp = new TmsTranRequestDetail_Imp();
        }

        public DataSet QueryByName(string name) {
            // fields.transNo is the first enum member, so the value goes into cmdParameters slot
            // 0.
            cmdParameters[(int)fields.transNo] = name;
            return CustQuery(100);
        }
    }
}
