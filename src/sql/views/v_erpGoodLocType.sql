-- ERP goods with their location type: the goods-type node (under node 29) named as the goods' drug_code.
CREATE VIEW v_erpGoodLocType AS
SELECT e.*, n.ID AS locType, n.name AS locTypeName
FROM T_ERPGOODS e
LEFT JOIN t_node n ON n.name = e.drug_code AND n.parentid = 29
GO
