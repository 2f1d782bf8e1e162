CREATE VIEW v_tmsTranRequest4Wince AS
SELECT r.ID, r.transNo, r.state, r.transNo AS [运单], r.boxCnt AS [整箱], r.bulkBox AS [拼箱], r.bulkBag AS [拼袋],
    r.sumWeight AS [总重], r.sumVol AS [体积], v.airCondition AS [温控], r.tranType AS [类型], r.lineId AS [线路],
    r.viechleNo AS [车牌], r.contact AS [联系人], r.phone AS [电话], r.driver AS [司机], r.thirdPart AS [三方]
FROM t_tmsTranRequest r
LEFT JOIN t_tmsViechle v ON v.viechleId = r.viechleNo
WHERE r.dr = 1
GO
