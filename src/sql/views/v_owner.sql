-- Owners with the name and status of their ERP business record.
CREATE VIEW v_owner AS
SELECT o.*, b.businessName AS name, b.status
FROM t_owner o
LEFT JOIN t_erp_bussinessDoc b ON b.businessId = o.ownerCode
GO
