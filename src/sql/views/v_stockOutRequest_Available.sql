-- ERP sales orders not yet copied into t_wmsOutRequest, with the columns of an out request.
CREATE VIEW v_stockOutRequest_Available AS
SELECT s.ID, s.sale_order AS orderNo, s.order_type AS orderType, s.order_typeName AS orderTypeName, s.entid AS ownerCode,
    s.custor_id AS customerId, s.custor_name AS customerName, s.send_address AS custAddress, s.delivery,
    s.tel_1 AS phone1, s.tel_2 AS phone2, s.salse_people AS salesperson, s.receive_man AS contactperson,
    s.total_num AS totalnumber, s.remark, s.orderDate, s.dueDate, s.fandian, s.priority, s.createtime AS timeFromErp
FROM t_erp_sale s
WHERE s.dr = 1 AND NOT EXISTS (SELECT 1 FROM t_wmsOutRequest r WHERE r.orderNo = s.sale_order)
GO
