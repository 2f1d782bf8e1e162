CREATE VIEW v_stockGoodsLocationStat AS
SELECT s.ID, s.goodsId, s.skuId, s.batch, l.locationId, s.state, l.state AS locState, l.whType, l.volType, l.storeType,
    g.goodsType, g.ownerCode, g.ABC AS goodsABC,
    1.0 * (s.count - s.countOut) / NULLIF(CASE l.volType WHEN 0 THEN g.bulkMax WHEN 1 THEN g.batchMax1 WHEN 2 THEN g.batchMax2 END, 0) AS usedPercent
FROM t_wmsStock s
INNER JOIN t_wmsLocation l ON l.locationId = s.locationId
INNER JOIN t_wmsGoods g ON g.goodsId = s.goodsId
GO
