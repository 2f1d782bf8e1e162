-- Stock per location with its available count (count less what is out and what is going out) and the location's
-- warehouse type, volume type and state. Minimal form for the out requests (issue 10 owns this view).
CREATE VIEW v_stockGoods AS
SELECT s.*, s.count - isnull(s.countOut, 0) - isnull(s.countOuting, 0) AS avCount, l.whType, l.volType, l.state AS locState
FROM t_wmsStock s
JOIN t_wmsLocation l ON l.locationId = s.locationId
GO
