-- Pre-arrivals per pre-arrival number and purchase line, with the vendor; newCount4Valid is what was received and not yet validated.
CREATE VIEW v_purch_d_arrive_preSum AS
SELECT r.preInOrderNo, r.purch_d_id, r.pur_order, d.goods_id, d.batch, d.wms_state, p.vender, p.venderName, b.contact, b.phone,
    b.businessCode AS venderPinYin, sum(r.arriveCount) AS arriveCount, sum(r.receiveCount) AS receiveCount,
    sum(r.validCount) AS validCount, sum(r.onShelfCount) AS onShelfCount,
    sum(isnull(r.receiveCount, 0) - isnull(r.validCount, 0)) AS newCount4Valid
FROM t_erp_purch_receive_pre r
JOIN t_erp_purch_d d ON d.ID = r.purch_d_id
JOIN t_erp_purch p ON p.pur_order = r.pur_order
LEFT JOIN t_erp_bussinessDoc b ON b.businessId = p.vender
GROUP BY r.preInOrderNo, r.purch_d_id, r.pur_order, d.goods_id, d.batch, d.wms_state, p.vender, p.venderName, b.contact, b.phone, b.businessCode
GO
