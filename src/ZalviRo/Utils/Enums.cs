namespace ZalviRo.Utils
{
    public enum enumOutStockRequestStatus { cReserved, cStockingOut, cSowing, 拣货完成, 移库中, 已出库, 复核中 }
    public enum enumWhType { NORMAL, CENTER, cWareHouse, out_task }
    public enum enumPickState { 拣货任务未授权, 拣货完成 }
    public enum enumOutStockPickStatus { 待分配 }
    public enum enumOutOrderType { }
    public enum enumWhLocVol { None }
    public enum enumOutStockDetailStatus { cSowing }
    public enum enumDeskType { 默认工作台 }
    public enum enumDeskState { }
    public enum enumWaveRuleType { 积货分拣, cWaveRuleOut }
    public enum enumViechleStatus { }
    public enum enumViechleTransStatus { }
    public enum enumTranStatus { }
    public enum enumTranDetailStatus { }
    public enum enumInStockOrderStatus { }
    public enum enumReceiveStockDetailStatus { }
    public enum enumStockLocationState { normal, 盘点锁定 }
    public enum enumFlowTaskStatus { }
    public enum enumDepartmentType { }
    public enum enumStockState { in_stock, stock_alert }
    public enum enumBulkPickState { 已出库, 已拣货, 验货完成, 播种完成, 播种中 }
    public enum enumPickStatus { 已出库 }
    public enum enumDpsStatus { 已拣货, 播种中 }
    public enum enumInstockVolType { 精确体积 }
    public enum enumOutStockOrderType { 临时波次 }
    public enum ProjectStatus { 新增审核通过, 项目完成, 项目已分配, 项目解冻, 删减审核通过 }
    public enum StockOrderType { 销售出库 }
    public enum OutOrderState { OP_READY, OP_NO_STOCK, OP_APPROVED, OP_PICK_PROC }
    public enum WMSEnums { LOCATION_AVAILABLE }
}

namespace ZalviRo.wms.CVO.common
{
    public enum 标签播过情况 { 未播, 已播 }
    public enum 分区状态 { 已分泼完 }
}
