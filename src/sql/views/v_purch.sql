-- Purchase orders with their vendor's contact and phone; the vendor's code serves as its pinyin (Erp_purch paging, vendor lookup by pinyin).
CREATE VIEW v_purch AS
SELECT p.*, b.contact, b.phone, b.businessCode AS pinyin
FROM t_erp_purch p
LEFT JOIN t_erp_bussinessDoc b ON b.businessId = p.vender
GO
