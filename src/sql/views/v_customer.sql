CREATE VIEW v_customer AS
SELECT c.ID, c.customerId, c.customerId AS custId, e.custName, c.custType, c.pickType, c.pickGroup, c.pickStartOn,
    c.operater, c.lastmodified, c.createtime, c.dr
FROM t_Customer c
LEFT JOIN t_erp_customer e ON e.custId = c.customerId
GO
