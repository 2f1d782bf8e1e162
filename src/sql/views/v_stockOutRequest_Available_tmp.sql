-- The available ERP sales orders staged in t_erp_sale_tmp (WmsOutRequest.syncOutRequest copies them).
CREATE VIEW v_stockOutRequest_Available_tmp AS
SELECT a.*
FROM v_stockOutRequest_Available a
WHERE EXISTS (SELECT 1 FROM t_erp_sale_tmp t WHERE t.ID = a.ID)
GO
