CREATE VIEW v_tmsPickRequestBatchSum AS
SELECT pickOrderNo, goodsId, batch, sum(count) AS count, sum(boxcnt) AS boxCnt, sum(batch1count) AS batch1count,
    sum(batch2count) AS batch2count, sum(bulkCount) AS bulkCount
FROM t_wmsOutPickDetail
WHERE dr = 1
GROUP BY pickOrderNo, goodsId, batch
GO
