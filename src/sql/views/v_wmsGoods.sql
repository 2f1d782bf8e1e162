CREATE VIEW v_wmsGoods AS
SELECT g.*, e.goodsName, e.spec, e.barCode AS barcode
FROM t_wmsGoods g
LEFT JOIN T_ERPGOODS e ON e.goodsId = g.goodsId
GO
