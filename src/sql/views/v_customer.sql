-- WMS customers with their ERP id and name.
CREATE VIEW v_customer AS
SELECT c.*, e.custId, e.custName
FROM t_Customer c
LEFT JOIN t_erp_customer e ON e.custId = c.customerId
GO
