CREATE VIEW v_stockOutValidationException AS
SELECT t.* FROM t_wmsOutPickDetail_tmp t
WHERE isnull(t.confirmedCount, 0) <> isnull(t.bulkCount, 0)
GO
