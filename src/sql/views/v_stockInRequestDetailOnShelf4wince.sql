-- Handheld put-away list: each task with its partition (t_node), goods (name from T_ERPGOODS), location, counts to put up and put up; its operator is the employee.
CREATE VIEW v_stockInRequestDetailOnShelf4wince AS
SELECT n.name AS [分区], g.goodsName AS [商品名称], p.locationId AS [货位], p.count AS [应上数], p.upCount AS [实上数], p.skuCode AS [sku],
    p.inPreOrder, p.flowNo AS [上架码], isnull(p.count, 0) - isnull(p.upCount, 0) AS diffCount, p.ID AS portId,
    p.operater AS partionEmpId, p.partion, p.operater AS empId
FROM t_wmsInUpPort p
LEFT JOIN t_wmsInRequestDetail d ON d.ID = p.detailId
LEFT JOIN t_node n ON n.ID = p.partion
LEFT JOIN T_ERPGOODS g ON g.goodsId = d.goodsId
GO
