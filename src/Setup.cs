/*
 * Runs database setup steps for the Setup model by handing fixed custom flags to the
 * implementation created in getImp. exeSql passes its SQL text through CmdParameters[0] and
 * returns the first result table of flag 600.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using System.Data;
namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public  class Setup:BaseModel
    {  
        protected override void getImp()
        {
            model_imp = new Setup_Imp();
        }
        
            #region 数据库初始化设置
        public void initializingProjects()
        {
            //初始化表格

            CustOper(200);
            CustOper(300);
            CustOper(400);
        }
        public void initializingNews()
        {
            CustOper(500);
        }

        public DataTable exeSql(string strSql)
        {
            CmdParameters[0] = strSql;
            return CustQuery(600).Tables[0];
        }
        #endregion
    }
}
