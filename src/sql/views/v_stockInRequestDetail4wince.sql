-- Put-away tasks with their inbound request line's count and its goods' name (T_ERPGOODS) (handheld).
CREATE VIEW v_stockInRequestDetail4wince AS
SELECT p.*, g.goodsName, d.validCount
FROM t_wmsInUpPort p
LEFT JOIN t_wmsInRequestDetail d ON d.ID = p.detailId
LEFT JOIN T_ERPGOODS g ON g.goodsId = d.goodsId
GO
