CREATE VIEW v_stockMaintainRecord AS
SELECT m.ID, m.goodsId, m.skuId, m.skuCode, m.batch, m.locationId, m.productDate, m.validDate, m.count, m.mcount, m.issueCount,
    m.issueType, m.details, m.description, m.operater, m.lastmodified, m.createtime, m.dr
FROM t_wmsStockMaintain m
GO
