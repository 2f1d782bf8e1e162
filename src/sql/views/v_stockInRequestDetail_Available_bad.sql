-- Lines of the orders of V_STOCKINREQUEST_AVAILABLE_bad.
CREATE VIEW v_stockInRequestDetail_Available_bad AS
SELECT d.ID, d.pur_order AS orderNo, d.goods_id AS goodsId, d.batch, d.productDate, d.validDate, d.count
FROM t_erp_purch_d d
JOIN t_erp_purch p ON p.pur_order = d.pur_order
WHERE p.canInstore = 1 AND p.dr = 1 AND d.dr = 1
    AND NOT EXISTS (SELECT 1 FROM t_wmsInRequest w WHERE w.orderNo = p.pur_order)
    AND EXISTS (SELECT 1 FROM t_erp_purch_d x WHERE x.pur_order = p.pur_order GROUP BY x.goods_id, x.batch HAVING count(*) > 1)
GO
