CREATE VIEW v_stockOutPort AS
SELECT p.*, r.state AS orderState, r.bulkPickState, r.batchPickState, r.orderType, r.owner AS ownerCode,
    r.customerId, r.customerName, r.priority, l.elabId, l.part
FROM t_wmsOutPickPort p
JOIN t_wmsOutPickRequest r ON r.pickOrderNo = p.pickOrderNo
LEFT JOIN t_wmsLocation l ON l.locationId = p.locationId
GO
