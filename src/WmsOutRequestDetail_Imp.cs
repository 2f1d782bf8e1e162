using System;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data;
using ZalviRo.Data.BaseObject;
using System.Dynamic;


namespace ZalviRo.wms.Data.Model
{
    #region Model
    [Serializable]
    internal class WmsOutRequestDetail_Imp : WmsOutRequestDetail_base_Imp
    {
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
           
            WmsOutRequestDetail tmpObj = (WmsOutRequestDetail)modelObj;

            switch (_cust_op_flag)
            {
                case 100:
                    #region ---- Tag-100 ---------------
                    _strSql = "SELECT * FROM t_wmsOutRequestDetail WHERE NAME = @NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", tmpObj.CmdParameters[0]);
                    break;
                #endregion
            }
        }
    }
    #endregion
}
