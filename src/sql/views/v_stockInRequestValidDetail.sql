-- Receive validations (validId) with the inbound request line made from each.
CREATE VIEW v_stockInRequestValidDetail AS
SELECT v.ID AS validId, v.flowNo, v.receive_order, v.purch_d_id, v.preInOrder, v.goods_id, v.batch, v.productDate, v.validDate,
    v.valid_count, v.validResult, v.reason, v.wms_state, v.validby, v.validbyTime, v.createtime, d.ID AS detailId, d.orderNo, d.countIn
FROM t_erp_receiveValidDetail v
LEFT JOIN t_wmsInRequestDetail d ON d.validId = v.ID
GO
