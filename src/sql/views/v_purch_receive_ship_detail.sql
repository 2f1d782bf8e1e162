-- Receive records with their shipment and purchase line.
CREATE VIEW v_purch_receive_ship_detail AS
SELECT l.*, s.shipOrder, s.driverName, s.veNumber, s.company, d.goods_id, d.batch
FROM t_erp_purch_receive_log l
LEFT JOIN t_erp_purch_ship s ON s.ID = l.shipId
LEFT JOIN t_erp_purch_d d ON d.ID = l.purch_d_id
GO
