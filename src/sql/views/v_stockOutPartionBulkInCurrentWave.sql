CREATE VIEW v_stockOutPartionBulkInCurrentWave AS
SELECT l.ID, l.pickOrderNo, l.dpsOrder, l.color, l.orderDetailId, l.recordId, l.count, l.locationId, l.elabId, l.port, l.elabAddress,
    l.state, l.pickCount, l.partion, l.plate, r.goodsId, g.goodsName AS goodsname
FROM t_wmsOutPickLable_tmp l
LEFT JOIN t_wmsStockRecord r ON r.ID = l.recordId
LEFT JOIN T_ERPGOODS g ON g.goodsId = r.goodsId
GO
