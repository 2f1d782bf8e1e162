/*
 * Extends the sale order model with loads and stored operations keyed by order or pick number.
 * Every method follows one pattern: it writes its arguments into the inherited cmdParameters
 * slots, then calls getModel, CustQuery or CustOper with a fixed number. The slots are shared
 * instance state, so each call must fill them just before it runs. updatePickStatus also reads
 * pick requests through WmsOutRequest and turns their order numbers into a where clause.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
	///<summary>
	/// Erp_sale
	///</summary>
	[Serializable]
	public class Erp_sale:Erp_sale_base
	{
        override protected void getImp()
        {
            model_imp = new Erp_sale_Imp();
        }

        public Erp_sale()
		{}
        public Erp_sale(int id) : base(id) { }
		public Erp_sale(DataRow dr) : base(dr) { }
        /// <summary>
        /// Loads this instance by the sale order number in slot 0, not by id.
        /// </summary>
        public Erp_sale(string orderNo)
        {
            this.cmdParameters[0] = orderNo;
            getModel(100);
        }

        /// <summary>
        /// 从存储过程获得订单
        /// </summary>
        /// <param name="pickOrderNo">拣货单号</param>
        public void getByPickOrder(string pickOrderNo)
        {
            cmdParameters[0] = pickOrderNo;
            getModel(150);
        }

        #region 存储过程

        public DataSet QueryByName(string name)
        {
            cmdParameters[0] = name;
            return CustQuery(100);
        }

        //从临时数据表中准备从ERP导入的数据
        public int prepareSaleInTmpData()
        {
            return CustOper(200);
        }

        //把暂存表中的所有数据插入临时表
        public int syncSaleOrdersAfter(enumOutStockRequestStatus wmsStatus) 
        {
            // operater is read from this instance, so it must be set before the call.
            cmdParameters[0] = this.operater;
            cmdParameters[1] = (int)wmsStatus;
            return CustOper(202);
        }

        //根据拣货单更新相关销售订单状态
        public int updatePickStatus(string pickOrderNo,enumOutStockRequestStatus rstateNew)
        {
            WmsOutRequest rmodel = new WmsOutRequest();
            DataTable dt = rmodel.getRequestByPickOrder(pickOrderNo);
            string s = "";
            foreach (DataRow dr in dt.Rows)
            {
                rmodel = new WmsOutRequest(dr);
                // Each order number is wrapped in single quotes and any embedded quote is doubled;
                // appending "" turns a null orderNo into empty text. For orders A1 and B'2, s ends
                // the loop as 'A1','B''2', with a trailing comma.
                s = s + "'" + (rmodel.orderNo + "").Replace("'", "''") + "',";
            }
            // With no rows there is no sale order to update.
            if (s.Length == 0) return 0;
            // Drops the trailing comma.
            s = s.Substring(0,s.Length-1);
            // More than one row gives " where sale_order in ('A1','B''2')", and exactly one row
            // gives " where sale_order = 'A1'".
            if(dt.Rows.Count>1)
            {
                s=" where sale_order in ("+s+")";
            }else{
               s=" where sale_order = " +s;
            }
            cmdParameters[0] = operater;
            cmdParameters[1] = s;
            cmdParameters[2] = (int)rstateNew;
            cmdParameters[3] = pickOrderNo;
            return CustOper(300);
        }

        public int updateWhType(string orderNo, int whType, enumOutStockRequestStatus status)
        {
            cmdParameters[0] = orderNo;
            cmdParameters[1] = whType;
            cmdParameters[2] = (int)status;
            return CustOper(400);
        }

        public void updateCreatetime()//根据订单号修改订单生成时间
        {
            // Uses the current _sale_order, so the order must be loaded or sale_order set first;
            // the result of CustOper is discarded.
            cmdParameters[0] = _sale_order;
            CustOper(500);
        }

        #endregion 存储过程


        #region wincePda

        /// <summary>
        /// 获取看板订单以状态为准
        /// </summary>
        /// <returns></returns>
        public DataSet getKanBanOrdersByState()
        {
            return CustQuery(600);
        }



        #endregion wincePda


    }
}
