-- WMS goods with their ERP fields, goods-type name and the owner's lot (WmsGoods loads, Query(condition), stock and lot lookups).
CREATE VIEW v_wmsGoods AS
SELECT g.*, e.goodsName, e.spec, e.unit, e.manufacturer, e.address, e.barCode AS barcode, e.regeditCode,
    n.name AS goodsTypeName, e.type, e.pinYin, e.station, o.lotId, l.lotName, o.isDateValid, e.expiryDays, e.price,
    e.packingUnit, e.isZhitong, e.isQc, e.isManufacture, e.messureModel
FROM t_wmsGoods g
LEFT JOIN T_ERPGOODS e ON e.goodsId = g.goodsId
LEFT JOIN t_node n ON n.ID = g.goodsType
LEFT JOIN t_owner o ON o.ownerCode = g.ownerCode
LEFT JOIN t_Lot l ON l.ID = o.lotId
GO
