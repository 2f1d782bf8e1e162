CREATE VIEW v_unpick_toLight AS
SELECT ID, pickOrderNo, dpsOrder, color, orderDetailId, recordId, count, locationId, elabId, port, elabAddress,
    state, pickCount, description, partion, plate, operater, lastmodified, createtime, dr
FROM t_wmsOutPickLable_tmp
WHERE state = 0
GO
