/*
 * Provides the shared plumbing for the data models. BaseOperModel carries the id, bookkeeping
 * fields and a ten-slot parameter array, and BaseModel routes every load, save, query and numbered
 * custom operation to the model_imp object a subclass installs in getImp. Callers write parameters
 * into cmdParameters; CustQuery, CustOper or getModel(int) then store the operation number in
 * custOperFlag and pass the whole object to model_imp. getCondition turns a string separated by
 * ';' and '#' into a text fragment joined by " and ".
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace ZalviRo.Data.BaseObject
{
    [Serializable]
    public class BaseOperModel
    {
        /// <summary>
        /// Returns the same array, not a copy, so values written through it reach the next query.
        /// </summary>
        public object[] CmdParameters { get { return cmdParameters; } }
        /// <summary>
        /// Ten slots, indexes 0 to 9, so writing index 10 throws. The array lives as long as the
        /// object and nothing here clears it, so values persist across calls.
        /// </summary>
        protected internal object[] cmdParameters = new object[10];
        protected int _id;
        public int ID
        {
            get { return this._id; }
            set { this._id = value; }
        }
        internal string _create_time = string.Empty;
        internal string _lastmodified = string.Empty;

        internal bool _dr;
        internal int _operater;

    }
    [Serializable]
    public abstract class BaseModel : BaseOperModel
    {
        protected BaseModel_Imp model_imp;
        /// <summary>
        /// Each constructor calls the virtual getImp first, so the subclass override runs before
        /// the subclass constructor body. Without an override, model_imp stays null and every data
        /// call throws.
        /// </summary>
        public BaseModel()
        {
            getImp();
        }
        public BaseModel(DataRow dr)
        {
            getImp();
            getModel(dr);
        }
        public BaseModel(SqlConnection _Conn)
        {
            getImp();
            // model_imp must already exist when the connection is stored, which is why getImp
            // comes first.
            model_imp._Conn = _Conn;
        }
        public BaseModel(int operid, string connStr)
        {
            getImp();
            model_imp.operid = operid;
            model_imp.connString = connStr;
        }
        public int Add() { return model_imp.Add(this); }
        public int Update()
        {
            // _lastmodified is stamped with the text from getDateTime before the object is handed
            // over, so the save carries the new value.
            _lastmodified = getDateTime();
            return model_imp.Update(this);
        }
        public int UpdateNoCompare()
        {
            _lastmodified = getDateTime();
            return model_imp.UpdateNoCompare(this);
        }
        public int Delete() { return model_imp.Delete(this); }

        public int rownumStart
        {
            get { return model_imp.rownumStart; }
            set { model_imp.rownumStart = value; }
        }
        public int rownumEnd
        {
            get { return model_imp.rownumEnd; }
            set { model_imp.rownumEnd = value; }
        }
        public int QueryCount()
        {
            // An empty first cell, such as a database null, counts as 0; the count query must
            // return at least one row.
            string val = model_imp.QueryCount().Tables[0].Rows[0][0].ToString();
            return (val != string.Empty ? Convert.ToInt32(val) : 0);
        }
        public DataSet QueryActived()
        {
            return model_imp.QueryActived();
        }
        public DataSet Query(BaseModel exampleObj)
        {
            return model_imp.Query(exampleObj);
        }
        public DataSet Query()
        {
            return model_imp.Query();
        }
        /// <summary>
        /// 自定义查询
        /// </summary>
        /// <param name="custOperFlag"></param>
        /// <returns></returns>
        protected DataSet CustQuery(int custOperFlag)
        {
            this.custOperFlag = custOperFlag;
            return model_imp.CustQuery(this);
        }
        protected int queryCount(int custOperFlag)
        {
            this.custOperFlag = custOperFlag;
            DataTable t = model_imp.CustQuery(this).Tables[0];
            // Converts only when the result is exactly one row with at least one column; zero rows
            // or several rows give 0. A null cell in that single row gives empty text, which
            // Convert.ToInt32 rejects.
            if (t.Rows.Count == 1 && t.Columns.Count > 0) return Convert.ToInt32(t.Rows[0][0].ToString());
            return 0;
        }
        /// <summary>
        /// 自定义操作
        /// </summary>
        /// <param name="custOperFlag"></param>
        /// <returns></returns>
        protected int CustOper(int custOperFlag)
        {
            this.custOperFlag = custOperFlag;
            return model_imp.CustOper(this);
        }
        /// <summary>
        /// Set by CustQuery, CustOper and getModel just before each call; model_imp reads it from
        /// the object, and it keeps the last number used.
        /// </summary>
        internal int custOperFlag = 0;
        
        public void getModel(DataRow dr)
        {
            try
            {
                model_imp.getModel(this, dr);
            }
            catch (Exception err)
            {
                throw err;
            }
        }
        public void getModel()
        {
            // Resetting to 0 keeps a plain load from reusing the number of the last custom call.
            custOperFlag = 0;
            model_imp.getModel(this);
        }
        public void getModel(int custOperFlag)
        {
            this.custOperFlag = custOperFlag;
            model_imp.getModel(this);
        }
        protected virtual void getImp()
        {
        }
        private string getImpClassName(string ClassName)
        {
            return ClassName + "_Imp";
        }
        public DataSet Query(string condition)
        {
             cmdParameters[0] = condition;
             // Sends the raw condition in slot 0 with operation 99.
             return CustQuery(99);
        }
        public int getNextSeq(string seqname="seqOrderNo")
        {
            return model_imp.getSequence(seqname);
        }
        public string getDateTime()
        {
            return model_imp.getDateTime();
        }
        protected string getCondition(string querystr,int start,int end)
        {
            // Paging is set only when end > start and start > 0: (1, 20) sets rows 1 to 20, while
            // (0, 20) or (5, 5) leaves the previous values.
            if (end > start && start>0) {
                this.rownumStart=start;
                this.rownumEnd=end;
            }
            if (string.IsNullOrEmpty(querystr))
            {
                return "";
            }
            return getCondition(querystr);
        }
          protected string getCondition(string querystr)
        {
            string Condition = "";
            // Splits on ';' and skips empty segments, so "a=1;;b=2;" gives two pieces.
            string[] condition = querystr.Split(";".ToCharArray());
            foreach (string str2 in condition)
            {
                if (!string.IsNullOrEmpty(str2))
                {
                    string[] strArray = str2.Split("#".ToCharArray());
                    // Split returns at least one piece, so every non-empty segment gets a leading
                    // " and ". The '#' pieces are then joined with nothing between them, e.g.
                    // "a=1;b#=2" becomes " and a=1 and b=2".
                    Condition = Condition + ((strArray.Length == 0) ? "" : " and ");
                    foreach (string str3 in strArray)
                    {
                        Condition = Condition + str3;
                    }
                }
            }
            return Condition;        
            
        }

    }
}
