/*
 * Pick-request model that pairs an outbound request number with a pick order number.
 * newPickRequest stores both numbers with the operator and inserts them through Add. removeRequest
 * runs numbered operation 200 for an order number.
 */
using System;
using System.Data;
using ZalviRo.Data;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// 3.3.2 拣货单请求
    /// </summary>
    [Serializable]
    public class WmsOutPick : WmsOutPick_base
    {
        public WmsOutPick()
        { }

        public WmsOutPick(int id)
            : base(id)
        { }

        public WmsOutPick(System.Data.DataRow dr)
            : base(dr)
        { }

        protected override void getImp()
        {
            model_imp = new WmsOutPick_Imp();
        }
        //1.id:
        //2.不能修改
        //3.不能删除
  
   

        #region bussiness logic



        public int removeRequest(string orderNo)
        {
            #region
            cmdParameters[0] = orderNo;
            // The integer from operation 200 is passed back without checking.
            return CustOper(200);
            #endregion
        }


        public void newPickRequest(string orderNo, string pickOrderNo, int operId)
        {
            #region

            // The fields are set before Add() so that the inserted record carries them.
            _outRequest = orderNo;
            _outPickRequest = pickOrderNo;
            _operater = operId;
            Add();
            #endregion
        }

        #endregion


    }
}
