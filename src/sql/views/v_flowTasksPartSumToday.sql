CREATE VIEW v_flowTasksPartSumToday AS
SELECT taskPartion, count(*) AS taskCnt
FROM t_wmsFlow
WHERE dr = 1 AND datediff(day, createtime, getdate()) = 0
GROUP BY taskPartion
GO
