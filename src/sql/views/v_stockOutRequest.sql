-- ERP sales orders not yet copied into t_wmsOutRequest, staged by WmsOutRequest.prepareSaleInTmpData.
CREATE VIEW v_stockOutRequest AS
SELECT s.ID, s.sale_order AS orderNo, s.createtime AS timeFromErp
FROM t_erp_sale s
WHERE s.dr = 1 AND NOT EXISTS (SELECT 1 FROM t_wmsOutRequest r WHERE r.orderNo = s.sale_order)
GO
