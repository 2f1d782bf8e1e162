CREATE VIEW v_wmsFlow AS
SELECT ID, task AS [任务], flowNo AS [流水号], orderNo AS [单号], typeName AS [类型], state AS [状态],
    fromLocationId AS [源货位], toLocationId AS [目标货位], taskCnt AS [任务数], finishedCnt AS [完成数], createtime
FROM t_wmsFlow
WHERE dr = 1
GO
