/*
 * Wraps the pick request table in named queries and updates. Each method writes its arguments into
 * the instance's shared cmdParameters slots, then calls CustQuery or CustOper with an operation
 * number; BaseModel stores that number in custOperFlag and hands the whole object to model_imp.
 * Slots a method does not set keep whatever an earlier call on the same instance left, so the
 * order of calls matters and one instance cannot serve two callers at once. Several methods turn
 * each result row into a WmsOutPickRequest or WmsOutPickDetail through their DataRow constructors,
 * and the two detail properties cache their lists after the first read.
 */
using System.Collections.Generic;
using System.Data;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model{
	/// <summary>
	/// Model for table: T_WMS_OUT_PICK_REQUEST
	/// </summary>
	[System.Serializable]
	public class WmsOutPickRequest: WmsOutPickRequest_base
	{
		/// <summary>
		/// Lazy caches for the detail rows of outDetails and of outDetailsMergedByOrderNo.
		/// </summary>
		List<WmsOutPickDetail> _outDetails;
		List<WmsOutPickDetail> _outDetailsMerged;
		private string orderNo;

		public WmsOutPickRequest(){}
		/// <summary>
		/// 数据主键ID. One-parameter constructor
		/// </summary>
		public WmsOutPickRequest( int id) : base( id ){}

		/// <summary>
		/// Initialize table data with a row from a given datarow.Supply this to avoid extra DB connection is set.
		/// </summary>
		public WmsOutPickRequest( System.Data.DataRow dr ) : base( dr ){}
		/// <summary>
		/// The base parameterless constructors run first, so getImp has already installed
		/// WmsOutPickRequest_Imp before slot 0 is written. getModel(100) then asks model_imp to
		/// fill this object's fields through operation 100, with orderNo as its parameter.
		/// </summary>
		public WmsOutPickRequest(string orderNo)
		{

			cmdParameters[0] = orderNo;
			getModel(100);
		}
		/// <summary>
		/// Loads through operation 101 with slot 0 pickGroup, slot 1 pickStartOn and slot 2
		/// dueDate. Slots 3 to 9 are still null, because a new object has a fresh array.
		/// </summary>
		public WmsOutPickRequest(int pickGroup,int pickStartOn,string dueDate){
			cmdParameters[0] = pickGroup;
			cmdParameters[1] = pickStartOn;
			cmdParameters[2] = dueDate;
			getModel(101);
		}

		///热加载时使用的代码
		protected override void getImp()
		{
			// BaseModel's constructor calls getImp virtually, so every constructor of this class
			// ends up with this implementation rather than the base's WmsOutPickRequest_base_Imp.
			this.model_imp = new WmsOutPickRequest_Imp();
		}


		#region [Query]
		/// <summary>
		/// query by name
		/// </summary>
		public System.Data.DataSet QueryByName(string name)
		{
			// Operation 100 also loads the object in the orderNo constructor; here it goes through
			// CustQuery and returns the DataSet instead of filling fields.
			cmdParameters[0] = name;
			return CustQuery(100);
		}
		public System.Data.DataSet getOutDetail()
		{
			// Reads the current _pickOrderNo on every call; outDetails calls this only when that
			// field is non-empty.
			cmdParameters[0] = this._pickOrderNo;
			return CustQuery(200);
		}
		/// <summary>
		/// Uses query 210 rather than 200; outDetailsMergedByOrderNo loads through it.
		/// </summary>
		public System.Data.DataSet getOutDetailMerged()
		{
            // Sets the same single slot as getOutDetail, so the two methods differ only in the
            // operation number sent to model_imp.
            cmdParameters[0] = this._pickOrderNo;
            return CustQuery(210);
        }

		#endregion  ------ Finish ------

		/// <summary>
		/// 出库明细
		/// </summary>
		public List<WmsOutPickDetail> outDetails
		{
			get
			{
				// The list is built on the first read that finds a non-empty _pickOrderNo and is
				// kept afterwards, so later changes to pickOrderNo do not reload it. While
				// _pickOrderNo is still its empty default, the getter returns null rather than an
				// empty list. A query with no rows caches an empty list.
				if (_outDetails == null && !string.IsNullOrEmpty(this._pickOrderNo))
				{
					_outDetails = new List<WmsOutPickDetail>();
					// Only the first table of the result is read, and each of its rows becomes one
					// WmsOutPickDetail.
					var dt = this.getOutDetail().Tables[0];
					foreach (DataRow dr in dt.Rows)
					{
						_outDetails.Add( new WmsOutPickDetail(dr));
					}
				}
				return _outDetails;
			}
		}

        /// <summary>
        /// 出库明细
        /// </summary>
        public List<WmsOutPickDetail> outDetailsMergedByOrderNo
        {
            get
            {
                // Same caching rule as outDetails but with a separate field, so the merged and
                // unmerged lists load and live independently of each other.
                if (_outDetailsMerged == null && !string.IsNullOrEmpty(this._pickOrderNo))
                {
                    _outDetailsMerged = new List<WmsOutPickDetail>();
                    var dt = this.getOutDetailMerged().Tables[0];
                    foreach (DataRow dr in dt.Rows)
                    {
                        _outDetailsMerged.Add(new WmsOutPickDetail(dr));
                    }
                }
                return _outDetailsMerged;
            }
        }

		public System.Data.DataSet getRequests(enumOutStockRequestStatus orderStatus)
		{
			// The enum goes in as its int value; only slot 0 is set here, so slots 1 and up keep
			// what earlier calls on this instance left.
			cmdParameters[0] = (int)orderStatus; 
			return this.CustQuery(300);
		}
		/// <summary>
		/// 获取系统设置的波次规则，然后获取表格数据
		/// </summary>
		/// <returns></returns>
		public List<WmsOutPickRequest> getRequests4Wave ()
		{
			List<WmsOutPickRequest> requests = new List<WmsOutPickRequest>();
			// Reads the currently active rule of type 积货分拣 through a fresh WaveRule, then puts the
			// WaveRule object itself, not an id, into slot 0 for operation 3011.
			WaveRule waveRule = new WaveRule().getCurrentActiveRule(enumWaveRuleType.积货分拣);
            cmdParameters[0] = waveRule;
			DataTable table = CustQuery(3011).Tables[0];
			foreach (DataRow dr in table.Rows)
			{
				requests.Add(new WmsOutPickRequest(dr));
			}
			return requests;
		}
		/// <summary>
		/// 获取系统设置的波次规则，然后获取表格数据
		/// </summary>
		/// <returns></returns>
		public List<WmsOutPickRequest> getRequests4PartWave(enumOutOrderType orderType,int part)
		{
			List<WmsOutPickRequest> requests = new List<WmsOutPickRequest>();
            WaveRule waveRule = new WaveRule().getCurrentActiveRule(enumWaveRuleType.积货分拣);
            // Slot order differs from the argument order: the rule goes in slot 2, orderType as an
            // int in slot 0 and part in slot 1.
            cmdParameters[2] = waveRule;
            cmdParameters[0] = (int)orderType;
            cmdParameters[1] = part;
            DataTable table = CustQuery(303).Tables[0];
			foreach (DataRow dr in table.Rows)
			{
				requests.Add(new WmsOutPickRequest(dr));
			}
			return requests;
		}

		public List<DataTable>getRecords4PartWave(enumOutOrderType orderType)
		{
			List<DataTable> requests = new List<DataTable>();
            // The free parts come from operation 304, which runs before any slot is set here, so
            // it sees the parameters of the previous call on this instance.
            var parts = this.getFreeParts();
            // The active rule is read once and reused for every part.
            WaveRule waveRule = new WaveRule().getCurrentActiveRule(enumWaveRuleType.积货分拣);
            foreach (DataRow part in parts.Rows)
            {
                cmdParameters[0] = (int)orderType;
                cmdParameters[1] = part["id"].ToString();
                cmdParameters[2] = waveRule;
                // Copy detaches the table from the DataSet the query returned, so each list entry
                // is its own table. The list holds one table per free part, in row order, and is
                // empty when there are no free parts.
                requests.Add(CustQuery(305).Tables[0].Copy());
            }
			return requests;
		}

		/// <summary>
		/// The pick order number goes in slot 0 and the partition in slot 1 for operation 308; the
		/// first table is returned as is.
		/// </summary>
		public DataTable getRecords4PickOrder(string pikciOrderNo, int partion)
		{
			cmdParameters[0] = pikciOrderNo;
			cmdParameters[1] = partion;
			DataTable table = CustQuery(308).Tables[0];
			return table;
		}


        public List<WmsOutPickRequest> getRequests4PartWave(enumOutOrderType orderType)
        {
            List<WmsOutPickRequest> requests = new List<WmsOutPickRequest>();
            var parts = this.getFreeParts();
            WaveRule waveRule = new WaveRule().getCurrentActiveRule(enumWaveRuleType.积货分拣);
            foreach (DataRow part in parts.Rows)
            {
                // Unlike the two-argument overload, slot 0 holds the enum value itself rather than
                // its int, and the part id goes in as a string taken from the id column.
                cmdParameters[0] = orderType;
                cmdParameters[1] = part["id"].ToString();
                cmdParameters[2] = waveRule;
                // Requests from every free part are appended to one flat list, so the result does
                // not say which part a request came from.
                var dt = CustQuery(303).Tables[0];
                foreach (DataRow dr in dt.Rows)
                {
                    requests.Add(new WmsOutPickRequest(dr));
                }
            }
            return requests;
        }

        public DataTable getFreeParts()
        {
            // No slot is set, so operation 304 runs with whatever the slots hold.
            DataTable requests = CustQuery(304).Tables[0];
            return requests;
        }

		public List<WmsOutPickRequest> getRequestObjects(enumOutStockRequestStatus orderStatus)
		{
			List<WmsOutPickRequest> requests = new List<WmsOutPickRequest>();
			// Runs operation 300 through getRequests and wraps every row of its first table in a
			// WmsOutPickRequest.
			DataTable table = getRequests(orderStatus).Tables[0];
			foreach (DataRow dr in table.Rows)
			{
				requests.Add(new WmsOutPickRequest(dr));
			}
			return requests;
		}
        /// <summary>
        /// 批量拣选 
        /// </summary>
        /// <param name="pickOrderNo"></param>
        /// <param name="state"></param>
        /// <param name="operater"></param>
		public void updateBulkPickStatus(string pickOrderNo, enumOutStockPickStatus state,int operater)
		{
            cmdParameters[0] = pickOrderNo;
            cmdParameters[1] = (int)state;
            cmdParameters[2] = operater;
			
			// The row count reported for operation 410 is discarded.
			CustOper(410);
		}

        public void updatePartBulkPickStatus(string pickOrderNo, int part, enumOutStockPickStatus state, int operater)
        {
            cmdParameters[0] = pickOrderNo;
            // The part id takes slot 1, which pushes state and operator one slot later than in
            // updateBulkPickStatus.
            cmdParameters[1] = part;
            cmdParameters[2] = (int)state;
            cmdParameters[3] = operater;

            CustOper(411);
        }

        public int updateBatchPickStatus(string pickOrderNo, enumOutStockPickStatus state, int operater)
        {
            cmdParameters[0] = pickOrderNo;
            cmdParameters[1] = (int)state;
            cmdParameters[2] = operater;

            // Returns the row count model_imp reports for operation 420, unlike
            // updateBulkPickStatus, which discards it.
            return CustOper(420);
        }

        public int updateBatchOrderStatus(string pickOrderNo, enumOutStockRequestStatus orderState, enumOutStockDetailStatus detailState, int operater)
        {
            cmdParameters[0] = pickOrderNo;
            // Both enum states go in as ints, the request state in slot 1 and the detail state in
            // slot 2, with the operator in slot 3.
            cmdParameters[1] = (int)orderState;
            cmdParameters[2] = (int)detailState;
            cmdParameters[3] = operater;

            return CustOper(430);
        }
        /// <summary>
        /// 否则爆走后无法继续完成
        /// </summary>
        /// <param name="waveNo"></param>
        /// <param name="operater"></param>
        /// <returns></returns>
        public bool completeWaveBulkPickStatus(string waveNo, int operater)
        {
            cmdParameters[0] = waveNo;
            cmdParameters[1] = operater;

            // Both operations run with the same two slots, 400 first and then 399. The method
            // returns true whatever counts they report, and an exception from either reaches the
            // caller.
            CustOper(400);
            CustOper(399);//纠错
            return true;
        }

        public int fixMore()
        {
            // Runs operation 399 alone with the slots as the last call left them, and returns its
            // count.
            return CustOper(399);
        }

        public bool completePartBulkPickStatus(int part, int operater)
        {
            // Uses the same operation 400 as completeBulkPickStatus, but slot 0 holds an int part
            // here instead of a string number.
            cmdParameters[0] = part;
            cmdParameters[1] = operater;

            CustOper(400);
            return true;
        }

        public bool completeBulkPickStatus(string pickRequestNo, int operater)
        {
            cmdParameters[0] = pickRequestNo;
            cmdParameters[1] = operater;

            // Returns true regardless of operation 400's count; unlike completeWaveBulkPickStatus,
            // no 399 follows.
            CustOper(400);
            return true;
        }

        public bool canNewWave()
        {
            // True only when operation 500 returns no rows and operation 550 returns at least one.
            // Because && short-circuits, 550 runs only when 500 came back empty. Neither query
            // sets any slots here.
            return CustQuery(500).Tables[0].Rows.Count == 0 && CustQuery(550).Tables[0].Rows.Count > 0;
        }

        public DataSet getPickDetailByOrder(string orderNo, bool isPickDetail)
        {
            // The flag goes in slot 0 and the order number in slot 1, the reverse of the argument
            // order.
            cmdParameters[0] = isPickDetail;
            cmdParameters[1] = orderNo;
            return CustQuery(600);
        }

        public DataSet getPickDetailByWaveOrder(string waveOrder)
        {
            cmdParameters[0] = waveOrder;
            return CustQuery(700);
        }

        /// <summary>
        /// 获取当前波次中的播种批次明细
        /// </summary>
        /// <returns></returns>
        public DataSet getBulkDetailInCurrentWave()
        {
            
            // Sets no slot, so operation 710 sees the slots of the previous call; inside
            // getPickDetailByWaveOrderWithCurrentBulks, that is waveOrder in slot 0.
            return CustQuery(710);
        }

        /// <summary>
        /// 获取当前分区波次中的播种批次明细
        /// </summary>
        /// <returns></returns>
        public DataTable getPartionBulkDetailInCurrentWave()
        {
            return CustQuery(720).Tables[0];
        }

        /// <summary>
        /// 获取播种区物品信息及批
        /// </summary>
        /// <param name="waveOrder"></param>
        /// <returns></returns>
        public DataSet getPickDetailByWaveOrderWithCurrentBulks(string waveOrder)
        {
            // Operation 700 must run first: its DataSet is the one returned, and it leaves
            // waveOrder in slot 0 for the following 710 query.
            var ds = getPickDetailByWaveOrder(waveOrder);
            // a copy under a name of its own: the table read belongs to its own DataSet and is named Table as well
            var bulks = getBulkDetailInCurrentWave().Tables[0].Copy();
            // Naming the added table "Table" plus the current count continues the DataSet's
            // numbering. For example, with tables Table and Table1 the copy becomes Table2, the
            // last index. Under a duplicate name, Tables.Add would throw.
            bulks.TableName = "Table" + ds.Tables.Count;
            ds.Tables.Add(bulks);
            return ds;
        }

        /// <summary>
        /// 后去所有需要进行播种验的整件
        /// 确认功能
        /// </summary>
        /// <param name="desk"></param>
        /// <returns></returns>
        public DataSet getPickRequest4BulkVailidate(object desk)
        {
            // desk is typed object, so whatever is passed, including null, goes into slot 0 as is.
            cmdParameters[0] = desk;
            return CustQuery(800);
        }

        /// <summary>
        /// 获取播种明细
        /// </summary>
        /// <param name="pickOrderNo"></param>
        /// <returns></returns>
        public DataSet getOutRequestDetail(string pickOrderNo)
        {
            cmdParameters[0] = pickOrderNo;
            return CustQuery(810);
        }
        public int saveTempData4Validation(string waveNo)
        {
            cmdParameters[0] = waveNo;
            return 1;
        }
        public int saveTempData4Validation(string waveNo, string pickOrderNo)
        {
            cmdParameters[0] = waveNo;
            cmdParameters[1] = pickOrderNo;
            // Returns the count reported for operation 9001, with waveNo in slot 0 and pickOrderNo
            // in slot 1.
            return CustOper(9001);
        }

        public int savePartionTempData4Validation(string pickOrderNo)
        {
            cmdParameters[0] = pickOrderNo;
            // Returns the count reported for operation 901 with the pick order number in slot 0.
            return CustOper(901);
        }

        /// <summary>
        /// 获取已分货的播种清单
        /// </summary>
        /// <param name="pickOrder"></param>
        /// <returns></returns>
        public System.Data.DataTable getValidationDetail(string pickOrder)
        {
            
            cmdParameters[0] = pickOrder;
            // Returns only the first table of operation 1000's result.
            return CustQuery(1000).Tables[0];
        }

        public DataSet getPickDetailByPickOrderNo(string pickOrderNo)
        {
            cmdParameters[0] = pickOrderNo;
            return CustQuery(1100);
        }
        public DataSet getPickDetailBySeedsPickOrderNo(string seedsPickNo,int skuId)
        {
            cmdParameters[0] = seedsPickNo;
            cmdParameters[1] = skuId;
            return CustQuery(11001);
        }


        public DataSet getSeedsLightData(string seedsPickNo, string goodsId, string batch)
        {
            cmdParameters[0] = seedsPickNo;
            cmdParameters[1] = goodsId;
            cmdParameters[2] = batch;
            return CustQuery(1101);
        }

        public int getUnSeedsCnt(string seedsPickNo, string goodsId, string batch)
        {
            cmdParameters[0] = seedsPickNo;
            cmdParameters[1] = goodsId;
            cmdParameters[2] = batch;
            // Reads the first cell of the first row. A database null becomes an empty string
            // through ToString and yields 0, e.g. DBNull gives 0 and "12" gives 12. The query must
            // return at least one row, because Rows[0] on an empty table throws.
            string res = CustQuery(1102).Tables[0].Rows[0][0].ToString();
            return res != string.Empty ? System.Convert.ToInt32(res):0;
        }
        public int getUnSeedsCnt(string seedsPickNo, int labId)
        {
            cmdParameters[0] = seedsPickNo;
            cmdParameters[1] = labId;
            // Same first-cell-to-int rule as the three-argument overload, keyed by label id
            // through operation 1103.
            string res = CustQuery(1103).Tables[0].Rows[0][0].ToString();
            return res != string.Empty ? System.Convert.ToInt32(res) : 0;
        }
        public int getUnSeedsCnt(string seedsPickNo)
        {
            cmdParameters[0] = seedsPickNo;
            // Same first-cell rule, through operation 1105 with only the seeds pick number set in
            // slot 0.
            string res = CustQuery(1105).Tables[0].Rows[0][0].ToString();
            return res != string.Empty ? System.Convert.ToInt32(res) : 0;
        }

        public DataTable getSeedsData(string seedsPickNo, int labId)
        {
            cmdParameters[0] = seedsPickNo;
            cmdParameters[1] = labId;
            // The seeds pick number and label id fill slots 0 and 1 for operation 1104; only the
            // first table is returned.
            return CustQuery(1104).Tables[0];
        }
        
        public void deleteTempValidationData(string pickOrderNo)
        {
            cmdParameters[0] = pickOrderNo;
            // The count reported for operation 1200 is discarded.
            this.CustOper(1200);
        }
        /// <summary>
        /// 获取批异常数据
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public DataSet getBulkValidationException(enumOutStockPickStatus status)
        {
            cmdParameters[0] = (int)status;
            return CustQuery(1300);
        }

        /// <summary>
        /// When the caller omits desk, it defaults to null and goes into slot 0 as is.
        /// </summary>
        public DataSet getBulkValidationExceptionSolutions(object desk = null)
        {
            cmdParameters[0] = desk;
            return CustQuery(1400);
        }

        public DataSet getBatchOutPickOrders(enumOutStockRequestStatus status, enumOutStockPickStatus batchPickStatus1, enumOutStockPickStatus batchPickStatus2)
        {
            // The three enum values go in as ints in slots 0 to 2.
            cmdParameters[0] = (int)status;
            cmdParameters[1] = (int)batchPickStatus1;
            cmdParameters[2] = (int)batchPickStatus2;
            return CustQuery(1500);
        }
        public DataTable getRepRequestDetailsLessThan(enumOutStockPickStatus pickStatus= enumOutStockPickStatus.待分配)
        {
            List<WmsOutPickDetail> requests = new List<WmsOutPickDetail>();
            // pickStatus defaults to 待分配 and goes in as its int.
            cmdParameters[0] = (int)pickStatus;
            DataTable table = CustQuery(1510).Tables[0];
            return table;
        }

        public DataSet getBatchOutPickOrderDetails(string pickOrderNo, enumOutStockDetailStatus status, enumOutStockPickStatus batchPickStatus)
        {
            // pickOrderNo, though first in the signature, goes in slot 2 after the two states.
            cmdParameters[0] = (int)status;
            cmdParameters[1] = (int)batchPickStatus;
            cmdParameters[2] = pickOrderNo;

            return CustQuery(1700);
        }

        public DataSet getBatchOutPickOrderPickDetails(string pickOrderNo, enumOutStockRequestStatus status, enumOutStockPickStatus batchPickStatus)
        {
            // As in getBatchOutPickOrderDetails, the two states fill slots 0 and 1 and the pick
            // order number goes last, but this overload runs operation 1600.
            cmdParameters[0] = (int)status;
            cmdParameters[1] = (int)batchPickStatus;
            cmdParameters[2] = pickOrderNo;
            return CustQuery(1600);
        }

        public DataSet getBatchOutPickOrderPickDetails(string pickOrderNo)
        {
            // This overload sets only slot 0, so operation 1610 sees any states an earlier call
            // left in slots 1 and 2.
            cmdParameters[0] = pickOrderNo;

            return CustQuery(1610);
        }

        public DataTable getPickOrderTmsInfo(string pickOrderNo)
        {
            cmdParameters[0] = pickOrderNo;
           // Returns only the first table of operation 1620.
           return CustQuery(1620).Tables[0];
        }

        public DataTable getPickDetail(int stockRecordId)
        {
            // The stock record id goes in slot 0 as an int.
            cmdParameters[0] = stockRecordId;
            return CustQuery(1900).Tables[0];
        }


        public DataTable getBatchPickDetails(enumPickState state)
        {
            // The pick state goes in as its int for operation 2000.
            cmdParameters[0] = (int)state;
            return CustQuery(2000).Tables[0];
        }

        public DataTable getBatchPickOrders4Validation()
        {
            //只要分配就可以了。
            return CustQuery(2100).Tables[0];
        }
        public DataTable getBatchPickOrderDetail4Wince(string pickOrderNo)
        {
            cmdParameters[0] = pickOrderNo;

            return CustQuery(2200).Tables[0];
        }

        public DataTable getBatchPickOrderRepDetail(string flowNo, enumOutOrderType orderType, enumPickState pickState, string orderDate = "", int operId = 0)
        {
            // Slot order is orderType, pickState, orderDate, flowNo, operId, not the signature
            // order. When omitted, orderDate defaults to an empty string and operId to 0.
            cmdParameters[0] = (int)orderType;
            cmdParameters[1] = (int)pickState;
            cmdParameters[2] = orderDate;
            cmdParameters[3] = flowNo;
            cmdParameters[4] = operId;
            return CustQuery(2300).Tables[0];
        }

        /// <summary>
        /// orders is a list such as ('P1','P2'), whose numbers operation 2400 binds as parameters;
        /// the result is true only when it reports at least one affected row.
        /// </summary>
        public bool updatePriority(string orders, int priority, int operId)
        {
            cmdParameters[0] = orders;
            cmdParameters[1] = priority;
            cmdParameters[2] = operId;
            return CustOper(2400) > 0;
        }

        public DataTable getPartsFinishIds()
        {
            // No slot is set here, so operation 306 sees whatever the slots hold.
            DataTable requests = CustQuery(306).Tables[0];
            return requests;
        }
         /// <summary>
        /// 获取操作灯的播种分区
        /// </summary>
        /// <returns></returns>
        public DataTable getLightPartions()
        {
            // Like getPartsFinishIds, sets no slot before running operation 307.
            DataTable requests = CustQuery(307).Tables[0];
            return requests;
        }

        public DataTable getOrderPickList(string orderNo, int partion)
        {
            // The order number and partition fill slots 0 and 1 for operation 309, the same layout
            // getRecords4PickOrder uses for 308.
            cmdParameters[0] = orderNo;
            cmdParameters[1] = partion;

            return CustQuery(309).Tables[0];
        }

        public DataTable getBatchOnlyRequests(enumOutStockPickStatus batchPickState)
        {
            // The batch pick state goes in as its int for operation 2500.
            cmdParameters[0] = (int)batchPickState;

            return CustQuery(2500).Tables[0];
        }

        public void updateErpSale_deng(bool isOn)
        {
			// Uses the pickOrderNo property of this object, so it must be loaded or set before the
			// call.
			cmdParameters[0] = this.pickOrderNo;
            DataTable requests = CustQuery(2600).Tables[0];
			
			foreach (DataRow row in requests.Rows)
			{
				// Only the first row is used: break leaves the loop after one pass, so an empty
				// result does nothing and further rows are ignored. The id column is read as text
				// and converted to int.
				int id = System.Convert.ToInt32(row["id"].ToString());
				var erpsale = new Erp_sale(id);
				if (isOn)
				{
					// With isOn false no field is changed here, yet Update still runs for that
					// row.
					erpsale.liangdeng = true;
				}
				
				erpsale.Update();
				break;
			}
        }
    }
}
