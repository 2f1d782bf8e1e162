-- Purchase lines with their order's vendor and, once registered, the pre-arrival number of each pre-arrival row.
CREATE VIEW v_purch_d AS
SELECT d.*, p.orderType, p.vender, p.venderName, b.contact, b.phone, r.preInOrderNo
FROM t_erp_purch_d d
JOIN t_erp_purch p ON p.pur_order = d.pur_order
LEFT JOIN t_erp_bussinessDoc b ON b.businessId = p.vender
LEFT JOIN t_erp_purch_receive_pre r ON r.purch_d_id = d.ID
GO
