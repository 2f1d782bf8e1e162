CREATE VIEW v_stockOutPickDetailValidation AS
SELECT t.* FROM t_wmsOutPickDetail_tmp t
GO
