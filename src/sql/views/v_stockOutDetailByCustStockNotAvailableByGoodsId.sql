-- The goods that the customers ask for (v_stockOutDetailByCust) beyond the available stock.
CREATE VIEW v_stockOutDetailByCustStockNotAvailableByGoodsId AS
SELECT c.goodsId, sum(c.count) AS count, isnull(s.avCount, 0) AS avCount, sum(c.count) - isnull(s.avCount, 0) AS lackCount
FROM v_stockOutDetailByCust c
LEFT JOIN (SELECT goodsId, sum(avCount) AS avCount FROM v_stockGoods GROUP BY goodsId) s ON s.goodsId = c.goodsId
GROUP BY c.goodsId, s.avCount
HAVING sum(c.count) > isnull(s.avCount, 0)
GO
