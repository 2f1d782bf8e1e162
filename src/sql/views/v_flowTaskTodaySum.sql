CREATE VIEW v_flowTaskTodaySum AS
SELECT type, typeName, count(*) AS taskCnt, sum(finishedCnt) AS finishedCnt
FROM t_wmsFlow
WHERE dr = 1 AND datediff(day, createtime, getdate()) = 0
GROUP BY type, typeName
GO
