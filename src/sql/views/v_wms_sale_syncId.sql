-- ERP sales orders not yet copied into t_wmsOutRequest (Erp_sale.prepareSaleInTmpData): the same rows as v_stockOutRequest.
CREATE VIEW v_wms_sale_syncId AS
SELECT ID, orderNo, timeFromErp
FROM v_stockOutRequest
GO
