-- What each customer asks for in the out requests not yet in a pick order, per goods, sku and batch.
CREATE VIEW v_stockOutDetailByCust AS
SELECT r.customerId, r.customerName, d.goodsId, d.skuId, d.skuCode, d.batch, sum(d.count) AS count
FROM t_wmsOutDetail d
JOIN t_wmsOutRequest r ON r.orderNo = d.orderNo
WHERE r.pickOrderNo IS NULL
GROUP BY r.customerId, r.customerName, d.goodsId, d.skuId, d.skuCode, d.batch
GO
