CREATE VIEW v_tmsTranRequestDetail4wince AS
SELECT d.ID AS id, d.transNo AS [运单], d.state, d.pickOrderNo AS [分拣单], p.boxCnt AS [整箱], p.bulkBox AS [拼箱],
    p.bulkBag AS [拼袋], p.volume AS [体积], p.weight AS [重量], p.customerName AS [客户], p.custAddress AS [客户地址],
    p.state AS [状态]
FROM t_tmsTranRequestDetail d
LEFT JOIN t_wmsOutPickRequest p ON p.pickOrderNo = d.pickOrderNo
WHERE d.dr = 1
GO
