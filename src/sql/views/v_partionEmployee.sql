CREATE VIEW v_partionEmployee AS
SELECT re.warehouse AS partion, re.re_employee AS empId, e.em_name
FROM t_RoleEmp re
LEFT JOIN t_Employee e ON e.ID = re.re_employee
WHERE re.dr = 1
GO
