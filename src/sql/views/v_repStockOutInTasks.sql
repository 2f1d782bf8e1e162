CREATE VIEW v_repStockOutInTasks AS
SELECT p.*, r.orderType, r.orderDate
FROM t_wmsOutPickPort p
JOIN t_wmsOutPickRequest r ON r.pickOrderNo = p.pickOrderNo
WHERE r.orderType = 3
GO
