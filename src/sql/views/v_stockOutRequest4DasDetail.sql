-- The out details with the customer, pick group and state of their request (seeding wall).
CREATE VIEW v_stockOutRequest4DasDetail AS
SELECT d.*, r.customerId, r.customerName, r.custAddress, r.pickgroup, r.pickStartOn, r.dueDate, r.state AS requestState
FROM t_wmsOutDetail d
JOIN t_wmsOutRequest r ON r.orderNo = d.orderNo
GO
