CREATE VIEW v_reportStockRecordDownList4Up4winCE AS
SELECT r.ID, r.orderNo, r.goodsId, r.skuId, r.batch, r.locationId, r.count, r.rectype, r.operater, r.createtime
FROM t_wmsstockrecord r
GO
