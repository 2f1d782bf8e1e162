-- Lines of the staged ERP sales orders not yet copied into t_wmsOutRequest, as out details: the count split into
-- whole boxes of the goods' bigCount (batch1Count, boxcnt) and loose pieces (bulkCount).
CREATE VIEW v_stockOutDetail_available AS
SELECT d.ID, d.locationid, d.sale_order AS orderNo, d.goods_id AS goodsId, d.skuId, d.skuCode, d.batch, d.count,
    CASE WHEN g.bigCount > 0 THEN d.count - cast(d.count / g.bigCount AS int) * g.bigCount ELSE d.count END AS bulkCount,
    CASE WHEN g.bigCount > 0 THEN cast(d.count / g.bigCount AS int) * g.bigCount ELSE 0 END AS batch1Count,
    CASE WHEN g.bigCount > 0 THEN cast(d.count / g.bigCount AS int) ELSE 0 END AS boxcnt,
    d.product_date AS productDate, 0 AS state, d.save_date AS validDate, d.whtype, d.price, d.priority
FROM t_erp_sale_d d
JOIN t_erp_sale_tmp t ON t.orderNo = d.sale_order
LEFT JOIN t_wmsGoods g ON g.goodsId = d.goods_id
WHERE d.dr = 1 AND NOT EXISTS (SELECT 1 FROM t_wmsOutRequest r WHERE r.orderNo = d.sale_order)
GO
