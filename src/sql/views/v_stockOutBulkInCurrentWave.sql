CREATE VIEW v_stockOutBulkInCurrentWave AS
SELECT t.ID, t.pickOrderNo, t.dpsOrder, t.color, t.orderDetailId, t.recordId, t.count, t.pickCount, t.locationId, t.elabId, t.port, t.state, t.partion,
    d.goodsId, d.skuId, d.batch
FROM t_wmsOutPickLable_tmp t
LEFT JOIN t_wmsOutPickDetail d ON d.ID = t.orderDetailId
GO
