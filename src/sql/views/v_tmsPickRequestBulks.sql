CREATE VIEW v_tmsPickRequestBulks AS
SELECT s.ID, s.pickOrderNo, s.locationId, s.count, s.state, loc.volType
FROM t_tmsStock s
LEFT JOIN t_wmsLocation loc ON loc.locationId = s.locationId
WHERE s.dr = 1
GO
