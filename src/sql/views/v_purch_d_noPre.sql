-- Purchase lines that have no pre-arrival row yet.
CREATE VIEW v_purch_d_noPre AS
SELECT d.*
FROM t_erp_purch_d d
WHERE NOT EXISTS (SELECT 1 FROM t_erp_purch_receive_pre r WHERE r.purch_d_id = d.ID)
GO
