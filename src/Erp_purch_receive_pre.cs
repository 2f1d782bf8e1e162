/*
 * Receiving operation records (收货操作单). Each method first stores its arguments in the cmdParameters
 * slots, then runs a numbered lookup, query or operation through the base model, using the
 * implementation object chosen in getImp. Queries return the first table or the whole DataSet.
 * Lookups fill this instance. Operations return the integer from CustOper.
 */
using System;
using System.Data;
using ZalviRo.Data;
using ZalviRo.Utils;
using System.Data.OleDb;
using ZalviRo.Data.BaseObject;
namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// 3.4.2  收货操作单
    /// </summary>
    [Serializable]
    public class Erp_purch_receive_pre : Erp_purch_receive_pre_base
    {
        public Erp_purch_receive_pre()
        { }
        public Erp_purch_receive_pre(int id)
            : base(id)
        { }
        public Erp_purch_receive_pre(System.Data.DataRow dr)
            : base(dr)
        { }

        /// <summary>
        /// Slot 0 takes the receiving number and slot 1 the detail id before lookup 200 fills this
        /// instance. This constructor chains to the parameterless base constructor, so no load by
        /// id runs first.
        /// </summary>
        public Erp_purch_receive_pre(string preInNo, int detailId)
        {
            #region
            cmdParameters[0] = preInNo;
            cmdParameters[1] = detailId;
            getModel(200);
            #endregion
        }

        /// <summary>
        /// Replaces the base class's Erp_purch_receive_pre_base_Imp, so numbered operations on this
        /// type use Erp_purch_receive_pre_Imp.
        /// </summary>
        protected override void getImp()
        {
            model_imp = new Erp_purch_receive_pre_Imp();
        }
        //1.id
        //2不可删除

      
        #region bussiness logic
        /// <summary>
        /// 订单审核通过，由Erp_purch_d 产生
        /// </summary>
        public DataTable getDetailByOrder(string orderNo)
        {
            #region
            cmdParameters[0] = orderNo;
            // Only the first table of the result is returned; any further tables are dropped.
            return CustQuery(100).Tables[0];
            #endregion
        }
        /// <summary>
        /// 获取采购明细
        /// </summary>
        public void getNewDetailByOrderDetailId(int detailId)
        {
            #region
            cmdParameters[0] = detailId;
            // Returns nothing: lookup 210 fills this instance's fields, keyed by the purchase
            // detail id.
            getModel(210);
            #endregion
        }

        public bool postPreIn(string venderId, string preInNo, int shipid)
        {
            #region
            cmdParameters[0] = venderId;
            cmdParameters[1] = preInNo;
            cmdParameters[2] = shipid;
            // Gives true only when operation 300 returns a positive number; zero or a negative
            // number yields false.
            return CustOper(300) > 0;
            #endregion
        }

        public DataTable getPreInDetailWince(string preInNo)
        {
            #region
            cmdParameters[0] = preInNo;
            return CustQuery(400).Tables[0];
            #endregion
        }


        public DataTable getPreInDetailWindows(string preInNo)
        {
            #region
            cmdParameters[0] = preInNo;
            return CustQuery(401).Tables[0];
            #endregion
        }

        public DataSet getPreInVendDetailsWindows(string venderPinyin,int orderType)
        {
            #region
            cmdParameters[0] = venderPinyin;
            // orderType 0 selects query 402 and any other value selects 403. Both get only the
            // pinyin in slot 0 and return the full DataSet.
            if (orderType == 0)
            {
                return CustQuery(402);
            }
            else
            {
                return CustQuery(403);
            }
            #endregion
        }

        public int receive(string preInNo, int detailId, decimal count, int operId)
        {
            #region

            cmdParameters[0] = preInNo;
            cmdParameters[1] = detailId;
            cmdParameters[2] = count;
            cmdParameters[3] = operId;
            // The result of operation 500 is returned unchanged. The slot order is receiving
            // number, detail id, count, operator id, and must stay in that order.
            return CustOper(500);
            #endregion
        }

        public DataTable getReceiveDetailByBarcode(string prInOrder, string barcode)
        {
            #region
            cmdParameters[0] = prInOrder;
            cmdParameters[1] = barcode;
            
            return CustQuery(600).Tables[0];
            #endregion
        }

        public int upShelfCount(string preInOrder, int purch_id, decimal upShelfCnt,int operId)
        {
            #region
            cmdParameters[0] = preInOrder;
            cmdParameters[1] = purch_id;
            cmdParameters[2] = upShelfCnt;
            cmdParameters[3] = operId;
                
            // Same pattern as receive: slots are receiving number, purchase id, shelf count,
            // operator id, and the integer from operation 700 is passed back unchanged.
            return CustOper(700);
            #endregion
        }
        #endregion
    }
}
