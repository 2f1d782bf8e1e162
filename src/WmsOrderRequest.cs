/*
 * Order-request entity whose lookups all pass the order number in cmdParameters slot 0 and pick a
 * custom operation code: 100 to load or query, 200 for detail rows, 300 to delete.
 */
using System;
using System.Data;
using ZalviRo.Utils;
using System.Transactions;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	///		实体类WmsOrderRequest 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class WmsOrderRequest : WmsOrderRequest_base
	{
		public WmsOrderRequest():base()
		{
		}
        public  WmsOrderRequest(int id):base(id){}

        public WmsOrderRequest(DataRow dr) : base(dr) { }

		public WmsOrderRequest(string orderNo)
		{
            cmdParameters[0] = orderNo;
            getModel(100);
		}
        protected override void getImp()
        {
            model_imp = new WmsOrderRequest_Imp();
        }
        
        public DataSet QueryByName(string orderNo) {
            cmdParameters[0] = orderNo;
            return CustQuery(100);
        }
        public DataTable getDetail(string orderNo) {
            cmdParameters[0] = orderNo;
            // Only the first table of the returned DataSet is handed back.
            return CustQuery(200).Tables[0];
        }

        public int DeleteOrder(string orderNo) {
            int rows =0;
            using (TransactionScope scope = new TransactionScope())
            {
                cmdParameters[0] = orderNo;
                rows = CustOper(300);
                // Complete marks the transaction to commit; if CustOper throws, Complete is never
                // reached and disposing the scope rolls the work back.
                scope.Complete();
            }
            return rows;
        }
	}
}
