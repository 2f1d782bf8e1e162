-- The out details summed per pick group, start, due date, request state, detail state and goods (seeding wall).
CREATE VIEW v_stockOutRequest4DasSumDetailInfo AS
SELECT min(d.ID) AS ID, r.pickgroup, r.pickStartOn, r.dueDate AS duedate, r.state AS requestState, d.state,
    d.goodsId, d.skuId, d.skuCode AS skucode, d.batch, sum(d.count) AS count, sum(d.bulkCount) AS bulkCount,
    sum(d.batch1Count) AS batch1Count, sum(d.boxcnt) AS boxcnt, count(DISTINCT r.customerId) AS custcount
FROM t_wmsOutRequest r
JOIN t_wmsOutDetail d ON d.orderNo = r.orderNo
GROUP BY r.pickgroup, r.pickStartOn, r.dueDate, r.state, d.state, d.goodsId, d.skuId, d.skuCode, d.batch
GO
