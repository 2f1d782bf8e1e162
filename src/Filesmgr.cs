/*
 * Filesmgr extends Filesmgr_base with file lookups by project, project detail, department with
 * file type, and employee with file type, using Filesmgr_Imp as its implementation. Each lookup
 * fills cmdParameters, runs CustQuery with codes 100 to 400, and returns only the first table of
 * the result.
 */
namespace ZalviRo.wms.Data.Model
{
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;


    
    [Serializable]
    
	public class Filesmgr : Filesmgr_base
	{
        public Filesmgr() { }
        public Filesmgr(int id)
            : base(id)
        {

        }
        protected override void getImp()
        {
            model_imp = new Filesmgr_Imp();
        }
        public DataTable GetFilesByProject(int prjId)
        {
            cmdParameters[0] = prjId;
            // If the returned DataSet has no tables, the Tables[0] indexer throws.
            return CustQuery(100).Tables[0];
        }
        public DataTable GetFilesByProjectDetail(int pdId)
        {
            cmdParameters[0] = pdId;
            return CustQuery(200).Tables[0];
        }
        public DataTable GetFilesByDeptFileType(int deptId,int fileType)
        {
            cmdParameters[0] = deptId;
            cmdParameters[1] = fileType;
            return CustQuery(300).Tables[0];
        }
        public DataTable GetFilesByEmpFileType(int empId,int fileType)
        {
            cmdParameters[0] = empId;
            cmdParameters[1] = fileType;
            return CustQuery(400).Tables[0];
        }
	}
	
}
