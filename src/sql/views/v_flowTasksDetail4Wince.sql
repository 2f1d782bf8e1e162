CREATE VIEW v_flowTasksDetail4Wince AS
SELECT ID, jobNo, flowNo AS [容器], orderNo AS [单号], goodsId AS [商品], batch AS [批号], locationId AS [货位],
    count AS [数量], state AS [状态]
FROM t_wmsInUpPort
WHERE dr = 1
UNION ALL
SELECT ID, jobNo, flowNo, pickOrderNo, NULL, NULL, locationId, count, state
FROM t_wmsOutPickPort
WHERE dr = 1
GO
