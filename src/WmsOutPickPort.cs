/*
 * Handles pick-port detail rows. It adds them with a generated barcode, reads pick details, wave
 * data, summaries and free or assigned tasks, and updates pick states by id, order detail, stock
 * record or pick order. Apart from Add, each method writes the inherited cmdParameters slots and
 * then calls CustQuery, CustOper, queryCount or getModel with a fixed number. The slots are
 * therefore shared state that must be filled in the same call. getWaveDetails with a row range
 * also sets rownumStart and rownumEnd on the instance.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
	///<summary>
	/// WmsOutPickPort
	///</summary>
	[Serializable]
	public class WmsOutPickPort:WmsOutPickPort_base
	{
		//WmsOutPickPort
		#region WmsOutPickPort
		public WmsOutPickPort()
		{}
        public WmsOutPickPort(int id) : base(id) { }
		public WmsOutPickPort(DataRow dr) : base(dr) { }
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add()
		{
			// Order matters here: the row is added first, the barcode is computed from ID as text,
			// and Update runs after id128 is set. The method returns ID rather than the result of
			// base.Add.
			base.Add();
			//生成条码
			id128= Util.getCode128(ID + "");
			Update(); //更改编辑过的字段
			return ID;
		}
        override protected void getImp()
        {
            model_imp = new WmsOutPickPort_Imp();
        }

        public DataSet QueryByName(string name)
        {
            cmdParameters[0] = name;
            return CustQuery(100);
        }
        //提取我波次相关的所有拣货详情
        public DataTable getPickDetails(string pickOrderNo)
        {
            cmdParameters[0] = pickOrderNo;
            return CustQuery(200).Tables[0];
        }
        
        //提取单条拣货详情
        public DataTable getPickDetail(int Id)
        {
            cmdParameters[0] = Id;
            return CustQuery(300).Tables[0];
        }

        //更新拣货状态
        public int updatePickState(int Id, enumPickState pickSate,int operId) 
        {
            // Slot 2 receives the operator id passed in, not this instance's operater.
            cmdParameters[0] = Id;
            cmdParameters[1] = (int)pickSate;
            cmdParameters[2] = operId;
            return CustOper(400);
        }

        //获取一个同拖单据的拣货数量
        public int getPickDetailsCnt(string pickOrderNo,enumPickState pickState, bool batch=true,string waveOrder=null) 
        {
            // batch defaults to true and waveOrder to null, which is stored in slot 3 as it is.
            cmdParameters[0] = pickOrderNo;
            cmdParameters[1] = (int)pickState;
            cmdParameters[2] = batch;
            cmdParameters[3] = waveOrder;
            // Reads the first cell as text and converts it with Convert.ToInt16, so "42" gives 42.
            // A value above 32767, non-numeric text, or the empty string from DBNull throws
            // instead of returning 0. Only the no-rows case returns 0.
            DataTable dt = CustQuery(500).Tables[0];
            if (dt.Rows.Count > 0)
            {
                return System.Convert.ToInt16(dt.Rows[0][0].ToString());
            }
            return 0;
        }

        //跟据订单详情组件ID更新拣货状态
        public int updatePickStateByOrderDetailId(int detailId, enumPickState pickSate, int operId,int checkedBy1)
        {
            cmdParameters[0] = detailId;
            cmdParameters[1] = (int)pickSate;
            cmdParameters[2] = operId;
            cmdParameters[3] = checkedBy1;
            return CustOper(401);
        }

        //跟据库存记录组件ID更新拣货状态
        public bool updatePickDetailByStkrecId(int stkRecId, enumPickState pickState, int operId)
        {
            cmdParameters[0] = stkRecId;
            cmdParameters[1] = (int)pickState;
            cmdParameters[2] = operId;
            // True when CustOper returns a value above 0.
            return CustOper(410)>0;
        
        }
        //检测订单是否完波次拣货
        public bool isDoneByFlow(string flowNum) 
        {
            cmdParameters[0] = flowNum;
            // True only when the count query for the flow number returns 0.
            return queryCount(600) == 0;
        }

        /// <summary>
        /// 获取I将要构建的波次的相关分配数据
        /// </summary>
        /// <param name="wr">波次规则，类型为0时使用缺省查询</param>
        /// <returns></returns>
        public DataTable getNewPickTasks(WaveRule wr)
        {
            // The whole WaveRule object goes into slot 0; type 0 selects CustQuery(700) and any
            // other type CustQuery(701). A null rule throws at wr.type after slot 0 is set.
            cmdParameters[0] = wr;
            //使用缺省生产单号
            if (wr.type == 0)
            {
                return CustQuery(700).Tables[0];
            }else{
                return CustQuery(701).Tables[0];
            }
        }

        //取单波次拣货节点数据
        public DataSet getWaveDetails(string waveNo, int rowStart, int rowEnd)
        {
            // rownumStart and rownumEnd stay set on the instance after this call; the
            // single-argument overload does not reset them.
            this.rownumStart = rowStart;
            this.rownumEnd = rowEnd;
            cmdParameters[0] = waveNo;
            // Returns the whole DataSet, while the overload below returns only its first table.
            return CustQuery(800);
        }

        //取单波次拣货节点数据
        public DataTable getWaveDetails(string waveNo)
        {
            cmdParameters[0] = waveNo;
            return CustQuery(801).Tables[0];
        }

        //获取波次概要信息
        public DataTable getPickInfo(string waveNo)
        {
            cmdParameters[0] = waveNo;
            return CustQuery(900).Tables[0];
        }

        //获取波次概要信息
        public DataTable getPickInfo(string waveNo,int volType)
        {
            // Adds volType in slot 1 and uses a different query from the single-argument
            // getPickInfo.
            cmdParameters[0] = waveNo;
            cmdParameters[1] = volType;
            return CustQuery(910).Tables[0];
        }

        //以波次为条件的分拣汇总
        public DataTable getPickSummary(string waveNo, int volType)
        {
            cmdParameters[0] = waveNo;
            cmdParameters[1] = volType;
            return CustQuery(920).Tables[0];
        }

        //获取拣货任务详情
        public DataTable getPickTaskDetails(string taskNo)
        {
            cmdParameters[0] = taskNo;
            return CustQuery(1000).Tables[0];
        }

        /// <summary>
        /// 获取当前可分配拣货数据集
        /// </summary>
        /// <param name="partion">要取的数据分区</param>
        /// <param name="lineId">要取的拣货线路</param>
        /// <param name="batchOnly">true:只取集货，false则反之</param>
        /// <param name="orderType">要取的拣货数据类型</param>
        /// <param name="empId">当前员工编号</param>
        /// <returns>拣货数据集</returns>
        public DataTable getFreeTasks(int partion, int lineId, bool batchOnly, enumOutOrderType orderType, int empId = 0)
        {
            // Slots 0 to 2, 4 and 5 are written; slot 3 is not assigned by this method.
            cmdParameters[0] = partion;
            cmdParameters[1] = lineId;
            cmdParameters[2] = batchOnly;
            cmdParameters[4] = (int)orderType;
            cmdParameters[5] = empId;
            return CustQuery(1100).Tables[0];
        }

        /// <summary>
        /// 取指定拣货线路的拣货任务（根据单据类型取订单数据）
        /// </summary>
        /// <param name="taskBy">任务执行人</param>
        /// <param name="partion">要取的数据分区</param>
        /// <param name="lineId">要取的拣货线路</param>
        /// <param name="batchOnly">true:只取集货，false则反之</param>
        /// <param name="orderType">取得拣货订单的类型</param>
        /// <returns></returns>
        public DataTable getAssignedTasks(int taskBy, int partion, int lineId, bool batchOnly, enumOutOrderType orderType)
        {
            // Same slot layout as getAssignedTasks4Wince; the two differ only in the query number.
            cmdParameters[0] = taskBy;
            cmdParameters[1] = partion;
            cmdParameters[2] = lineId;
            cmdParameters[3] = batchOnly;
            cmdParameters[4] = (int)orderType;
            return CustQuery(1200).Tables[0];
        }

        /// <summary>
        /// 取指定拣货线路的拣货任务（根据单据类型取订单数据）
        /// </summary>
        /// <param name="taskBy">任务执行人</param>
        /// <param name="partion">要取的数据分区</param>
        /// <param name="lineId">要取的拣货线路</param>
        /// <param name="batchOnly">true:只取集货，false则反之</param>
        /// <param name="orderType">取得拣货订单的类型</param>
        /// <returns></returns>
        public DataTable getAssignedTasks4Wince(int taskBy, int partion, int lineId, bool batchOnly, enumOutOrderType orderType)
        {
            cmdParameters[0] = taskBy;
            cmdParameters[1] = partion;
            cmdParameters[2] = lineId;
            cmdParameters[3] = batchOnly;
            cmdParameters[4] = (int)orderType;
            return CustQuery(1300).Tables[0];
        }

        //提取用户授权的分区
        public DataTable getPartions(int userID)
        {
            cmdParameters[0] = userID;
            return CustQuery(1400).Tables[0];
        }

        //根据库存组件提取拣货口
        public void getPickPortByRecordId(int recId)
        {
            this.cmdParameters[0] = recId;
            // Loads this instance itself from the stock record id instead of returning a table.
            getModel(1500);
        }


        public int updateBulkPickStateByPickOrder(string pickOrder,int checkBy,int checkBy2)
        {
            cmdParameters[0] = pickOrder;
            cmdParameters[1] = checkBy;
            cmdParameters[2] = checkBy2;
            // Slot 3 is always enumPickState.拣货完成, so this method sets no other state.
            cmdParameters[3] = (int)enumPickState.拣货完成;
            return this.CustOper(1600);
        }

        //提取任务表获取相关的补货点的状态
        public DataTable getRepTasks(int takeBy, int taskPartion)
        {
            cmdParameters[0] = takeBy;
            cmdParameters[1] = taskPartion;
            // Slot 2 is always 0 for this read.
            cmdParameters[2] = 0;
            return CustQuery(1700).Tables[0];
        }
        #endregion

    }
}
