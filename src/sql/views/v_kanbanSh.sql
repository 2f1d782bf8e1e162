-- Kanban: ERP sales orders per WMS state.
CREATE VIEW v_kanbanSh AS
SELECT wms_state AS state, count(*) AS orderCount
FROM t_erp_sale
WHERE dr = 1
GROUP BY wms_state
GO
