CREATE VIEW v_flowTaskTodaySumByState AS
SELECT state, count(*) AS taskCnt
FROM t_wmsFlow
WHERE dr = 1 AND datediff(day, createtime, getdate()) = 0
GROUP BY state
GO
