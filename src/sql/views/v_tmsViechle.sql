CREATE VIEW v_tmsViechle AS
SELECT ID, viechleId, volume, [load], airCondition, length, width, height, weight, owner, driver, state,
    transOrder, transState, operater, lastmodified, createtime, dr
FROM t_tmsViechle
GO
