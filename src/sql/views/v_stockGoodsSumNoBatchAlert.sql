CREATE VIEW v_stockGoodsSumNoBatchAlert AS
SELECT v.goodsId, max(v.goodsName) AS goodsName, sum(v.count) AS count, sum(v.avCount) AS avCount, g.lowStore, g.highStore
FROM v_stockGoods v
LEFT JOIN t_wmsGoods g ON g.goodsId = v.goodsId
GROUP BY v.goodsId, g.lowStore, g.highStore
GO
