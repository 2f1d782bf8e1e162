-- The pre-arrival sums of v_purch_d_arrive_preSum with each barcode of the line's goods (handheld receiving by barcode).
CREATE VIEW v_purch_d_arrive_preSum_barcods AS
SELECT a.*, c.barcode
FROM v_purch_d_arrive_preSum a
JOIN t_GoodsBarCode c ON c.goodsId = a.goods_id
GO
