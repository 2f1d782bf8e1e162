CREATE VIEW v_tmsLineLocation AS
SELECT l.lineId, l.custId, loc.locationId, loc.volType
FROM t_tmsLineDetail l
JOIN t_wmsLocation loc ON loc.transLine = l.lineId
WHERE l.dr = 1 AND loc.dr = 1
GO
