-- Packings of the ERP goods.
CREATE VIEW v_erpGoodsPacking AS
SELECT p.*, e.goodsName
FROM t_erp_packing p
LEFT JOIN T_ERPGOODS e ON e.goodsId = p.goodsId
GO
