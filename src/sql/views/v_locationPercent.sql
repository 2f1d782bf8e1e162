-- Locations used (holding stock) per goods type and volume type.
CREATE VIEW v_locationPercent AS
SELECT l.goodsType, l.volType, count(*) AS totalCnt, count(s.locationId) AS usedCnt,
    count(s.locationId) * 100 / count(*) AS usedPercent
FROM t_wmsLocation l
LEFT JOIN (SELECT DISTINCT locationId FROM t_wmsStock) s ON s.locationId = l.locationId
GROUP BY l.goodsType, l.volType
GO
