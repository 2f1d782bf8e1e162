/*
 * Defines the task-flow record model in two layers. WmsFlow_base holds the record's values as
 * fields with get/set properties, names them in the fields enum, and can load by id, by DataRow,
 * or bind a connection. WmsFlow adds task operations: each one writes its arguments into the
 * shared cmdParameters slots, then runs a numbered custom query, operation or getModel code. The
 * Imp installed by getImp turns that code into SQL, so the slot order each method uses must match
 * the order the matching Imp case reads.
 */
using System;
using System.Data;
using ZalviRo.Utils;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class WmsFlow_base : BaseModel
    {
         #region databaseField

        /// <summary>
        /// Each value has an O-prefixed twin that starts at the same default; the twins have no
        /// public property in this class.
        /// </summary>
        internal int _type = 0,_Otype = 0;
        internal string _task = "",_Otask = "";
        internal string _flowNo = "",_OflowNo = "";
        internal string _orderNo = "",_OorderNo = "";
        internal string _typeName = "",_OtypeName = "";
        internal int _state = 0,_Ostate = 0;
        internal int _fromPartion = 0,_OfromPartion = 0;
        internal int _toPartion = 0,_OtoPartion = 0;
        internal string _fromLocationId = "",_OfromLocationId = "";
        internal string _toLocationId = "",_OtoLocationId = "";
        internal int _taskPartion = 0,_OtaskPartion = 0;
        internal int _owner = 0,_Oowner = 0;
        internal int _taskCnt = 0,_OtaskCnt = 0;
        internal int _finishedCnt = 0,_OfinishedCnt = 0;
        internal int _progress = 0,_Oprogress = 0;
        /// <summary>
        /// _Ooperater has no plain twin here; the operater property reads _operater, which this
        /// class inherits.
        /// </summary>
        internal int _Ooperater = 0;
        internal string _createtime = "",_Ocreatetime = "";
        public WmsFlow_base() : base() { }
        /// <summary>
        /// Stores the id before getModel() runs; the implicit parameterless base constructor runs
        /// before both.
        /// </summary>
        public WmsFlow_base(int id){
            this._id = id ;
            this.getModel();
        }
        public WmsFlow_base(System.Data.DataRow dr)
        {
            this.getModel(dr);
        }
        public WmsFlow_base(System.Data.SqlClient.SqlConnection _Conn): base(_Conn){ }
        protected override void getImp(){
            this.model_imp = new WmsFlow_base_Imp();
        }
        public string task
        {
            get{
                return _task;
            }
            set{
                _task=value;
            }
        }
        public string flowNo
        {
            get{
                return _flowNo;
            }
            set{
                _flowNo=value;
            }
        }
        public string orderNo
        {
            get{
                return _orderNo;
            }
            set{
                _orderNo=value;
            }
        }
        public int type
        {
            get{
                return _type;
            }
            set{
                _type=value;
            }
        }
        public string typeName
        {
            get{
                return _typeName;
            }
            set{
                _typeName=value;
            }
        }
        public int state
        {
            get{
                return _state;
            }
            set{
                _state=value;
            }
        }
        public int fromPartion
        {
            get{
                return _fromPartion;
            }
            set{
                _fromPartion=value;
            }
        }
        public int toPartion
        {
            get{
                return _toPartion;
            }
            set{
                _toPartion=value;
            }
        }
        public string fromLocationId
        {
            get{
                return _fromLocationId;
            }
            set{
                _fromLocationId=value;
            }
        }
        public string toLocationId
        {
            get{
                return _toLocationId;
            }
            set{
                _toLocationId=value;
            }
        }
        public int taskPartion
        {
            get{
                return _taskPartion;
            }
            set{
                _taskPartion=value;
            }
        }
        public int owner
        {
            get{
                return _owner;
            }
            set{
                _owner=value;
            }
        }
        public int taskCnt
        {
            get{
                return _taskCnt;
            }
            set{
                _taskCnt=value;
            }
        }
        public int finishedCnt
        {
            get{
                return _finishedCnt;
            }
            set{
                _finishedCnt=value;
            }
        }
        public int progress
        {
            get{
                return _progress;
            }
            set{
                _progress=value;
            }
        }
        /// <summary>
        /// operater, dr and lastmodified read fields that are not declared in this class, so they
        /// come from BaseModel; dr and lastmodified have no setter.
        /// </summary>
        public int operater
        {
            get{
                return _operater;
            }
            set{
                _operater=value;
            }
        }
        public bool dr
        {
            get{
                return _dr;
            }
        }
        public string createtime
        {
            get{
                return _createtime;
            }
            set{
                _createtime=value;
            }
        }
        public string lastmodified
        {
            get{
                return _lastmodified;
            }
        }
        /// <summary>
        /// Names sixteen properties; id, dr, createtime and lastmodified are not among them.
        /// </summary>
        public enum fields{
            task,
            flowNo,
            orderNo,
            type,
            typeName,
            state,
            fromPartion,
            toPartion,
            fromLocationId,
            toLocationId,
            taskPartion,
            owner,
            taskCnt,
            finishedCnt,
            progress,
            operater,
        }
        #endregion
    }
    [Serializable]
    public class WmsFlow : WmsFlow_base
    {
        public WmsFlow() : base() { }
        public WmsFlow(int id) : base(id) { }
        public WmsFlow(System.Data.DataRow dr) : base(dr) { }
         private string taskNo;
         /// <summary>
         /// Loads the record matching all three values through getModel(250). The slot order is
         /// flowNo, orderNo, status, with the first two reversed from the argument order, which is
         /// the order case 250 in the Imp reads them. The enum is stored as its int value.
         /// </summary>
         public WmsFlow(string orderNo, string flowNo, enumFlowTaskStatus status)
        {
            cmdParameters[0] = flowNo ;
            cmdParameters[1] = orderNo ;
            cmdParameters[2] = (int)status ;
            this.getModel(250);
        }
         public WmsFlow(string taskNo)
         {
             // Loads by task number through getModel(260), with the number in slot 0.
             cmdParameters[0] = taskNo;
             this.getModel(260);
         }
        protected override void getImp()
        {
            this.model_imp = new WmsFlow_Imp();
        }
        public DataTable getByFlowNo4Wince(string flowNo)
        {
            // Slot 0 carries the flow number to code 300; only the first result table is returned.
            cmdParameters[0] = flowNo;
            return CustQuery(300).Tables[0];
        }
        public static bool free(string flowNo)
        {
            return false;
        }
        private int deleteFlow(string flowNo){
            cmdParameters[0] = flowNo;
            return this.CustOper(400);
        }
        public static void done(string flowNo)
        {
        }
        /// <param name="status">1 表示 已分配 2表示未开始 3表示进行中  4表示已完成 5表示全部</param>
        public DataTable getTasks(int status, int partion ,int emId ,int days  = 1)
        {
            // Slots 0 to 3 hold status, partion, employee id and days, in that order. The Imp's
            // case 500 parses each as an int and decides from its value which filters to add, for
            // example how status 5 or days 0 are treated.
            cmdParameters[0] = status;
            cmdParameters[1] = partion;
            cmdParameters[2] = emId;
            cmdParameters[3] = days;
            return this.CustQuery(500).Tables[0];
        }
        /// <summary>
        /// 获取任务的详细信息
        /// </summary>
        public DataTable getTaskDetail(string taskNo)
        {
            cmdParameters[0] = taskNo;
            return this.CustQuery(600).Tables[0];
        }
        public DataTable getFlowDetail(string flowNo)
        {
            cmdParameters[0] = flowNo;
            return this.CustQuery(700).Tables[0];
        }

        public DataTable getTaskInfo(string taskNo)
        {
            cmdParameters[0] = taskNo;
            return this.CustQuery(800).Tables[0];
        }

        public int startTask(string orderNo, string flowNo)
        {
            // Slot 0 is the order number and slot 1 the flow number for operation 1000; the int
            // returned is CustOper's result.
            cmdParameters[0] = orderNo;
            cmdParameters[1] = flowNo;
            return this.CustOper(1000);
        }

        public DataTable getTaskDetail4Wince(string taskNo)
        {
            cmdParameters[0] = taskNo;
            return this.CustQuery(601).Tables[0];
        }
        public bool isStarted(string orderNo, string flowNo)
        {
            cmdParameters[0] = orderNo;
            cmdParameters[1] = flowNo;
            // True when code 1100 yields at least one row; an empty first table gives false.
            return this.CustQuery(1100).Tables[0].Rows.Count > 0;
        }
        /// <summary>
        /// 一次性完成整个订单的拣选任务量
        /// </summary>
        public int startAllTask(string orderNo)
        {
            // Runs operation 1200 with only the order number, so the Imp's condition applies to
            // every record of the order rather than to one flow.
            cmdParameters[0] = orderNo;
            return this.CustOper(1200);
        }

        public DataTable getTodayTaskSum()
        {
            // Takes no slot values; each of the three today methods returns the first table of one
            // report query.
            return this.CustQuery(1300).Tables[0];
        }
        public DataTable getTodayEmpTaskSum()
        {
            return this.CustQuery(1400).Tables[0];
        }
        public DataTable getTodayLocSum()
        {
            return this.CustQuery(1500).Tables[0];
        }
        public DataSet getTodayKanban()
        {
            // Returns the whole DataSet, so callers get every result set of the combined report
            // query in order.
            return this.CustQuery(1600);
        }
    }
}
