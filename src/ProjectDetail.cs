/*
 * Adds two queries to the project detail model, and each one runs through CustQuery with a fixed
 * flag.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using ZalviRo.Data;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class ProjectDetail : ProjectDetail_base
    {
        #region constructor
        public ProjectDetail() : base() { }
        public ProjectDetail(int id) : base(id) { }
        #endregion
        protected override void getImp()
        {
            model_imp = new ProjectDetail_Imp();
        }

        public DataTable GetProjectDetails(int projectId)
        {
            cmdParameters[0] = projectId;
            return this.CustQuery(100).Tables[0];
        }

        /// <summary>
        /// An object without a positive id returns an empty table at once, so no query runs for a
        /// detail that has not been saved.
        /// </summary>
        public DataTable GetFiles()
        {
            if (_id <= 0)
                return new DataTable();
            return this.CustQuery(200).Tables[0];
        }
    }
}
