-- Receive history: per purchase line, the sums of its pre-arrival rows.
CREATE VIEW v_purch_d_preSum AS
SELECT d.ID, d.pur_order, d.goods_id, d.batch, d.count, sum(r.arriveCount) AS arriveCount, sum(r.receiveCount) AS receiveCount,
    sum(r.validCount) AS validCount, sum(r.onShelfCount) AS onShelfCount
FROM t_erp_purch_d d
JOIN t_erp_purch_receive_pre r ON r.purch_d_id = d.ID
GROUP BY d.ID, d.pur_order, d.goods_id, d.batch, d.count
GO
