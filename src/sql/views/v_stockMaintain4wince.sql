CREATE VIEW v_stockMaintain4wince AS
SELECT v.ID, v.skuId, v.state, v.locationId AS 货位, v.goodsName AS 品名, v.spec AS 规格, v.batch AS 批号, v.avCount AS 数量,
    v.validDate AS 有效期至, dateadd(day, e.curCycle, isnull(v.maintainDate, v.createtime)) AS 下次养护
FROM v_stockGoods v
LEFT JOIN T_ERPGOODS e ON e.goodsId = v.goodsId
GO
