/*
 * Adds custom file-record queries on top of the base handler. CmdPrepare first lets the base class
 * prepare the command. Then, depending on _cust_op_flag, it replaces the SQL and adds parameters
 * taken from the model's CmdParameters slots. Every read here keeps only file rows with DR = 1.
 */
using System;

namespace ZalviRo.wms.Data.Model
{
    using System.Data.SqlClient;
    using ZalviRo.Data.BaseObject;
    using ZalviRo.Utils;

    [Serializable]
    internal class Filesmgr_Imp : Filesmgr_base_Imp
    {
          protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            // This runs first so the custom cases below override whatever SQL the base set; for
            // other flags the base preparation stands.
            base.CmdPrepare(sqlCmd);
            Filesmgr oj = (Filesmgr)modelObj;

            switch (_cust_op_flag)
            {
                case 99:
                    // Slot 0 is raw SQL text appended after "WHERE DR = 1", so it must begin with
                    // a connector such as AND, or be empty. With @START 1 and @END 10, the outer
                    // query returns the ten highest IDs that match.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_Filesmgr  WHERE DR = 1 " + oj.CmdParameters[0].ToString();
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    // The second statement counts all matching rows with the same filter, so the
                    // caller gets a page table followed by a total table.
                    _strSql += ";SELECT COUNT(*) FROM t_Filesmgr  WHERE DR = 1 " + oj.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    break;
                case (int)ImpOperTypes.cUserDefine1:
                    _strSql = "SELECT * FROM t_Filesmgr WHERE File_Project = @prjID AND DR=1";

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@prjID", oj.CmdParameters[0]);
                    break;
                case (int)ImpOperTypes.cUserDefine2:
                    _strSql = "SELECT * FROM t_Filesmgr WHERE File_ProjectDetail = @pdID AND DR=1";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@pdID", oj.CmdParameters[0]);
                    break;
                case (int)ImpOperTypes.cUserDefine3:
                    // The WHERE tests on emp.dr and de.dr drop rows with no matching employee or
                    // link. Only files whose owner is an active member of @deptId come back,
                    // grouped by employee with the newest first.
                    _strSql = "SELECT * FROM t_Filesmgr  fl left join t_employee emp on file_emp = emp.id " +
                    " left join T_DEPTEMP DE ON fl.file_emp = DE.DE_EMPLOYEE AND DE.DE_DEPT= fl.FILE_DEPT " +
                     " WHERE file_dept = @deptId AND FILE_TYPE =@FILETYPE AND fl.DR=1 and emp.dr=1 and de.dr=1 order by file_emp,fl.create_time desc";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@deptId", oj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@FILETYPE", oj.CmdParameters[1]);
                    break;
                case (int)ImpOperTypes.cUserDefine4:
                    _strSql = "SELECT * FROM t_Filesmgr fl left join t_employee emp on file_emp = emp.id WHERE FILE_EMP = @EMPId AND FILE_TYPE =@FILETYPE AND fl.DR=1 order by file_emp,fl.create_time desc";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@EMPId", oj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@FILETYPE", oj.CmdParameters[1]);
                    break;
            }
        }
    }
}
