-- Attribute values of a SKU with the attribute names.
CREATE VIEW v_skuValues AS
SELECT v.*, a.lotId, a.attName
FROM t_SkuValue v
INNER JOIN t_LotAtt a ON a.ID = v.attID
GO
