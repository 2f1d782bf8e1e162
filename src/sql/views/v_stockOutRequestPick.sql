CREATE VIEW v_stockOutRequestPick AS
SELECT r.ID, r.orderNo, r.pickOrderNo, r.customerId, r.customerName, r.orderDate, r.state, r.dr,
    p.waveOrder, p.state AS pickState, p.bulkPickState, p.batchPickState
FROM t_wmsOutRequest r
LEFT JOIN t_wmsOutPickRequest p ON p.pickOrderNo = r.pickOrderNo
GO
