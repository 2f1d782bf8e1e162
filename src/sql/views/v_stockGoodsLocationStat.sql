-- Each stock row with its location and goods; usedPercent is the location's whole use, summed over all its stock rows.
CREATE VIEW v_stockGoodsLocationStat AS
SELECT s.ID, s.goodsId, s.skuId, s.batch, l.locationId, s.state, l.state AS locState, l.whType, l.volType, l.storeType,
    g.goodsType, g.ownerCode, g.ABC AS goodsABC,
    (SELECT sum(1.0 * (u.count - u.countOut) / NULLIF(CASE l.volType WHEN 0 THEN ug.bulkMax WHEN 1 THEN ug.batchMax1 WHEN 2 THEN ug.batchMax2 END, 0))
     FROM t_wmsStock u INNER JOIN t_wmsGoods ug ON ug.goodsId = u.goodsId WHERE u.locationId = l.locationId) AS usedPercent
FROM t_wmsStock s
INNER JOIN t_wmsLocation l ON l.locationId = s.locationId
INNER JOIN t_wmsGoods g ON g.goodsId = s.goodsId
GO
