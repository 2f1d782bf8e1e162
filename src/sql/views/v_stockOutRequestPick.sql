CREATE VIEW v_stockOutRequestPick AS
SELECT o.ID, o.orderNo, o.pickOrderNo, o.customerId, o.customerName, o.orderDate, o.state,
    p.waveOrder, p.state AS pickState, p.bulkPickState, p.batchPickState
FROM t_wmsOutRequest o
JOIN t_wmsOutPickRequest p ON p.pickOrderNo = o.pickOrderNo
GO
