/*
 * Drives electronic-label picking for outgoing stock. It reads pick lists by pick order, wave,
 * state or partition, updates label picking state, and closes either a whole wave or one
 * partition. Each method writes the inherited cmdParameters slots and then calls CustQuery or
 * CustOper with a fixed number, so the slots are shared state that every call overwrites. The
 * forced finish methods chain other calls on the same instance: they read the current list, add
 * WmsStockRecord entries and update labels, and for the whole wave they also free plates. They
 * restore the slots before the closing operation runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
	///<summary>
	/// WmsOutPickLable
	///</summary>
	[Serializable]
	public class WmsOutPickLable:WmsOutPickLable_base
	{
        override protected void getImp()
        {
            model_imp = new WmsOutPickLable_Imp();
        }

		//WmsOutPickLable
		#region WmsOutPickLable
		public WmsOutPickLable()
		{}
        public WmsOutPickLable(int id) : base(id) { }
		public WmsOutPickLable(DataRow dr) : base(dr) { }
        #region 存储过程

        public DataSet QueryByName(string name)
        {
            cmdParameters[0] = name;
            return CustQuery(100);
        }
        #endregion 存储过程

        #region 新拣货方案


        //根据波次提取波次拣货订单
        public DataSet getPickListByOrder(string pickOrder, bool isShowAll = true, enumPickState state = enumPickState.拣货任务未授权)
        {
            cmdParameters[0] = pickOrder;
            cmdParameters[1] = isShowAll;
            cmdParameters[2] = (int)state;
            return CustQuery(200);
        }


        //根据波次提取波次拣货订单
        public DataSet getPickListByWave(string waveOrder, bool isShowAll = true, enumPickState state = enumPickState.拣货任务未授权)
        {
            cmdParameters[0] = waveOrder;
            cmdParameters[1] = isShowAll;
            cmdParameters[2] = (int)state;
            return CustQuery(300);
        }

        //根据波次提取波次拣货订单
        public DataSet getPickList(enumPickState state = enumPickState.拣货任务未授权)
        {
            cmdParameters[0] = (int)state;
            return CustQuery(400);
        }

        //提取新单据
        public DataSet getNewPickList() 
        {
            return CustQuery(401);
        }

        //未维护库位
        public DataTable getUnMaintainLocations()
        {
            // Takes only the first table, so the result must hold at least one; otherwise the
            // DataTableCollection indexer throws IndexOutOfRangeException.
            return CustQuery(402).Tables[0];
        }

        //获取当前波次拣货订单-自动补完的数据
        public DataSet getCurrentPickList(enumPickState state = enumPickState.拣货任务未授权)
        {
            cmdParameters[0] = (int)state;
            return CustQuery(500);
        }

        /// <summary>
        /// This overload passes a state in slot 1. The overload below has no state, uses a
        /// different query, and is the one finishPartPickingData reads.
        /// </summary>
        public DataSet getPartPickList(int part, enumPickState state)
        {
            cmdParameters[0] = part;
            cmdParameters[1] = (int)state;
            return CustQuery(501);
        }

        //获取当前波次拣货订单-自动补完的数据
        public DataSet getPartPickList(int part)
        {
            cmdParameters[0] = part;
            return CustQuery(502);
        }

        public DataTable getPartUnPickList(int part)
        {
            cmdParameters[0] = part;
            return CustQuery(712).Tables[0];
        }
        //根据电子标签地址修改出库状态
        /// <summary>
        /// 更新拣货状态
        /// </summary>
        /// <param name="color">颜色</param>
        /// <param name="eleId">电子标签ID</param>
        /// <param name="elabAddress">地址</param>
        /// <param name="pickCount">拣货数量</param>
        /// <param name="isPDAOuting">是否是PDA扫描出库操作,缺省否</param>
        /// <returns>结果</returns>
        public int updatePickingStatus(int color, int eleId, int elabAddress, decimal pickCount, bool isPDAOuting = false)
        {
            // Slot order differs from parameter order: pickCount goes into slot 2 and elabAddress
            // into slot 3.
            cmdParameters[0] = color;
            cmdParameters[1] = eleId;
            cmdParameters[2] = pickCount;
            cmdParameters[3] = elabAddress;
            cmdParameters[4] = isPDAOuting;
            return CustOper(600);
        }

        /// <summary>
        /// Here elabAddress takes slot 2, where updatePickingStatus puts pickCount.
        /// </summary>
        public int updateValidPickingStatus(int color, int eleId, int elabAddress)
        {
            cmdParameters[0] = color;
            cmdParameters[1] = eleId;
            cmdParameters[2] = elabAddress;
            return CustOper(610);
        }


        /// <summary>
        /// 以强制时修改结束波次拣货，并进行强制波次完成
        /// </summary>
        public void finishCurrentPickingData(bool isForce)
        {
            // Slot 0 holds 1 for both closing operations; the non-forced path uses it directly.
            cmdParameters[0] = 1;
            if (isForce)
            {
                // When OUT_STOCK_PDA_SCAN is false, the forced close skips all per-row work and
                // goes straight to CustOper(710).
                if (WmsConstants.OUT_STOCK_PDA_SCAN)
                {
                    // Reads with the default state argument; this call and the label updates below
                    // overwrite slot 0.
                    DataTable dt = this.getCurrentPickList().Tables[0];

                    WmsOutPickLable model;
                    foreach (DataRow dr in dt.Rows)
                    {
                        model = new WmsOutPickLable(dr);
                        WmsStockRecord stkRec = new WmsStockRecord(model.recordId);
                        // Moves the outgoing quantity into count on the loaded record: countOuting
                        // 5 becomes count 5 and countOuting 0.
                        stkRec.count = stkRec.countOuting;
                        stkRec.countOuting = 0;
                        stkRec.description = "强制波次完成";
                        stkRec.operater = this.operater;
                        // The record is added only when it loaded with a positive ID and a
                        // non-empty orderNo, so a recordId that loads no stock record is not
                        // added.
                        if (stkRec.ID > 0 && !string.IsNullOrEmpty(stkRec.orderNo))
                        {
                            stkRec.Add();
                        }

                        WmsPlate plate = new WmsPlate(model.plate);
                        // The plate is freed for every row, whether or not the stock record was
                        // added.
                        plate.setFree();
                        // Passes the row's count with isPDAOuting set to true, then updates the
                        // label's valid state with the same color, id and address.
                        updatePickingStatus(model.color, model.elabId, model.elabAddress, model.count,true);
                        updateValidPickingStatus(model.color, model.elabId, model.elabAddress);
                    }
                }
                // Restores slot 0, which the list read and the label updates replaced with state
                // and color values, before CustOper(710).
                cmdParameters[0] = 1;
                CustOper(710);
            }
            else
                CustOper(700);
        }


        /// <summary>
        /// 以强制时修改结束波次拣货，并进行强制波次完成
        /// </summary>
        public void finishPartPickingData(int part, bool isForce)
        {
            // Slot 0 holds 1 and slot 1 holds the partition for both CustOper(711) and
            // CustOper(701).
            cmdParameters[0] = 1;
            cmdParameters[1] = part;
            if (isForce)
            {
                if (WmsConstants.OUT_STOCK_PDA_SCAN)
                {
                    DataTable dt = this.getPartPickList(part).Tables[0];

                    WmsOutPickLable model;
                    foreach (DataRow dr in dt.Rows)
                    {
                        model = new WmsOutPickLable(dr);
                        WmsStockRecord stkRec = new WmsStockRecord(model.recordId);
                        stkRec.count = stkRec.countOuting;
                        stkRec.countOuting = 0;
                        stkRec.description = "强制波次完成";
                        stkRec.operater = this.operater;
                        stkRec.Add();

                        updatePickingStatus(model.color, model.elabId, model.elabAddress, model.count,true);
                        updateValidPickingStatus(model.color, model.elabId, model.elabAddress);
                    }
                }
                // Both slots are rewritten because getPartPickList and the label updates left the
                // partition, or the last row's color and eleId, in them.
                cmdParameters[0] = 1;
                cmdParameters[1] = part;
                CustOper(711);
            }
            else
                CustOper(701);
        }


        /// <summary>
        /// 缺省或以强制时修改结束波次拣货，并进行强制波次完成
        /// </summary>
        public void finishCurrentPickingData(string waveOrder, bool isForce)
        {
            // Slot 1 carries the text 强制结束 only when isForce is true and is empty otherwise; both
            // cases run the same CustOper(720).
            cmdParameters[0] = waveOrder;
            cmdParameters[1] = "";
            if (isForce)
            {
                cmdParameters[1] = "强制结束";
            }
            this.CustOper(720);
        }


        //波次到货物表
        public DataSet getData4Pick(string waveOrder)
        {
            cmdParameters[0] = waveOrder;
            return CustQuery(800);
        }
        #endregion 新拣货方案

        #region 已拣记录查询

        /// <summary>
        /// 获取已经拣货完成数据
        /// </summary>
        public DataSet getPickedData(enumPickState state)
        {
            cmdParameters[0] = (int)state;
            return CustQuery(900);
        }

        /// <summary>
        /// 获取已经拣货完成数据
        /// </summary>
        /// <param name="state">拣货状态</param>
        public DataSet getPartPickedData(enumPickState state)
        {
            cmdParameters[0] = (int)state;
            return CustQuery(901);
        }

        /// <summary>
        /// 取当前正在执行中的波次
        /// </summary>
        /// <returns>当前正在执行中的波次</returns>
        public DataSet getCurrentWavePick()
        {
            return CustQuery(403);
        }

        /// <summary>
        /// 取指定分区的拣货集合
        /// </summary>
        /// <param name="parts">分区编号</param>
        /// <param name="enumPickState">拣货状态</param>
        /// <returns>指定分区的拣货集合</returns>
        public DataTable getPartsPickList(int[] parts, enumPickState enumPickState)
        {
            // Builds a parenthesised list from parts: for {3, 7}, the string grows to "(3," and
            // then "(3,7,", and trimming the last comma and closing gives "(3,7)". An empty array
            // leaves an empty string, and a null array throws at parts.Length.
            string partstr = "";
            if (parts.Length > 0)
            {
                partstr = "(";
                foreach (int part in parts)
                {
                    partstr = partstr + part + ",";
                }
                partstr = partstr.Substring(0, partstr.Length - 1);
                partstr += ")";
            }
            cmdParameters[0] = (int)enumPickState;
            cmdParameters[1] = partstr;
            return CustQuery(902).Tables[0];
        }

        #endregion

        #region pda

        //获取分区在出库区的操作总数
        public DataTable getPartionRequests(int partion)
        {
            cmdParameters[0] = partion;
            return CustQuery(1000).Tables[0];
        }

        /// <summary>
        /// 获取指定托盘的拣货任务
        /// </summary>
        /// <param name="plateId">托盘编码</param>
        /// <param name="partion">分区</param>
        public DataTable getPlateTaskPickList(string plateId, int partion)
        {
            cmdParameters[0] = plateId;
            cmdParameters[1] = partion;
            return CustQuery(1100).Tables[0];
        }

        /// <summary>
        /// 获取指定托盘的拣货任务
        /// </summary>
        /// <param name="plateId">托盘编码</param>
        /// <param name="partion">分区</param>
        public DataTable getPlatePickTaskList4wince(string plateId, int partion)
        {
            cmdParameters[0] = plateId;
            cmdParameters[1] = partion;
            return CustQuery(1200).Tables[0];
        }

        #endregion pda
        #endregion
	}
}
