CREATE VIEW v_tmsPickRequest AS
SELECT p.ID, p.pickOrderNo, d.transNo, l.lineId AS LINEID, p.customerId, p.customerName, p.custAddress, p.state,
    p.volume AS sumVol, p.weight AS sumWeight, p.boxCnt, p.bulkBox, p.bulkBag, p.createtime, p.dr
FROM t_wmsOutPickRequest p
LEFT JOIN t_tmsTranRequestDetail d ON d.pickOrderNo = p.pickOrderNo AND d.dr = 1
LEFT JOIN t_tmsLineDetail l ON l.custId = p.customerId AND l.dr = 1
GO
