CREATE VIEW v_stockGoods4Wince AS
SELECT barcode AS 条码, goodsId AS 商品编码, goodsName AS 品名, spec AS 规格, locationId AS 货位, batch AS 批号,
    avCount AS 数量, productDate AS 生产日期, validDate AS 有效期至
FROM v_stockGoods
GO
