-- Enterprises of the ERP goods that are not yet owners in WMS.
CREATE VIEW v_newOwners AS
SELECT DISTINCT e.entId AS entid
FROM T_ERPGOODS e
WHERE e.entId IS NOT NULL AND NOT EXISTS (SELECT 1 FROM t_owner o WHERE o.ownerCode = e.entId)
GO
