-- ERP goods by barcode: the goods' own barcode and the barcodes of their packings.
CREATE VIEW v_erpGoodsBarcods AS
SELECT e.goodsId, e.goodsName, e.spec, e.manufacturer, e.unit, e.barCode AS barcode
FROM T_ERPGOODS e
UNION
SELECT e.goodsId, e.goodsName, e.spec, e.manufacturer, p.packingUnit, p.barcode
FROM t_erp_packing p
INNER JOIN T_ERPGOODS e ON e.goodsId = p.goodsId
GO
