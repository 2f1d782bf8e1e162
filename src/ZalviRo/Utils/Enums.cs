namespace ZalviRo.Utils
{
    // t_wmsOutRequest.state and t_wmsOutPickRequest.state (wmsOutPickRequest_Imp.cs:247,265 copy one into the other).
    // 0 = new: getNewRequests reads cReserved (WmsOutRequest.cs:130), WmsOutRequest_Imp.cs:252-253 deletes unprocessed requests by state = 0.
    // 复核中 lies between 拣货完成 and 移库中: wmsOutPickRequest_Imp.cs:161 reads state > 拣货完成 and state < 移库中.
    // The other values have no number in the code and keep a plain order.
    public enum enumOutStockRequestStatus { cReserved = 0, cStockingOut = 1, cSowing = 2, 拣货完成 = 3, 复核中 = 4, 移库中 = 5, 已出库 = 6 }
    // 0 = the normal warehouse: Wmslocation_Imp.cs:40 binds goodsType only to locations with whType 0, WmsOutDetail_Imp.cs:27 counts whtype = 0.
    // cWareHouse = 0: WmsOutDetail.cs:36 loads the stock of an out detail with cWareHouse, WmsOutDetail_Imp.cs:27 counts the same stock with whtype = 0.
    public enum enumWhType { NORMAL = 0, cWareHouse = 0, CENTER = 1, out_task = 2 }
    // t_wmsOutPickPort.state: new tasks are state 0 (WmsOutPickPort_Imp.cs:150,237,274), a flow is done when no port has state != 2 (WmsOutPickPort_Imp.cs:126-128).
    public enum enumPickState { 拣货任务未授权 = 0, 拣货完成 = 2 }
    // bulkPickState/batchPickState: 0 = not yet taken (wmsOutPickRequest_Imp.cs:198), 1 = wave candidates (wmsOutPickRequest_Imp.cs:102).
    public enum enumOutStockPickStatus { 待分配 = 0 }
    public enum enumOutOrderType { }
    // -1 = every volume type: WmsOutDetail.cs:44 passes -1 and WmsOutDetail_Imp.cs:28 then skips the volType filter; 0 is the bulk location type (WmsStock_Imp.cs:292).
    public enum enumWhLocVol { None = -1 }
    // t_wmsOutDetail.state: 0 = not located, 1 = short of stock (WmsOutRequest.cs:181-183, WmsOutRequest_Imp.cs:418); sowing details are state 2 (WmsGoods_Imp.cs:67).
    public enum enumOutStockDetailStatus { cSowing = 2 }
    // No number in the code.
    public enum enumDeskType { 默认工作台 = 0 }
    public enum enumDeskState { }
    // A rule of type 0 takes the default query (WmsOutPickPort.cs:131); 积货分拣 waves read the label query of the other branch (wmsOutPickRequest_Imp.cs:102 = WmsOutPickPort_Imp.cs:157).
    public enum enumWaveRuleType { cWaveRuleOut = 0, 积货分拣 = 1 }
    public enum enumViechleStatus { }
    public enum enumViechleTransStatus { }
    // t_tmsTranRequest.state: 0 = a new request, listed for loading once its goods are staged (TmsTranRequest_Imp.cs:102).
    public enum enumTranStatus { 新建 = 0 }
    public enum enumTranDetailStatus { }
    public enum enumInStockOrderStatus { }
    public enum enumReceiveStockDetailStatus { }
    // t_wmsStock.state/locState and t_wmsLocation.state: 0 = usable (WmsStock_Imp.cs:27, Wmslocation_Imp.cs:39).
    // 盘点锁定 = 2: states 0 and 1 still count as stock (WmsOutDetail_Imp.cs:27), a lock must not.
    public enum enumStockLocationState { normal = 0, 盘点锁定 = 2 }
    // t_wmsFlow.state: startTask/startAllTask move a task from 0 to 1 (WmsFlow_Imp.cs:139-140,154-155), isStarted reads 1 (:148).
    public enum enumFlowTaskStatus { 未开始 = 0, 已开始 = 1 }
    public enum enumDepartmentType { }
    // t_wmsStock.state: 0 = usable (WmsStock_Imp.cs:27); stock_alert keeps the next value, which WmsOutDetail_Imp.cs:27 still counts.
    public enum enumStockState { in_stock = 0, stock_alert = 1 }
    // bulkPickState (and orderState of t_wmsOutPickDetail_tmp): 已拣货 = 2 as batchPickState in (-1,2) after picking (wmsOutPickRequest_Imp.cs:246).
    // 6 ends seeding/checking: WmsOutPickDetail_tmp_Imp.cs:48,65,80 set 6, :96 and :108 read >= 6 and < 6 as wmsOutPickRequest_Imp.cs:373-375,455,494 do with 验货完成/播种完成.
    // 播种中 and 已出库 have no number in the code: 播种中 between 已拣货 and 6, 已出库 after 6.
    public enum enumBulkPickState { 已拣货 = 2, 播种中 = 3, 验货完成 = 6, 播种完成 = 6, 已出库 = 7 }
    // t_wmsOutPickDetail.state: detail states 0-2 are taken (see enumOutStockDetailStatus); WmsGoods_Imp.cs:106 counts details below 5 as not yet done.
    public enum enumPickStatus { 已出库 = 5 }
    // 已拣货 = 2 on t_wmsOutPickPort.state as enumPickState.拣货完成; 播种中 = 6 as the < 6 check of WmsOutPickDetail_tmp_Imp.cs:104-108 on the same label (wmsOutPickRequest_Imp.cs:471).
    public enum enumDpsStatus { 已拣货 = 2, 播种中 = 6 }
    // Batch pick queries read volType > 0 (WmsOutPickPort_Imp.cs:244,272,304).
    public enum enumInstockVolType { 精确体积 = 0 }
    // t_wmsOutPickRequest.orderType of replenishment (@repOrder, wmsOutPickRequest_Imp.cs:588) is 3 in WmsGoods_Imp.cs:105.
    public enum enumOutStockOrderType { 临时波次 = 3 }
    // pj_status holds the names (Project.cs:80-83 builds a RowFilter from them); the numbers are not used.
    public enum ProjectStatus { 新增审核通过, 项目完成, 项目已分配, 项目解冻, 删减审核通过 }
    // wmsOutPickRequest_Imp.cs:114 binds 0 in the orderType clause (:106,111) that WmsOutPickPort_Imp.cs:161,166 bind with this member.
    public enum StockOrderType { 销售出库 = 0 }
    // t_wmsOutRequest.state, same scale as enumOutStockRequestStatus. WmsOutRequest_Imp.cs:218-219 split one set of requests by stock
    // with state > OP_READY and state >= OP_APPROVED, so OP_APPROVED = OP_READY + 1 (= cStockingOut, which 218 writes).
    // OP_PICK_PROC = 8 as the pick requests waiting for a wave (WmsOutPickPort_Imp.cs:149).
    // OP_NO_STOCK has no number in the code and takes one no other state of the column uses.
    public enum OutOrderState { OP_READY = 0, OP_APPROVED = 1, OP_NO_STOCK = 7, OP_PICK_PROC = 8 }
    // Wmslocation_Imp.cs:39 writes LOC.STATE = 0 where TmsStock_Imp.cs:55 uses this member.
    public enum WMSEnums { LOCATION_AVAILABLE = 0 }
}

namespace ZalviRo.wms.CVO.common
{
    // t_wmsOutPickLable(_tmp).state: WmsOutPickLable_Imp.cs:94 reads state = 0 for unplayed labels; WmsOutPickLable.cs:143 passes 1 to archive played ones (WmsOutPickLable_Imp.cs:129-130).
    public enum 标签播过情况 { 未播 = 0, 已播 = 1 }
    // t_wmsOutPickDetail_tmp.bulkPickState: marks a picked detail, as enumBulkPickState.已拣货 on the same column (wmsOutPickRequest_Imp.cs:245).
    public enum 分区状态 { 已分泼完 = 2 }
}
