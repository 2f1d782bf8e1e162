-- The out details in the WMS (rows become WmsOutDetail).
CREATE VIEW v_stockOutDetail_wms AS
SELECT d.*
FROM t_wmsOutDetail d
GO
