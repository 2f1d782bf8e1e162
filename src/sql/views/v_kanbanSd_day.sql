-- Kanban: today's ERP sales lines per warehouse type and WMS state.
CREATE VIEW v_kanbanSd_day AS
SELECT whtype, wms_state AS state, count(*) AS lineCount, sum(count) AS count
FROM t_erp_sale_d
WHERE dr = 1 AND datediff(day, createtime, getdate()) = 0
GROUP BY whtype, wms_state
GO
