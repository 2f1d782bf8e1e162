CREATE VIEW v_tmsLineDetail AS
SELECT ID, lineId, custId, lineOrder FROM t_tmsLineDetail
GO
