-- The out details of requests not yet in a pick order that ask for more of their sku than the available stock.
CREATE VIEW v_stockOutRequestNoStock AS
SELECT d.ID AS id, d.orderNo, d.goodsId, d.skuId, d.count, isnull(s.avCount, 0) AS avCount
FROM t_wmsOutDetail d
JOIN t_wmsOutRequest r ON r.orderNo = d.orderNo
LEFT JOIN (SELECT skuId, sum(avCount) AS avCount FROM v_stockGoods GROUP BY skuId) s ON s.skuId = d.skuId
WHERE r.pickOrderNo IS NULL AND d.count > isnull(s.avCount, 0)
GO
