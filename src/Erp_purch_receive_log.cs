/*
 * Receive-log entity that installs Erp_purch_receive_log_Imp as its data implementation and adds a
 * name lookup through custom query 100.
 */
using System;
using System.Data;
using ZalviRo.wms.Data.Model;
namespace ZalviRo.wms.Data.Model {
    /// <summary>
    ///		实体类Erp_purch_receive_log 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class Erp_purch_receive_log : Erp_purch_receive_log_base {
        public Erp_purch_receive_log() : base() {
        }
        public Erp_purch_receive_log(int id) : base(id) { }

        public Erp_purch_receive_log(DataRow dr) : base(dr) { }

        protected override void getImp() {
            model_imp = new Erp_purch_receive_log_Imp();
        }

        public DataSet QueryByName(string name) {
            // fields.preInOrder is the first enum member, so the name lands in cmdParameters slot
            // 0.
            cmdParameters[(int)fields.preInOrder] = name;
            return CustQuery(100);
        }
    }
}
