CREATE VIEW v_stockOutPickDetail AS
SELECT d.* FROM t_wmsOutPickDetail d
GO
