CREATE VIEW v_stockOutBatchPickOrder4Wince AS
SELECT ID, pickOrderNo, waveOrder, orderType, orderDate, customerId, customerName, state, batchPickState, priority
FROM t_wmsOutPickRequest
WHERE batchPickState >= 0
GO
