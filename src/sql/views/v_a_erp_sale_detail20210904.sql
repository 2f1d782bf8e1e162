CREATE VIEW v_a_erp_sale_detail20210904 AS
SELECT d.ID, d.sale_order, s.pickOrder, d.skuId, d.goods_id, d.batch, d.locationid, d.count, d.liangdeng, d.dengmie
FROM t_erp_sale_d d
JOIN t_erp_sale s ON s.sale_order = d.sale_order
GO
