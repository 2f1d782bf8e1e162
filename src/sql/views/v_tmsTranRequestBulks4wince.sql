CREATE VIEW v_tmsTranRequestBulks4wince AS
SELECT s.ID, d.transNo AS [运单], s.pickOrderNo AS [分拣单], s.locationId AS [货位], s.count AS [件数], s.state AS [状态]
FROM t_tmsStock s
JOIN t_tmsTranRequestDetail d ON d.pickOrderNo = s.pickOrderNo
WHERE s.dr = 1 AND d.dr = 1
GO
