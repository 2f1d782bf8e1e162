-- The sales persons of the out requests, with their number of requests.
CREATE VIEW v_stockOutRequestSales AS
SELECT salesperson, count(*) AS orderCount
FROM t_wmsOutRequest
GROUP BY salesperson
GO
