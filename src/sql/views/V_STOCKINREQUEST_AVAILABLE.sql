-- Purchase orders ready to become inbound requests (canInstore), not yet in t_wmsInRequest and with no goods and batch on two lines.
CREATE VIEW V_STOCKINREQUEST_AVAILABLE AS
SELECT p.pur_order AS orderNo, p.wms_state AS state, p.order_typeName AS orderTypeName, p.createtime AS orderDate, p.vender,
    p.entid AS owner, p.remark AS description
FROM t_erp_purch p
WHERE p.canInstore = 1 AND p.dr = 1
    AND NOT EXISTS (SELECT 1 FROM t_wmsInRequest w WHERE w.orderNo = p.pur_order)
    AND NOT EXISTS (SELECT 1 FROM t_erp_purch_d x WHERE x.pur_order = p.pur_order GROUP BY x.goods_id, x.batch HAVING count(*) > 1)
GO
