CREATE VIEW v_stockOutPickDetailValidation AS
SELECT ID, desk, orderState, waveOrder, seedsPickNo, seedsPort, seedsLabelId, pickDetailId, pickOrderNo, customerId, customerName,
    custAddress, skuId, skuCode, goodsId, batch, count, locationId, bulkCount, confirmedCount, state, bulkPickState, batchPickState,
    checkedBy, checkedBy1, checkedTime, createtime
FROM t_wmsOutPickDetail_tmp
GO
