CREATE VIEW v_reportStockRecord AS
SELECT r.ID, r.id128, r.orderNo, r.orderDetailId, r.goodsId, r.skuId, r.skuCode, r.batch, r.locationId, r.count, r.count1,
    r.countIn, r.countOuting, r.rectype, r.validDate, r.productDate, r.regeditCode, r.description, r.partion, r.printcnt,
    r.operater, r.lastmodified, r.createtime, r.dr
FROM t_wmsstockrecord r
GO
