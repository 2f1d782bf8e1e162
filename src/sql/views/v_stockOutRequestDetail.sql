CREATE VIEW v_stockOutRequestDetail AS
SELECT d.*, r.pickOrderNo
FROM t_wmsOutRequestDetail d
JOIN t_wmsOutRequest r ON r.orderNo = d.orderNo
GO
