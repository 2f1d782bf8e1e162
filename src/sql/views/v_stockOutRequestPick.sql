CREATE VIEW v_stockOutRequestPick AS
SELECT r.ID, r.orderNo, r.pickOrderNo, r.customerId, r.customerName, r.state, p.state AS pickState, r.dr
FROM t_wmsOutRequest r
LEFT JOIN t_wmsOutPickRequest p ON p.pickOrderNo = r.pickOrderNo
GO
