CREATE VIEW v_stockRepInTasks4Wince AS
SELECT p.ID AS id, p.partion AS [分区], p.locationId AS [货位], p.tranLocationId AS [零库位], g.goodsName AS [商品], p.count AS [数量],
    d.boxcnt AS [件], d.batch AS [批号], g.type AS [商品类别], g.manufacturer AS [厂家], p.takeBy, d.goodsId, d.skuId, p.flowNo, p.state,
    r.orderType, r.orderDate, ep.empId AS partionEmpId
FROM t_wmsOutPickPort p
JOIN t_wmsOutPickRequest r ON r.pickOrderNo = p.pickOrderNo
LEFT JOIN t_wmsOutPickDetail d ON d.ID = p.pickDetailId
LEFT JOIN t_erpGoods g ON g.goodsId = d.goodsId
LEFT JOIN v_empPartions ep ON ep.partion = p.partion
WHERE r.orderType = 3
GO
