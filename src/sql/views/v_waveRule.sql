CREATE VIEW v_waveRule AS
SELECT ID, ruleName, lineId, sales, owner, type, active, interval, operater, name, lastmodified, createtime, dr
FROM t_WaveRule
GO
