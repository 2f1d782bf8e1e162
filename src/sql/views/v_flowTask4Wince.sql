CREATE VIEW v_flowTask4Wince AS
SELECT ID, task AS [任务], flowNo AS [容器], orderNo AS [单号], typeName AS [类型], taskCnt AS [任务数],
    finishedCnt AS [完成数], state, taskPartion, owner, createtime
FROM t_wmsFlow
WHERE dr = 1
GO
