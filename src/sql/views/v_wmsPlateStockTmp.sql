CREATE VIEW v_wmsPlateStockTmp AS
SELECT ID, plateId, skuId, skuCode, goodsId, barcode, batch, productDate, validDate, count, state, description, operater, lastmodified,
    createtime, dr
FROM t_wmsPlateStock_tmp
GO
