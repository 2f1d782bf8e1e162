CREATE VIEW v_stockOutPartionBulkSum4wince AS
SELECT partion AS 分区编号, color, COUNT(*) AS 标签数, SUM(count) AS 数量, SUM(pickCount) AS 已拣数量
FROM t_wmsOutPickLable_tmp
GROUP BY partion, color
GO
