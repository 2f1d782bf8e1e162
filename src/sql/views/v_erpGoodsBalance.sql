CREATE VIEW v_erpGoodsBalance AS
SELECT goodsId, batch, max(productDate) AS productDate, max(validDate) AS validDate, sum(count) AS count
FROM (SELECT goods_id AS goodsId, batch, productDate, validDate, validCount AS count FROM t_erp_purch_d
    UNION ALL SELECT goods_id, batch, product_date, save_date, -count FROM t_erp_sale_d) b
GROUP BY goodsId, batch
GO
