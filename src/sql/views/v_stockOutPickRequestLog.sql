-- The out log as rows of pick orders (WmsOutLog.getOrderLogs by pick order number): a row without an order number
-- (NULL or, as WmsOutLog.Add stores it, empty) is a row of the pick order itself.
CREATE VIEW v_stockOutPickRequestLog AS
SELECT nullif(orderNo, '') AS orderNo, pickOrderNo, goodsId, batch, orderState, pickState, bulkPickState, batchPickState, operater, lastmodified
FROM t_wmsOutLog
GO
