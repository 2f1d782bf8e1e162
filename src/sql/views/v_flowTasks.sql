CREATE VIEW v_flowTasks AS
SELECT ID, task, flowNo, orderNo, type, typeName, state, fromPartion, toPartion, fromLocationId, toLocationId,
    taskPartion, owner, taskCnt, finishedCnt, progress, operater, lastmodified, createtime, dr
FROM t_wmsFlow
GO
