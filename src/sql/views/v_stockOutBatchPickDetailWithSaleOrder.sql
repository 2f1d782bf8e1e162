CREATE VIEW v_stockOutBatchPickDetailWithSaleOrder AS
SELECT b.*, o.orderNo AS saleOrder
FROM v_stockOutBatchPickDetail b
JOIN t_wmsOutRequest o ON o.pickOrderNo = b.pickOrderNo
GO
