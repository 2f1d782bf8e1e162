-- Kanban: today's pick details per warehouse type and state.
CREATE VIEW v_kanbanPd_day AS
SELECT whtype, state, count(*) AS lineCount, sum(count) AS count
FROM t_wmsOutPickDetail
WHERE dr = 1 AND datediff(day, createtime, getdate()) = 0
GROUP BY whtype, state
GO
