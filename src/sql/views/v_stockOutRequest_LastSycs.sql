-- The out requests of the last sync (their orders are staged in t_erp_sale_tmp), with the pick settings of their
-- customer. WmsOutRequest.autoApproveOutRequest and autoPickPrepare update t_wmsOutRequest through it.
CREATE VIEW v_stockOutRequest_LastSycs AS
SELECT r.*, c.pickType AS custPickType, c.pickGroup AS custPickGroup, c.pickStartOn AS custPickStartOn
FROM t_wmsOutRequest r
LEFT JOIN t_Customer c ON c.customerId = r.customerId
WHERE EXISTS (SELECT 1 FROM t_erp_sale_tmp t WHERE t.orderNo = r.orderNo)
GO
