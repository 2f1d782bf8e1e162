-- ERP sales orders not yet copied into t_wmsOutRequest: the ids staged in t_erp_sale_tmp (Erp_sale.prepareSaleInTmpData).
CREATE VIEW v_wms_sale_syncId AS
SELECT s.ID, s.sale_order AS orderNo, s.createtime AS timeFromErp
FROM t_erp_sale s
WHERE s.dr = 1 AND NOT EXISTS (SELECT 1 FROM t_wmsOutRequest r WHERE r.orderNo = s.sale_order)
GO
