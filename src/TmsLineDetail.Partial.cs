/*
 * Wraps customer-to-line assignment records with query helpers. Each method writes its arguments
 * into the shared cmdParameters slots, then calls CustQuery or CustOper with a numeric operation
 * code; the TmsLineDetail_Imp object installed by getImp serves that code. getLineDetailByCustId,
 * getLinesByCust and getLineDetailCount build on other helpers here, so each runs the same query
 * as the method it calls. The slots are reused across calls, so a method must set every slot its
 * code reads before calling.
 */
using System;
using System.Data;

using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

using System.Data.SqlClient;


namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class TmsLineDetail : TmsLineDetail_base
    {
        #region constructor

        public TmsLineDetail()
            : base()
        {
        }

        public TmsLineDetail(int id)
            : base(id)
        {
        }

        public TmsLineDetail(DataRow dr)
            : base(dr)
        { }


        #endregion

        #region implements of baseobject

        protected override void getImp()
        {
            model_imp = new TmsLineDetail_Imp();
        }

        #endregion

        #region user methods

        public DataTable queryByCustName(string custName)
        {
            cmdParameters[0] = custName;
            return CustQuery(100).Tables[0];
        }


        public DataSet getAvailableCustomers(int lineId, string custName, int startPage, int endPage)
        {
            cmdParameters[0] = lineId;
            // Slot 1 is reset to empty on every call, so a filter from an earlier call is not
            // reused when custName is null or empty.
            cmdParameters[1] = "";
            if (!string.IsNullOrEmpty(custName))
            {
                // The name filter is spliced into the query text as a LIKE clause, with single
                // quotes doubled so the name stays inside the literal; for example O'Neil becomes
                // " and custName like '%O''Neil%'".
                cmdParameters[1] = string.Format(" and custName like '%{0}%'", custName.Replace("'", "''"));
            }
            cmdParameters[2] = startPage;
            cmdParameters[3] = endPage;
            return CustQuery(200);
        }

        public DataTable queryByLineID(int lineId)
        {
            cmdParameters[0] = lineId;
            return CustQuery(300).Tables[0];
        }

        public DataTable getLinesByCustId(string custId)
        {
            cmdParameters[0] = custId;

            return CustQuery(500).Tables[0];
        }

        public TmsLineDetail getLineDetailByCustId(string custId)
        {
            var tb = getLinesByCustId(custId);
            foreach (DataRow dr in tb.Rows)
            {
                // Only the first row is used; an empty result gives a fresh, unloaded instance
                // instead of null.
                return new TmsLineDetail(dr);
            }
            return new TmsLineDetail();
        }
        public DataTable getLinesByCust(string custName)
        {
            return queryByCustName(custName);
        }

        public int getLineDetailCount(int lineId)
        {
            // Counts by loading every detail row of the line, not with a separate count query.
            return queryByLineID(lineId).Rows.Count;
        }

        public int updateCustOrders(int lineId, int start, int end, int value)
        {
            cmdParameters[0] = lineId;
            cmdParameters[1] = start;
            cmdParameters[2] = end;
            cmdParameters[3] = value;

            return CustOper(400);
        }
        #endregion
    }
}
