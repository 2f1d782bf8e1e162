/*
 * Subclass of Lot_base that switches model_imp to Lot_Imp; QueryByName stores the name in the
 * first cmdParameters slot and then runs custom query 100, returning its DataSet.
 */
using System;
using System.Data;
using System.Data.SqlClient;


namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class Lot : Lot_base
    {
        public Lot()
        {}
        public Lot(int id)
            : base(id)
        {}
        public Lot(DataRow dr)
            : base(dr)
        { }

        protected override void getImp()
        {
            this.model_imp = new Lot_Imp();
        }
        public DataSet QueryByName(string name)
        {
            this.cmdParameters[0]=name;
            return this.CustQuery(100);
        }
    }
}
