CREATE VIEW v_flowTasksDetail AS
SELECT ID, jobNo, flowNo, orderNo, goodsId, batch, locationId, partion, count, state, operater, createtime
FROM t_wmsInUpPort
WHERE dr = 1
UNION ALL
SELECT ID, jobNo, flowNo, pickOrderNo, NULL, NULL, locationId, partion, count, state, operater, createtime
FROM t_wmsOutPickPort
WHERE dr = 1
GO
