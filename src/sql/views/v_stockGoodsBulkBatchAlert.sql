CREATE VIEW v_stockGoodsBulkBatchAlert AS
SELECT goodsId, max(goodsName) AS goodsName, sum(CASE WHEN volType = 0 THEN avCount ELSE 0 END) AS avCount,
    sum(CASE WHEN volType > 0 THEN avCount ELSE 0 END) AS batchAvCount
FROM v_stockGoods
GROUP BY goodsId
GO
