CREATE VIEW v_stockgoodsMaintain AS
SELECT v.*, dateadd(day, e.curCycle, isnull(v.maintainDate, v.createtime)) AS nextMainTainDate
FROM v_stockGoods v
LEFT JOIN T_ERPGOODS e ON e.goodsId = v.goodsId
GO
