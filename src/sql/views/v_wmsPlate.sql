CREATE VIEW v_wmsPlate AS
SELECT ID, plateId, color, preInOrderNo, waveNo, pickOrderNo, customerId, transNo, partion, locationId, [load], volume, length, width,
    height, terminal, type, state, operater, lastmodified, createtime, dr
FROM t_wmsPlate
GO
