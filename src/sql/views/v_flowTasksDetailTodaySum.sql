CREATE VIEW v_flowTasksDetailTodaySum AS
SELECT f.operater, sum(f.taskCnt) AS taskCnt, e.em_name
FROM t_wmsFlow f
LEFT JOIN t_Employee e ON e.ID = f.operater
WHERE f.dr = 1 AND datediff(day, f.createtime, getdate()) = 0
GROUP BY f.operater, e.em_name
GO
