-- Inbound requests with their lines and the goods' names (handheld lookup by order number).
CREATE VIEW v_stockInRequest AS
SELECT r.orderNo, r.state, r.orderTypeName, r.orderDate, r.vender, d.ID, d.goodsId, g.goodsName, d.batch, d.productDate, d.validDate,
    d.validCount, d.countIn, d.state AS detailState
FROM t_wmsInRequest r
JOIN t_wmsInRequestDetail d ON d.orderNo = r.orderNo
LEFT JOIN T_ERPGOODS g ON g.goodsId = d.goodsId
GO
