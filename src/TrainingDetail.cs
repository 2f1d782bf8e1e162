/*
 * Binds TrainingDetail_Imp as the data-access implementation for training detail records and adds
 * a by-name query that runs custom query code 100.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;


namespace ZalviRo.wms.Data.Model
{
    [Serializable()]
    public class TrainingDetail : TrainingDetail_base
    {
        public TrainingDetail() : base() { }
        public TrainingDetail(int id) : base(id) { }
        protected override void getImp()
        {
            this.model_imp = new TrainingDetail_Imp();
        }

        public DataSet QueryByName()
        {
            return this.CustQuery(100);
        }
    }
}
