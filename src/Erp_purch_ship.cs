/*
 * Exposes lookups that each write one argument into slot 0 of cmdParameters and then call
 * CustQuery with a numeric code (100, 200, 201 or 300), returning the first table of the result.
 * The code decides which statement runs, and the slot must be filled before the call. QueryPages
 * instead stores a row window and then runs a condition query.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model {
 [Serializable]
  public class Erp_purch_ship : Erp_purch_ship_base 
	{
        public Erp_purch_ship() : base() { }
        public Erp_purch_ship(int id) : base(id) { }
        public Erp_purch_ship(DataRow dr) : base(dr) { }

        protected override void getImp() {
            model_imp = new Erp_purch_ship_Imp();
        }

        public DataTable queryByPurOrder(string orderNo)
        {
            cmdParameters[0]= orderNo;
            return CustQuery(100).Tables[0];;
        }

        public DataTable getShipReceiveDetail(string shipNo)
        {
            cmdParameters[0]= shipNo;
            return CustQuery(200).Tables[0];
        }

        /// <summary>
        /// The int overload passes code 201 instead of 200, so an id and a number lead to different
        /// custom statements.
        /// </summary>
        public DataTable getShipReceiveDetail(int shipId)
        {
            cmdParameters[0]= shipId;
            return CustQuery(201).Tables[0];
        }

        /// <summary>
        /// 详细
        /// </summary>
        /// <param name="shipNo"></param>
        /// <returns></returns>
        public DataTable getShipDetail(string shipNo) {
            cmdParameters[0] = shipNo;
            return CustQuery(300).Tables[0]; 
        }

        public System.Data.DataSet QueryPages(string querystr, int rownumStart, int rownumEnd)
        {
            this.rownumEnd = rownumEnd;
            this.rownumStart = rownumStart;
            return Query(getCondition(querystr));
        }


    }
}
