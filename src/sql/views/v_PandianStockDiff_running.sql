CREATE VIEW v_PandianStockDiff_running AS
SELECT isnull(m.orderNo, r.orderNo) AS orderNo, isnull(m.locationId, r.locationId) AS locationId, isnull(m.skuId, r.skuId) AS skuId,
    isnull(m.skuCode, r.skuCode) AS skuCode, isnull(m.goodsId, r.goodsId) AS goodsId, isnull(m.batch, r.batch) AS batch,
    isnull(m.productDate, r.productDate) AS productDate, isnull(m.validDate, r.validDate) AS validDate,
    m.avCount AS stockCount, r.avCount AS pandianCount, isnull(r.avCount, 0) - isnull(m.avCount, 0) AS diffCount
FROM t_wmsStockPandianStockMirror m
FULL OUTER JOIN t_wmsStockPandianResult r ON r.orderNo = m.orderNo AND r.locationId = m.locationId AND r.skuId = m.skuId
WHERE isnull(r.avCount, 0) <> isnull(m.avCount, 0)
GO
