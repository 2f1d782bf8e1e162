CREATE VIEW v_stockOutPartionBulkPickDetailRecords AS
SELECT sr.ID, sr.orderNo, sr.orderDetailId, sr.goodsId, sr.skuId, sr.batch, sr.locationId, sr.count, sr.partion, l.part, l.volType,
    r.pickOrderNo, r.waveOrder, r.orderType, r.state, r.bulkPickState, r.batchPickState, r.customerId, r.customerName, r.priority, r.createtime
FROM t_wmsStockRecord sr
JOIN t_wmsOutPickRequest r ON r.pickOrderNo = sr.orderNo
LEFT JOIN t_wmsLocation l ON l.locationId = sr.locationId
GO
