-- Locations with their partition (the part node).
CREATE VIEW v_location AS
SELECT l.*, l.part AS partion
FROM t_wmsLocation l
GO
