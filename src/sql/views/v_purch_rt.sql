-- Return orders (orderType 1) with their vendor and the pre-arrival numbers of their lines (Erp_purch and Erp_purch_receive_pre return lookups).
CREATE VIEW v_purch_rt AS
SELECT p.*, b.contact, b.phone, b.businessCode AS pinyin, r.preInOrderNo
FROM t_erp_purch p
LEFT JOIN t_erp_bussinessDoc b ON b.businessId = p.vender
LEFT JOIN (SELECT DISTINCT pur_order, preInOrderNo FROM t_erp_purch_receive_pre) r ON r.pur_order = p.pur_order
WHERE p.orderType = 1
GO
