CREATE VIEW v_stockOutWavePickDetail AS
SELECT sr.*, sr.countOuting AS pdaOuting, r.pickOrderNo, r.waveOrder, r.seedsPickNo, r.state, r.bulkPickState, r.batchPickState, l.volType
FROM t_wmsStockRecord sr
JOIN t_wmsOutPickRequest r ON r.pickOrderNo = sr.orderNo
LEFT JOIN t_wmsLocation l ON l.locationId = sr.locationId
GO
