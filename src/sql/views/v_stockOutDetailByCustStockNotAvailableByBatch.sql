-- The goods batches that the customers ask for (v_stockOutDetailByCust) beyond the available stock.
CREATE VIEW v_stockOutDetailByCustStockNotAvailableByBatch AS
SELECT c.goodsId, c.batch, sum(c.count) AS count, isnull(s.avCount, 0) AS avCount, sum(c.count) - isnull(s.avCount, 0) AS lackCount
FROM v_stockOutDetailByCust c
LEFT JOIN (SELECT goodsId, batch, sum(avCount) AS avCount FROM v_stockGoods GROUP BY goodsId, batch) s ON s.goodsId = c.goodsId AND s.batch = c.batch
GROUP BY c.goodsId, c.batch, s.avCount
HAVING sum(c.count) > isnull(s.avCount, 0)
GO
