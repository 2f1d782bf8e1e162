-- Kanban: pick orders per state.
CREATE VIEW v_kanbanPh AS
SELECT state, count(*) AS orderCount
FROM t_wmsOutPickRequest
WHERE dr = 1
GROUP BY state
GO
