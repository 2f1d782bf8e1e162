-- Lines of the orders of V_STOCKINREQUEST_AVAILABLE, taken as ordered (no receive validation); the line's store type gives the warehouse type.
CREATE VIEW v_stockInRequestDetail_Available_noReceiveValid AS
SELECT d.pur_order AS orderNo, d.goods_id AS goodsId, d.count, d.productDate, d.batch, g.barCode AS barcode, d.validDate, g.regeditCode,
    g.manufacturer, d.storeType AS validResult, CAST(NULL AS nvarchar(50)) AS validbyAccount1, CAST(NULL AS nvarchar(50)) AS validbyAccount
FROM t_erp_purch_d d
JOIN t_erp_purch p ON p.pur_order = d.pur_order
LEFT JOIN T_ERPGOODS g ON g.goodsId = d.goods_id
WHERE p.canInstore = 1 AND p.dr = 1 AND d.dr = 1
    AND NOT EXISTS (SELECT 1 FROM t_wmsInRequest w WHERE w.orderNo = p.pur_order)
    AND NOT EXISTS (SELECT 1 FROM t_erp_purch_d x WHERE x.pur_order = p.pur_order GROUP BY x.goods_id, x.batch HAVING count(*) > 1)
GO
