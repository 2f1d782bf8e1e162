/*
 * A warehouse plate entity. Each business method puts its arguments in cmdParameters and runs a
 * numbered custom query or operation through WmsPlate_Imp, which getImp() supplies. setFree()
 * clears a plate's assignment fields and saves the record.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class WmsPlate : WmsPlate_base
    {
        public WmsPlate()
        { }

        /// <summary>
        /// Loads by plate code instead of numeric id. The code goes into slot 0 and getModel(100)
        /// fills the object, using the same flag 100 that getPlateById uses.
        /// </summary>
        public WmsPlate(string plateId)
        {
            cmdParameters[0] = plateId;

            getModel(100);
        }

        public WmsPlate(int id)
            : base(id)
        {
            
        }

        public WmsPlate(DataRow dr)
            : base(dr)
        {

        }

        protected override void getImp()
        {
            model_imp = new WmsPlate_Imp();
        }        

        #region 业务方法

        /// <summary>
        /// 通过板标号获取板详细信息
        /// </summary>
        /// <param name="plateid"></param>
        /// <returns>
        /// 返回架号，板号，板色，订单，增值，波次，分割，状态
        /// </returns>
        public DataTable getPlateById(string plateid)
        {
            cmdParameters[0] = plateid;

            return CustQuery(100).Tables[0];
        }

        /// <summary>
        /// 清除板位图信息
        /// </summary>
        /// <param name="plateid"></param>
        /// <returns></returns>
        public bool deleteByPlateId(string plateid)
        {
            cmdParameters[0] = plateid;

            // Returns true when CustOper(200) returns a positive count; zero gives false.
            return CustOper(200) > 0;
        }

        /// <summary>
        /// 获取当前所有波次
        /// </summary>
        /// <returns></returns>
        public DataSet getPlateWaves()
        {
            return CustQuery(300);
        }

        /// <summary>
        /// 通过波次号和色号获取相应的板列表
        /// </summary>
        /// <returns></returns>
        public DataTable getPlatesByWave(string waveOrder,int color)
        {
            cmdParameters[0] = waveOrder;

            // A color above 0, such as 3, selects flag 500 with the color in slot 1. A color of 0
            // or below selects flag 400, which filters by wave alone.
            if (color > 0)
            {
                cmdParameters[1] = color;

                return CustQuery(500).Tables[0];
            }

            return CustQuery(400).Tables[0];
        }

        /// <summary>
        /// 通过分割和板获取拣货详细
        /// </summary>
        /// <param name="plateid"></param>
        /// <returns></returns>
        public DataTable getPartionPickDetailByPlateId(string plateid)
        {
            cmdParameters[0] = plateid;

            return CustQuery(101).Tables[0];
        }
        
        /// <summary>
        /// 通过板列表获取明细
        /// 在通过条码获取板信息的后
        /// </summary>
        /// <returns></returns>
        public DataTable getPlatesByPickOrder(string pickOrderNo)
        {
            cmdParameters[0] = pickOrderNo;

            return CustQuery(600).Tables[0];
        }

        /// <summary>
        /// 当把板内货物清空后，板不必清空
        /// </summary>
        public void setFree()
        {
            // Resets waveNo, preInOrderNo, pickOrderNo, customerId, transNo, partion, locationId,
            // terminal and state to empty or 0 while keeping the plate record. Update() then
            // writes these values back.
            waveNo = "";
            preInOrderNo = "";
            pickOrderNo = "";
            customerId = "";
            transNo = "";
            partion = 0;
            locationId = "";
            terminal = 0;
            state = 0;

            Update();
        }
        
        #endregion 

       
    }
}
