-- Order request lines with the goods' ERP name.
CREATE VIEW v_wmsOrderDetail AS
SELECT d.*, e.goodsName, e.spec, e.unit, e.manufacturer
FROM t_wmsOrderDetail d
LEFT JOIN T_ERPGOODS e ON e.goodsId = d.goodsId
GO
