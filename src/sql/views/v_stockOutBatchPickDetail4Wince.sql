CREATE VIEW v_stockOutBatchPickDetail4Wince AS
SELECT b.ID, b.pickOrderNo, b.waveOrder, b.orderType, b.orderDate, b.priority, b.partion, b.volType, b.state, b.takeBy, b.lineId,
    b.part AS [货区], b.locationId AS [货位], g.goodsName AS [商品], b.batch AS [批号], b.count AS [数量], b.boxcnt AS [件],
    g.type AS [商品类别], g.manufacturer AS [厂家], b.state AS [状态], e.em_name AS [分配人], b.lineId AS [线路]
FROM v_stockOutBatchPickDetail b
LEFT JOIN t_erpGoods g ON g.goodsId = b.goodsId
LEFT JOIN t_Employee e ON e.ID = b.takeBy
GO
