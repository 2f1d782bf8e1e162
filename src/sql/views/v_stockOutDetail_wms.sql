CREATE VIEW v_stockOutDetail_wms AS
SELECT d.*, r.pickOrderNo
FROM t_wmsOutDetail d
LEFT JOIN t_wmsOutRequest r ON r.orderNo = d.orderNo
GO
