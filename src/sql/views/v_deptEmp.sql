CREATE VIEW v_deptEmp AS
SELECT de.de_dept, de.de_employee, de.de_title, dept.dep_name, emp.*
FROM T_DEPTEMP de
INNER JOIN t_Employee emp ON de.de_employee = emp.ID
INNER JOIN t_department dept ON de.de_dept = dept.ID
WHERE de.dr = 1 AND emp.dr = 1 AND dept.dr = 1
GO
