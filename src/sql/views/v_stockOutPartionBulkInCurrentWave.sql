CREATE VIEW v_stockOutPartionBulkInCurrentWave AS
SELECT t.ID, t.pickOrderNo, t.dpsOrder, t.color, t.orderDetailId, t.recordId, t.count, t.locationId, t.elabId, t.state, t.partion, t.plate,
    d.goodsId, d.batch, g.goodsName
FROM t_wmsOutPickLable_tmp t
LEFT JOIN t_wmsOutPickDetail d ON d.ID = t.orderDetailId
LEFT JOIN t_erpGoods g ON g.goodsId = d.goodsId
GO
