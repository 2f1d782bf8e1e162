CREATE VIEW v_reportStockRecord AS
SELECT ID, orderNo, goodsId, skuId, batch, locationId, count, rectype, createtime FROM t_wmsStockRecord
GO
