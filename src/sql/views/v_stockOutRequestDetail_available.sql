-- Lines of the staged ERP sales orders not yet copied into t_wmsOutRequest, as out request details.
CREATE VIEW v_stockOutRequestDetail_available AS
SELECT d.ID, d.locationid, d.sale_order AS orderNo, d.sale_order_sn AS orderSn, d.goods_id AS goodsId, d.skuId, d.skuCode,
    d.batch, d.product_date AS productDate, d.save_date AS validDate, d.count AS [Count], d.add_date AS saleDate,
    0 AS state, d.whtype, d.price, d.priority
FROM t_erp_sale_d d
JOIN t_erp_sale_tmp t ON t.orderNo = d.sale_order
WHERE d.dr = 1 AND NOT EXISTS (SELECT 1 FROM t_wmsOutRequest r WHERE r.orderNo = d.sale_order)
GO
