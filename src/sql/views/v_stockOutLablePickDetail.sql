CREATE VIEW v_stockOutLablePickDetail AS
SELECT ID, pickOrderNo AS orderNo, pickOrderNo, dpsOrder, color, orderDetailId, recordId, count, locationId, elabId, port, elabAddress,
    state, pickCount, description, partion, plate, operater, lastmodified, createtime, dr
FROM t_wmsOutPickLable
GO
