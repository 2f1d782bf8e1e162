/*
 * Runs database operations for a model object along one path. Each entry point stores the model in
 * modelObj and puts either an operation code in _op_flag or a custom code in _cust_op_flag. It
 * then calls ExecuteNoneQuery or ExecuteDsQuery, which open an Execution for the database named by
 * the virtual instance property. The overridden CmdPrepare fills in the command text and
 * parameters, the command runs, and both codes are cleared. modelObj, the codes and the row window
 * stay on the instance between these steps, so each call sets them right before executing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data;
using ZalviRo.Utils;

namespace ZalviRo.Data.BaseObject
{
	/// <summary>
	/// 第二层数据模型接口
    /// 用于扩展实体类的具体数据库操作细节 BaseModel外观类的内部代理
	/// </summary>
	[Serializable]
	public class BaseModel_Imp : BaseOperModel_Imp
    {
        #region 操作标志别名 (值取自 enumOperators)
        /// <summary>
        /// These aliases only rename enumOperators members. Two names given the same member are
        /// equal and match the same case in a switch on _op_flag, so go by the member each one is
        /// assigned, not by its alias name.
        /// </summary>
        public const int OP_ADD = (int)enumOperators.ADD, OP_UPDATE = (int)enumOperators.MODIFY, OP_DELETE = (int)enumOperators.DELETE,
            OP_GETTMP = (int)enumOperators.QUERYBYPK, OP_GETLIST = (int)enumOperators.QUERY, OP_GETDATASET = (int)enumOperators.QUERYACTIVED,
            OP_COUNT = (int)enumOperators.QUERYMAXPK, OP_GETROW = (int)enumOperators.QUERYCOUNT;
        public const int OPER_FLG_INSERT = (int)enumOperators.ADD, OPER_FLG_UPDATE = (int)enumOperators.MODIFY, OPER_FLG_DELETE = (int)enumOperators.DELETE,
            OPER_FLG_GET = (int)enumOperators.QUERYBYPK, OPER_FLG_QUERYBYPAGE = (int)enumOperators.QUERY, OPER_FLG_QUERYALL = (int)enumOperators.QUERYACTIVED,
            OPER_FLG_GETMAXID = (int)enumOperators.QUERYMAXPK, OPER_FLG_QUERYCOUNT = (int)enumOperators.QUERYCOUNT;
        public const int OP_INSERT = (int)enumOperators.ADD, OP_ADDNEW = (int)enumOperators.ADD, OP_REMOVE = (int)enumOperators.DELETE,
            OP_SELECT = (int)enumOperators.QUERYBYPK, OP_LOAD = (int)enumOperators.QUERYBYPK, OP_GETMODEL = (int)enumOperators.QUERYBYPK, OP_FINDBYKEY = (int)enumOperators.QUERYBYPK,
            OP_GET = (int)enumOperators.QUERY, OP_LOADALL = (int)enumOperators.QUERY, OP_FIND_ALL = (int)enumOperators.QUERY,
            OP_GET_TABLE = (int)enumOperators.QUERYACTIVED, OP_LOADALL_NOPAGE = (int)enumOperators.QUERYACTIVED, OP_GETLSTALL = (int)enumOperators.QUERYACTIVED, OP_FIND_ALL_COUNTS = (int)enumOperators.QUERYACTIVED,
            OP_MAXIMUM_ID = (int)enumOperators.QUERYMAXPK, OP_GETMAXID = (int)enumOperators.QUERYMAXPK, OP_GET_MAXID = (int)enumOperators.QUERYMAXPK,
            OP_GET_COUNT = (int)enumOperators.QUERYCOUNT, OP_GETCOUNT = (int)enumOperators.QUERYCOUNT, OP_GET_COUNTS = (int)enumOperators.QUERYCOUNT,
            OP_FIND_BYCONDITION = (int)enumOperators.QUERYBYCOMPANY;
        public const int OP_INSERT_FLAG = (int)enumOperators.ADD, OP_UPDATE_FLAG = (int)enumOperators.MODIFY, OP_DELETE_FLAG = (int)enumOperators.DELETE,
            OP_FIND_BYID_FLAG = (int)enumOperators.QUERYBYPK, OP_FIND_BYCOND_FLAG = (int)enumOperators.QUERY, OP_FIND_ALL_FLAG = (int)enumOperators.QUERYACTIVED,
            OP_GET_IDENTITY_FLAG = (int)enumOperators.QUERYMAXPK, OP_UPDATE_ALL_FLAG = (int)enumOperators.MODIFY_NOCOMPARE;
        public const int OP_FLAG_ADD = (int)enumOperators.ADD, OP_FLAG_UPDATE = (int)enumOperators.MODIFY, OP_FLAG_BYID_DEL = (int)enumOperators.DELETE,
            OP_FLAG_BYID_GET = (int)enumOperators.QUERYBYPK, OP_FLAG_LIST = (int)enumOperators.QUERY, OP_FLAG_LIST_ALL = (int)enumOperators.QUERYACTIVED,
            OP_FLAG_GET_MAX_ID = (int)enumOperators.QUERYMAXPK, OP_FLAG_GET_RECORD_COUNT = (int)enumOperators.QUERYCOUNT;
        public const int C_OP_ADD = (int)enumOperators.ADD, C_OP_MODIFY = (int)enumOperators.MODIFY, C_OP_DELETE = (int)enumOperators.DELETE,
            C_OP_GET_BY_KEY = (int)enumOperators.QUERYBYPK, C_OP_GET_ALL = (int)enumOperators.QUERY, C_OP_GET_UNIONTAB = (int)enumOperators.QUERYACTIVED,
            C_OP_GET_MAXID = (int)enumOperators.QUERYMAXPK, C_OP_GET_COUNT = (int)enumOperators.QUERYCOUNT;
        #endregion
        public BaseModel_Imp() : base() { }

        #region field
        protected int _op_flag;
        /// <summary>
        /// The custom code read by a derived CmdPrepare's second switch; 0 means none, and both
        /// codes return to 0 once an execution completes.
        /// </summary>
        protected int _cust_op_flag;
        protected BaseModel modelObj;
        protected int _rownumStart;
        protected int _totalCount;
        //数据源
        internal string connString = "";
        internal int operid = 0;
        protected string _strSql = "";
        /// <summary>
        /// The default end of the row window when no caller has set one; the start defaults to 0.
        /// </summary>
        protected int _rownumEnd = 100;
        internal SqlConnection _Conn = null;
        #endregion

        #region Property
        /// <summary>
        /// Negative starts are clamped, so a value of -5 is stored as 0.
        /// </summary>
        protected internal int rownumStart
        {
            get { return _rownumStart; }
            set
            {
                _rownumStart = value;
                if (_rownumStart < 0)
                {
                    _rownumStart = 0;
                }
            }
        }
        /// <summary>
        /// A value of 0 or less is replaced by WmsConstants.PAGER_SIZE, so through this setter the
        /// branches that check rownumEnd &gt; 0 are taken; assigning _rownumEnd directly skips this
        /// rule.
        /// </summary>
        protected internal int rownumEnd
        {
            get { return _rownumEnd; }
            set
            {
                _rownumEnd = value;
                if (_rownumEnd <= 0)
                {
                    _rownumEnd = WmsConstants.PAGER_SIZE;
                }
            }
        }
        #endregion

        #region Operators

        ///新增对象
        /// </summary>
        /// <returns>主键</returns>
        protected internal int Add(BaseModel obj) 
        {
            // Returns the new key: for ADD, ExecuteNoneQuery stores the value from Execute(true)
            // in obj.ID and returns it.
            modelObj = obj;

            _op_flag = (int)enumOperators.ADD;
            return ExecuteNoneQuery();          
        }
        /// <summary>
        /// 更新对象 
        /// </summary>
        /// <returns>更新的条数</returns>
		protected internal int Update(BaseModel obj)
        {
            modelObj = obj;

            // The result is the affected row count from Execute, or 0 when CmdPrepare set no
            // command text.
            _op_flag = (int)enumOperators.MODIFY;
            return ExecuteNoneQuery();          
		}
        protected internal int UpdateNoCompare(BaseModel obj)
        {
            modelObj = obj;
            _op_flag = (int)enumOperators.MODIFY_NOCOMPARE;
            return ExecuteNoneQuery();
        }
        /// <summary>
        /// 删除对象
        /// </summary>
        /// <returns>删除的行数</returns>
		protected internal int Delete(BaseModel obj)
        {
            modelObj = obj;

            _op_flag = (int)enumOperators.DELETE;
            return ExecuteNoneQuery();          
		}

        #endregion
        /// <summary>
        /// 动态条件查询
        /// </summary>
        /// <param name="exampleObj">条件对象</param>
        /// <returns>查询数据集</returns>
        protected internal DataSet Query(BaseModel exampleObj)
        {
            modelObj = exampleObj;
            _op_flag = (int)enumOperators.QUERYBYCOMPANY;
            return ExecuteDsQuery();             
        }

        /// <summary>
        /// 语义查询
        /// </summary>
        /// <returns>查询数据集</returns>
        protected internal DataSet QueryActived()
        {
            _op_flag = (int)enumOperators.QUERYACTIVED;
            return ExecuteDsQuery();
        }

         /// <summary>
        /// 查询count
        /// </summary>
        public DataSet QueryCount()
        {
            _op_flag = (int)enumOperators.QUERYCOUNT;
            return ExecuteDsQuery();
        }

        /// <summary>
        /// 语义查询
        /// </summary>
        /// <returns>查询数据集</returns>
        protected internal DataSet Query()
        {
            // Runs the paged QUERY statement for the current row window, so set rownumStart and
            // rownumEnd first.
            _op_flag = (int)enumOperators.QUERY;
            return ExecuteDsQuery();
        }

        /// <summary>
        /// 执行自定义的语句，返回数据集
        /// </summary>
        /// <param name="strSql">自定义语句</param>
        /// <returns>查询数据集</returns>
        protected internal DataSet CustQuery(string strSql)
        {
            // Hands the given text straight to a new Execution built from it, bypassing
            // CmdPrepare, the operation codes and the instance property.
            _strSql = strSql;
            Execution exec = new Execution(_strSql);
            return exec.getData();
        }

        /// <summary>
        /// 执行自定义的语句，返回数据集
        /// </summary>
        /// <param name="exampleObj">条件对象</param>
        /// <returns>查询数据集</returns>
        protected internal DataSet CustQuery(BaseModel exampleObj)
        {
            modelObj = exampleObj;
            // Only the custom code is set here. _op_flag keeps its value, which is 0 after a
            // completed call, so the standard switch in a derived CmdPrepare matches no case.
            _cust_op_flag = exampleObj.custOperFlag;
            return ExecuteDsQuery();
        }

        /// <summary>
        /// 执行自定义的语句，返回影响的行数
        /// </summary>
        /// <param name="exampleObj">条件对象</param>
        /// <returns>影响的行数</returns>
        protected internal int CustOper(BaseModel exampleObj)
        {
            modelObj = exampleObj;
            // Returns the row count from Execute; this method does not set _op_flag to ADD, so no
            // ID is written back to the model.
            _cust_op_flag = exampleObj.custOperFlag;
            return ExecuteNoneQuery();
        }


        /// <summary>
        /// 根据所给的实体对象的ID，返回该对象的所有属性
        /// </summary>
        /// <param name="obj">实体对象</param>
        internal void getModel(BaseModel obj)
        {
            modelObj = obj;
            // A nonzero custOperFlag on the model selects the custom statement; otherwise the row
            // is fetched by primary key using obj.ID.
            if (obj.custOperFlag != 0)
            {
                _cust_op_flag = obj.custOperFlag;
            }
            else
            {
                _op_flag = (int)enumOperators.QUERYBYPK;
            }
            DataTable table = ExecuteDsQuery().Tables[0];
            // Only the first row is mapped; with no rows the model keeps its current values.
            foreach (DataRow dr in table.Rows)
            {
                getModel(obj, dr);
                break;
            }
        }

        /// <summary>
        /// 根据所给的数据行，填充该对象的所有属性，分页用
        /// </summary>
        /// <param name="obj">实体对象</param>
        internal void getModel(BaseModel obj, DataRow dr)
        {
            // Delegates to the overridden datarowToModel, which does nothing in this class.
            datarowToModel(dr, obj);
        }

        /// <summary>
        /// Description:从Reader 填充数据到 Model  
        /// </summary>     
        protected virtual void Assem_Model(SqlDataReader reader, BaseModel obj)
        {

        }

        /// <summary>
        /// Description:从DataRow 填充数据到 Model  
        /// </summary>     
        protected virtual void datarowToModel(DataRow dr, BaseModel obj)
        {

        }

        /// <summary>
        /// Description:准备命令语句及参数
        /// </summary>     
        protected virtual void CmdPrepare(SqlCommand sqlCmd)
        {

        }

        #region private
        /// <summary>
        /// 执行SQL语句
        /// </summary>
        private int ExecuteNoneQuery()
        {
            Execution exec = new Execution(instance);
            
            try
            {

                CmdPrepare(exec.SqlCmd);
                
                // When CmdPrepare set no text, nothing is sent to the database and 0 is returned.
                if (exec.SqlCmd.CommandText.Length == 0) return 0;
                
                int n = 0;
                if (_op_flag == (int)enumOperators.ADD)
                {
                    // For an insert, the model's custom code is cleared, and the value returned by
                    // Execute(true) becomes both the model's ID and the result; a returned 42 sets
                    // obj.ID to 42.
                    modelObj.custOperFlag = 0;
                    modelObj.ID = exec.Execute(true);
                    n = modelObj.ID;
                }
                else
                {
                    n = exec.Execute();
                }

                // Both codes are cleared only after the command ran without an exception; the
                // finally block disposes the Execution either way.
                _cust_op_flag = 0;
                _op_flag = 0;
                return n;

            }
            finally
            {
                if (exec != null)
                    exec.Dispose();
            }

        }


        private SqlDataReader ExecuteRdQuery()
        {
            using (Execution exec = new Execution(instance))
            {

                CmdPrepare(exec.SqlCmd);

                _cust_op_flag = 0;
                _op_flag = 0;
                return exec.GetDataReader();


            }
        }

        /// <summary>
        /// 执行查询语句，用DataSet封装返回
        /// </summary>
        private DataSet ExecuteDsQuery()
        {
            
            Execution exec = new Execution(instance);
            try
            {
                CmdPrepare(exec.SqlCmd);
                // Here the codes are cleared right after CmdPrepare and before the query runs, so
                // a failing query still leaves them at 0.
                _cust_op_flag = 0;
                _op_flag = 0;
                // Returns null rather than an empty DataSet when no statement text was set, so
                // callers that read Tables need CmdPrepare to have produced text.
                if (exec.SqlCmd.CommandText.Length == 0) return null;
                return exec.getData();
            }
            finally
            {
                if (exec != null)
                    exec.Dispose();
            }

        }

        /// <summary>
        /// 根据主数据源取得下一个可用的序列值
        /// </summary>
        /// <params name="SequenceName">序列名称</params>
        internal int getSequence(string SequenceName)
        {
            // Uses a separate Execution on the same database as the model's commands, and disposes
            // it when done.
            using (Execution exec = new Execution(instance))
            {
                return exec.getNextSeqValue(SequenceName);

            }
        }

        /// <summary>
        /// 获取该表的最大主键值
        /// </summary>
        protected int getPk()
        {
            _op_flag = (int)enumOperators.QUERYMAXPK;
            DataTable t = ExecuteDsQuery().Tables[0];
            // MAX over no rows gives NULL, whose text is empty, so an empty table yields 0 while a
            // maximum of 57 yields 57.
            string value = t.Rows[0][0].ToString();
            return (value != string.Empty) ? Convert.ToInt32(value) : 0;
        }

        /// <summary>
        /// 根据主数据源取得数据库日期
        /// </summary>
        internal string getDateTime()
        {
            using (Execution exec = new Execution(instance))
            {
                return exec.getDateTime();
            }
        }  
        #endregion

        protected object VerifyDbnull(object obj)
        {
            // Only strings change, and "" becomes DBNull.Value. Other values come back unchanged,
            // and so does null, since null fails the is string test.
            if (obj is string)
            {
                return (((string)obj) == string.Empty) ? System.DBNull.Value : obj;
            }
            else
                return obj;

        }

        protected virtual enumDbInstance instance
        {
            // The default database for models whose implementation class does not override this;
            // derived classes return their own, such as TMS.
            get { return enumDbInstance.UAP; }
        }
    }
}
