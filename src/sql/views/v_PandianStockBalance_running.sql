CREATE VIEW v_PandianStockBalance_running AS
SELECT orderNo, goodsId, sum(stockCount) AS stockCount, sum(pandianCount) AS pandianCount, sum(pandianCount) - sum(stockCount) AS diffCount
FROM (SELECT orderNo, goodsId, avCount AS stockCount, 0 AS pandianCount FROM t_wmsStockPandianStockMirror
    UNION ALL SELECT orderNo, goodsId, 0, avCount FROM t_wmsStockPandianResult) b
GROUP BY orderNo, goodsId
GO
