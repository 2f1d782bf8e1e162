-- Lines of the purchase orders that may be validated (canValid), with their vendor.
CREATE VIEW v_purch_d_valid_available AS
SELECT d.*, p.vender, p.venderName
FROM t_erp_purch_d d
JOIN t_erp_purch p ON p.pur_order = d.pur_order
WHERE p.canValid = 1
GO
