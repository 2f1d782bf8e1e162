-- The skus that the customers ask for (v_stockOutDetailByCust) beyond the available stock.
CREATE VIEW v_stockOutDetailByCustStockNotAvailableBySkuId AS
SELECT c.goodsId, c.skuId, sum(c.count) AS count, isnull(s.avCount, 0) AS avCount, sum(c.count) - isnull(s.avCount, 0) AS lackCount
FROM v_stockOutDetailByCust c
LEFT JOIN (SELECT skuId, sum(avCount) AS avCount FROM v_stockGoods GROUP BY skuId) s ON s.skuId = c.skuId
GROUP BY c.goodsId, c.skuId, s.avCount
HAVING sum(c.count) > isnull(s.avCount, 0)
GO
