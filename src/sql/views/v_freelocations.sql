CREATE VIEW v_freelocations AS
SELECT l.ID, l.locationId, l.goodsType, l.whType, l.volType, l.ABC, l.part
FROM t_wmsLocation l
WHERE l.state = 0 AND NOT EXISTS (SELECT 1 FROM t_wmsStock s WHERE s.locationId = l.locationId)
GO
