CREATE VIEW v_stockOutBatchPickDetail AS
SELECT p.ID, p.pickOrderNo, p.waveOrder, p.jobNo, p.flowNo, p.recordId, p.pickDetailId, p.locationId, p.partion, p.volType, p.tranArea,
    p.count, p.pickCount, p.state, p.takeBy, p.pickBy, r.orderType, r.orderDate, r.priority, r.customerId, r.customerName,
    l.part, ld.lineId, d.goodsId, d.skuId, d.batch, d.boxcnt
FROM t_wmsOutPickPort p
JOIN t_wmsOutPickRequest r ON r.pickOrderNo = p.pickOrderNo
LEFT JOIN t_wmsLocation l ON l.locationId = p.locationId
LEFT JOIN t_tmsLineDetail ld ON ld.custId = r.customerId
LEFT JOIN t_wmsOutPickDetail d ON d.ID = p.pickDetailId
GO
