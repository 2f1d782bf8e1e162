CREATE VIEW v_tmsPickRequest AS
SELECT r.ID, r.pickOrderNo, d.transNo, r.customerId, r.customerName, r.volume AS sumVol, r.weight AS sumWeight, r.boxCnt, r.bulkBox, r.bulkBag
FROM t_wmsOutPickRequest r
LEFT JOIN t_tmsTranRequestDetail d ON d.pickOrderNo = r.pickOrderNo
GO
