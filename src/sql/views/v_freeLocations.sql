-- Locations that hold no stock row.
CREATE VIEW v_freeLocations AS
SELECT l.*
FROM t_wmsLocation l
WHERE NOT EXISTS (SELECT 1 FROM t_wmsStock s WHERE s.locationId = l.locationId)
GO
