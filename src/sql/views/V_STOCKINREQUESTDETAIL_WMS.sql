-- The lines of the inbound requests (WmsInRequest.inDetails loads them as WmsInRequestDetail).
CREATE VIEW V_STOCKINREQUESTDETAIL_WMS AS
SELECT d.*
FROM t_wmsInRequestDetail d
GO
