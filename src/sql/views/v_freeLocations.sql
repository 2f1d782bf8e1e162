-- Locations in use (state 0) that hold no stock row, as Wmslocation case 300 takes them.
CREATE VIEW v_freeLocations AS
SELECT l.*
FROM t_wmsLocation l
WHERE l.state = 0 AND NOT EXISTS (SELECT 1 FROM t_wmsStock s WHERE s.locationId = l.locationId)
GO
