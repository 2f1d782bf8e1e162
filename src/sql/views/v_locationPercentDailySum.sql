CREATE VIEW v_locationPercentDailySum AS
SELECT l.volType, count(u.locationId) AS usedCnt, count(*) AS totalCnt, count(u.locationId) * 100 / count(*) AS usedPercent
FROM t_wmsLocation l
LEFT JOIN (SELECT DISTINCT locationId FROM t_wmsStock WHERE dr = 1 AND count > 0) u ON u.locationId = l.locationId
WHERE l.dr = 1
GROUP BY l.volType
GO
