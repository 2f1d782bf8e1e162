/*
 * Adds custom department queries and a cascading delete on top of Department_base. Each method
 * passes an operation code to the inherited CustQuery or CustOper, and the implementation object
 * installed by getImp turns that code into a SQL command. The custom codes sit 100 apart above
 * OpType.CustUpdate. Methods that take arguments must write them into cmdParameters before the
 * call, because the command is built from that array while the call runs.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// Department:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class Department : Department_base
    {
        #region --构造方法--
        public Department() { }
        public Department(int id) : base(id) { }
        #endregion
        #region --模型回调协议--
        /// <summary>
        /// Installs Department_Imp in place of Department_base_Imp, so the custom operation codes
        /// below are resolved by Department_Imp.
        /// </summary>
        protected override void getImp() { model_imp = new Department_Imp(); }
        #endregion

        #region --模型其他方法--
        /// <summary>
        /// 根据部门名称查询部门
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet QueryByName()
        {
            return this.CustQuery((int)OpType.CustQuery);
        }
        /// <summary>
        /// 按部门更新
        /// </summary>
        /// <returns>影响行数</returns>
        public int UpdateByDept()
        {
            return this.CustOper((int)OpType.CustUpdate);

        }
        /// <summary>
        /// 当前部门(包括子部门)下可用部门-未删除且设置为启用
        /// 条件:当前对象DepId 启用
        /// </summary>
        /// <returns></returns>
        public DataTable QueryValidDepartment()
        {
            // Returns only the first result table; if the command yields no result set, Tables[0]
            // throws.
            return this.CustQuery((int)OpType.CustUpdate + 100).Tables[0];
        }
        /// <summary>
        /// 当前部门(包括子部门)下成员
        /// 条件:当前对象DepId 启用
        /// </summary>
        /// <returns></returns>
        public DataTable QueryMembers()
        {
            return this.CustQuery((int)OpType.CustUpdate + 200).Tables[0];
        }
        public DataTable QuerywithMaster()
        {
            return this.CustQuery((int)OpType.CustUpdate + 300).Tables[0];
        }
        public ArrayList QueryDepts(int managerId)
        {
            // This slot must be set before CustQuery runs, because the command reads its parameter
            // from here while it is built.
            cmdParameters[0] = managerId;
            ArrayList tmpArray = new ArrayList();
            DataTable dt = this.CustQuery((int)OpType.CustUpdate + 400).Tables[0];
            foreach (DataRow dr in dt.Rows)
            {
                // Each ID is stored as trimmed upper-case text, so a row ID of 12 becomes "12";
                // callers must compare against strings.
                tmpArray.Add(dr["ID"].ToString().ToUpper().Trim());
            }
            return tmpArray;
        }
        //- 删除标志 0 表示删除   1 表示未删除
        public void Delete()
        {
            // The base delete runs first and the DeptEmp links for the same ID are removed after
            // it; if the base delete throws, the links stay.
            base.Delete();
            DeptEmp tdp = new DeptEmp();
            tdp.DeleteByDept(Convert.ToInt32(this._id));
        }
        /// <summary>
        /// 根据查询规则获取部门
        /// 业务规则：
        /// 0、以MGRADDRESS开始的部门
        /// 1、或条件实际为MGRADDRESS对应的部门，其上级对应部门以外的IN部门
        /// </summary>
        /// <param name="mgrAddress"></param>
        /// <param name="enumDepartmentType"></param>
        /// <returns></returns>
        public DataTable getDepts(String mgrAddress, enumDepartmentType enumDepartmentType)
        {
            // Slot 0 takes the address and slot 1 the department type as its integer value; both
            // must be set before the query is built.
            cmdParameters[0] = mgrAddress;
            cmdParameters[1] = (int)enumDepartmentType;
            return this.CustQuery((int)OpType.CustUpdate + 500).Tables[0];
        }

        #endregion
    }
}
