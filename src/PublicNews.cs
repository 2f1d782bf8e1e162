/*
 * Adds three queries to PublicNews_base. Each runs the inherited CustQuery with a code (100, 200
 * or 300) for PublicNews_Imp, which getImp installs, and returns the first table of the result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace ZalviRo.wms.Data.Model
{
    [Serializable]

    public class PublicNews : PublicNews_base
    {
        public PublicNews()
            : base()
        {
        }

        public PublicNews(int id)
            : base(id)
        {
        }

        protected override void getImp()
        {
            model_imp = new PublicNews_Imp();
        }

        public DataTable QueryByAuth(Int32 auth)
        {
            cmdParameters[0] = auth;
            return CustQuery(100).Tables[0];
        }

        public DataTable QueryTopCatagory()
        {
            return CustQuery(200).Tables[0];
        }

        public DataTable QueryMarqueen()
        {
            return CustQuery(300).Tables[0];
        }
    }
}
