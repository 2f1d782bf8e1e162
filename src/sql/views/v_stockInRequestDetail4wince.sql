-- Put-away tasks with their inbound request line's goods name and count (handheld).
CREATE VIEW v_stockInRequestDetail4wince AS
SELECT p.*, d.goodsName, d.validCount
FROM t_wmsInUpPort p
LEFT JOIN t_wmsInRequestDetail d ON d.ID = p.detailId
GO
