CREATE VIEW v_stockOutPickDetailSeeds AS
SELECT desk, waveOrder, seedsPickNo, seedsPort, seedsLabelId, pickOrderNo, customerName,
    min(orderState) AS orderState, max(createtime) AS createtime, sum(bulkCount) AS bulkCount, sum(confirmedCount) AS confirmedCount
FROM t_wmsOutPickDetail_tmp
GROUP BY desk, waveOrder, seedsPickNo, seedsPort, seedsLabelId, pickOrderNo, customerName
GO
