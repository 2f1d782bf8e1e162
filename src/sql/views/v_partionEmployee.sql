CREATE VIEW v_partionEmployee AS
SELECT de.de_dept AS partion, de.de_employee AS empId, e.em_name
FROM T_DEPTEMP de
LEFT JOIN t_Employee e ON e.ID = de.de_employee
WHERE de.dr = 1
GO
