CREATE VIEW v_stockGoods AS
SELECT s.ID, s.skuId, s.skuCode, s.goodsId, s.batch, l.locationId, s.plateId, s.productDate, s.validDate, s.validationTerm,
    s.count, s.countLock, s.countOut, s.countIn, s.countOuting, s.preLockOut, s.count - s.countOut - s.countOuting AS avCount,
    s.state, s.maintainDate, s.description, s.operater, s.lastmodified, s.createtime, s.dr,
    l.state AS locState, l.whType, l.volType, l.part, e.goodsName, e.spec, e.barCode AS barcode
FROM t_wmsStock s
INNER JOIN t_wmsLocation l ON l.locationId = s.locationId
LEFT JOIN T_ERPGOODS e ON e.goodsId = s.goodsId
GO
