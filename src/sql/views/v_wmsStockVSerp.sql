CREATE VIEW v_wmsStockVSerp AS
SELECT goodsId, sum(wmsCount) AS wmsCount, sum(erpCount) AS erpCount, sum(wmsCount) - sum(erpCount) AS diffCount
FROM (SELECT goodsId, count - countOut AS wmsCount, 0 AS erpCount FROM t_wmsStock
    UNION ALL SELECT goodsId, 0, count FROM v_erpGoodsBalance) c
GROUP BY goodsId
GO
