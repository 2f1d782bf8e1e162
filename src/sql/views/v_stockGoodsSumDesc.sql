CREATE VIEW v_stockGoodsSumDesc AS
SELECT goodsId, batch, max(goodsName) AS goodsName, max(spec) AS spec, min(productDate) AS productDate, min(validDate) AS validDate,
    sum(count) AS count, sum(avCount) AS avCount
FROM v_stockGoods
GROUP BY goodsId, batch
GO
