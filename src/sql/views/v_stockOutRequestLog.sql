-- The out log (WmsOutLog.getOrderLogs by order number).
CREATE VIEW v_stockOutRequestLog AS
SELECT orderNo, pickOrderNo, goodsId, batch, orderState, pickState, bulkPickState, batchPickState, operater, lastmodified
FROM t_wmsOutLog
GO
