CREATE VIEW v_stockOutRequestWithDetails AS
SELECT r.*, (SELECT count(*) FROM t_wmsOutPickDetail d WHERE d.pickOrderNo = r.pickOrderNo) AS detailCnt
FROM t_wmsOutPickRequest r
GO
