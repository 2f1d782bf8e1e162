CREATE VIEW v_tmsLineDetail AS
SELECT l.ID, l.lineId, l.custId, c.custName, l.lineOrder, l.operater, l.lastmodified, l.createtime, l.dr
FROM t_tmsLineDetail l
LEFT JOIN t_erp_customer c ON c.custId = l.custId
GO
