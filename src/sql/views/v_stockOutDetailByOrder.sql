-- The out details of each out request, with its customer, pick order and state.
CREATE VIEW v_stockOutDetailByOrder AS
SELECT d.*, r.customerId, r.customerName, r.custAddress, r.pickOrderNo, r.state AS requestState
FROM t_wmsOutDetail d
JOIN t_wmsOutRequest r ON r.orderNo = d.orderNo
GO
