-- Vendor shipments with the pre-arrival numbers they carry.
CREATE VIEW v_shipPre AS
SELECT s.*, r.preInOrderNo
FROM t_erp_purch_ship s
LEFT JOIN (SELECT DISTINCT shipId, preInOrderNo FROM t_erp_purch_receive_pre) r ON r.shipId = s.ID
GO
