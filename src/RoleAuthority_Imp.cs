/*
 * Builds the SQL for RoleAuthority's custom operations. These tie roles, employees, departments
 * and authority items together through the t_RoleEmp and T_ROLEAUTHORITY link tables. CmdPrepare
 * runs the base preparation first, then for the matched code overwrites the command text and adds
 * named parameters from the model's slots. Every select requires DR=1 on each table it reads, so
 * rows marked DR=0, which code 600 produces, drop out of all of them.
 */
using System;
using ZalviRo.Utils;
using ZalviRo.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    class RoleAuthority_Imp : RoleAuthority_base_Imp
    {
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            wms.Data.Model.RoleAuthority tmpModelobj = ((wms.Data.Model.RoleAuthority)(this.modelObj));
            switch (_cust_op_flag)
            { 
                // Paged listing, numbered by descending ID and cut to the inclusive
                // _rownumStart.._rownumEnd window, plus a second result set with the total. Slot 0
                // is pasted as raw SQL after "WHERE DR = 1 " in both statements.
                case 99:
                    this._strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM T_ROLEAUTHORITY  WHERE DR = 1 " + tmpModelobj.CmdParameters[0].ToString();
                    this._strSql = "SELECT * FROM (" + this._strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    this._strSql += ";SELECT COUNT(*) FROM T_ROLEAUTHORITY  WHERE DR = 1 " + tmpModelobj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    break;
                case 100:
                    // Returns the roles that hold the authority id in slot 0.
                    this._strSql = "SELECT ROLE.* FROM T_ROLE ROLE"
                           + " INNER JOIN T_ROLEAUTHORITY AU ON ROLE.ID =AU.RA_ROLE "
                           + "  WHERE AU.ra_authority = @AUTH AND AU.DR=1 AND ROLE.DR=1";
                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@AUTH", tmpModelobj.CmdParameters[0]);
                    break;
                // Returns one row per employee and department pair. DISTINCT removes repeats, but
                // an employee in two active departments appears twice with different DEP_NAME
                // values. The inner joins leave out anyone without an active department link.
                case 200:
                    //根据角色ID获取相应的人员
                    this._strSql = "SELECT DISTINCT EM.ID, EM.EM_NAME,DEP.DEP_NAME "
                           + " FROM t_RoleEmp RE "
                           + " INNER JOIN T_EMPLOYEE EM ON RE.re_employee =EM.ID"
                           + " INNER JOIN T_DEPTEMP DE ON DE.DE_EMPLOYEE = EM.ID    "
                           + " INNER JOIN T_DEPARTMENT DEP ON DEP.ID = DE.DE_DEPT "
                           + " WHERE RE.RE_ROLE  = @ROLE  AND RE.DR=1 AND EM.DR=1 AND DEP.DR=1 AND DE.DR=1";
                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@ROLE", tmpModelobj.CmdParameters[0]);
                    break;
                // Same shape as code 200, but reached through every role carrying the authority in
                // slot 0. An employee holding it through several roles still appears once per
                // department.
                case 300:
                    //根据权限菜单ID获取相应的人员
                    this._strSql = "SELECT DISTINCT EM.ID, EM.EM_NAME,DEP.DEP_NAME "
                           + " FROM t_RoleEmp RE "
                           + " INNER JOIN T_EMPLOYEE EM ON RE.re_employee =EM.ID"
                           + " INNER JOIN T_ROLEAUTHORITY AU ON   RE.RE_ROLE = AU.RA_ROLE "
                           + " INNER JOIN T_DEPTEMP DE ON DE.DE_EMPLOYEE = EM.ID    "
                           + " INNER JOIN T_DEPARTMENT DEP ON DEP.ID = DE.DE_DEPT "
                           + " WHERE AU.RA_AUTHORITY   = @AUTH "
                           + " AND RE.DR=1 AND EM.DR=1 AND AU.DR=1 AND DEP.DR=1 AND DE.DR=1";
                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@AUTH", tmpModelobj.CmdParameters[0]);
                    break;
                // DISTINCT keeps a role once even when several active t_RoleEmp rows link it to
                // the employee.
                case 400:
                    //根据人员ID获取其角色列表
                    this._strSql = "SELECT distinct ROLE.* FROM T_ROLE ROLE"
                           + " INNER JOIN t_RoleEmp RE ON ROLE.ID =RE.RE_ROLE "
                           + "  WHERE  RE.RE_EMPLOYEE  = @EMID "
                           + " AND RE.DR=1 AND ROLE.DR=1";
                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@EMID", tmpModelobj.CmdParameters[0]);
                    break;
                case 500:
                    //根据人员ID获取可操作权限
                    this._strSql = "SELECT DISTINCT AU.* FROM t_RoleEmp RE "
                           + " INNER JOIN T_ROLEAUTHORITY RA ON RE.RE_ROLE =RA.RA_ROLE"
                           + " INNER JOIN T_AUTHORITY AU ON AU.ID = RA.RA_AUTHORITY"
                           + "  WHERE 1=1 ";
                    // Slot 1 is compared as text, so both the int -1 and the string "-1" skip the
                    // warehouse filter. ToString is called on it, so it cannot be null.
                    if (tmpModelobj.CmdParameters[1].ToString() != "-1")
                    {
                        this._strSql += " AND RE.WAREHOUSE =@WAREHOUSE ";
                        sqlCmd.Parameters.AddWithValue("@WAREHOUSE", tmpModelobj.CmdParameters[1]);
                    }
                       
                    // The OR lets a public authority through whenever any active role link carries
                    // it, whoever the employee is; a non-public one needs a role held by @EMID.
                    // Results follow AUTH_ORDER.
                    this._strSql += " AND (AU.AUTH_PUBLIC=1 OR RE.RE_EMPLOYEE = @EMID)  AND AU.DR=1 AND RE.DR=1 AND RA.DR=1 ORDER BY  AU.AUTH_ORDER ";
                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@EMID", tmpModelobj.CmdParameters[0]);
                    break;
                // Soft delete: sets DR=0 on every active authority link of the role in slot 0
                // instead of removing rows.
                case 600:
                    //根据ROLEID 删除所有相关权限项
                    this._strSql = " UPDATE T_ROLEAUTHORITY SET DR=0 WHERE RA_ROLE=@ROLE AND DR=1 ";
                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@ROLE", tmpModelobj.CmdParameters[0]);
                    break;
                // Returns the role's authority items in AUTH_ORDER, and only where both the link
                // and the authority have DR=1.
                case 700:
                    //根据ROLEID 获取其权限菜单项
                    this._strSql = "SELECT AU.* FROM T_ROLEAUTHORITY RA "
                           + " INNER JOIN T_AUTHORITY AU ON AU.ID = RA.RA_AUTHORITY"
                           + "  WHERE RA.RA_ROLE = @ROLE AND RA.DR=1 AND AU.DR=1 ORDER BY  AU.AUTH_ORDER ";
                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@ROLE", tmpModelobj.CmdParameters[0]);
                    break;
                // Reads no slot values, so it returns the same list whatever the model holds.
                case 800:
                    //获取系统可以分配给角色的菜单项
                    this._strSql = " SELECT * FROM T_AUTHORITY WHERE AUTH_PUBLIC=1  AND DR=1 ";
                    sqlCmd.CommandText = this._strSql;
                    break;
                // A subset of code 800: public authorities whose auth_publicInfomation flag is 0.
                case 900:
                    //获取仓位不涉及存货信息的可分配给角色的菜单项
                    this._strSql = " SELECT * FROM T_AUTHORITY WHERE AUTH_PUBLIC=1 AND auth_publicInfomation=0 AND DR=1 ";
                    sqlCmd.CommandText = this._strSql;
                    break;
                // Like code 400, but limited to roles with role_4Approve=1 and without DISTINCT,
                // so a role linked twice to the employee comes back twice.
                case 1000:
                    //根据人员ID 获取其负责的审批角色列表
                    this._strSql = "SELECT ROLE.* FROM T_ROLE ROLE "
                                   + " INNER JOIN t_RoleEmp RE ON ROLE.ID =RE.RE_ROLE "
                        + "  WHERE  RE.RE_EMPLOYEE  = @EMID AND RE.DR=1 AND ROLE.DR=1 AND ROLE.role_4Approve=1";
                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@EMID", tmpModelobj.CmdParameters[0]);
                    break;
            }
            
        }
    }
}
