-- Receive validations of a receive order with the inbound request line made from each.
CREATE VIEW v_stockInRequestDetail AS
SELECT v.*, d.ID AS detailId, d.orderNo, d.countIn
FROM t_erp_receiveValidDetail v
LEFT JOIN t_wmsInRequestDetail d ON d.validId = v.ID
GO
