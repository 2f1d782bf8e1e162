-- Customers of the ERP.
CREATE VIEW v_erpCustomer AS
SELECT e.*
FROM t_erp_customer e
GO
