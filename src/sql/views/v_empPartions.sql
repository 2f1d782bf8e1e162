CREATE VIEW v_empPartions AS
SELECT re.re_employee AS empId, n.ID AS partion, n.name AS partName
FROM t_RoleEmp re
JOIN t_node n ON n.ID = re.warehouse
GO
