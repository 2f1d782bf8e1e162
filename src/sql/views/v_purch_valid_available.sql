-- Purchase orders that may be validated (canValid).
CREATE VIEW v_purch_valid_available AS
SELECT p.*
FROM t_erp_purch p
WHERE p.canValid = 1
GO
