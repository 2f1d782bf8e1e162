CREATE VIEW v_tmsTranReqest AS
SELECT ID, transNo, lineId, tranType, viechleNo, contact, driver, phone, state, description, thirdPart,
    sumVol, sumWeight, boxCnt, bulkBox, bulkBag, operater, lastmodified, createtime, dr
FROM t_tmsTranRequest
GO
