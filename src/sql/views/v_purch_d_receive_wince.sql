-- Handheld receiving list: the pre-arrival rows of a pre-arrival number (预到号码) with their purchase line's goods.
CREATE VIEW v_purch_d_receive_wince AS
SELECT r.preInOrderNo AS [预到号码], r.ID, r.purch_d_id, r.pur_order, d.goods_id, d.batch, r.arriveCount, r.receiveCount
FROM t_erp_purch_receive_pre r
JOIN t_erp_purch_d d ON d.ID = r.purch_d_id
GO
