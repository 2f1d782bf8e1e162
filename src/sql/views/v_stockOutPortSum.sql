CREATE VIEW v_stockOutPortSum AS
SELECT waveOrder, pickOrderNo, jobNo, volType, count(*) AS taskCnt, sum(count) AS count, sum(pickCount) AS pickCount
FROM t_wmsOutPickPort
GROUP BY waveOrder, pickOrderNo, jobNo, volType
GO
