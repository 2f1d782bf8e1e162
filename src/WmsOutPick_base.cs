/*
 * Entity for a pick request: two request-number strings plus an operator, with a fields enum
 * numbering them 0 to 2. create_time has its own field and property outside the generated block
 * and no enum entry.
 */
using System;
using ZalviRo.Data;
using System.Data.SqlClient;
using System.Transactions;
using System.Data;

using BaseObject = ZalviRo.Data.BaseObject;
using Utils = ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// WmsOutPick_base:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
    public partial class WmsOutPick_base:BaseObject.BaseModel
    {
        public WmsOutPick_base(){}
        public WmsOutPick_base(int id){
            // _id is set before the parameterless getModel() loads the row.
            _id = id;
            getModel();
        }
        public WmsOutPick_base(System.Data.DataRow dr){
            getModel(dr);
        }
        /// <summary>
        /// Passes the connection to BaseModel without loading anything.
        /// </summary>
        public WmsOutPick_base(SqlConnection _Conn):base(_Conn){}

        protected override void getImp(){
            model_imp = new WmsOutPick_base_Imp();
        }

        #region 字段

        /// <summary>
        /// Both request numbers start as string.Empty, so a new WmsOutPick reads empty until
        /// newPickRequest sets them.
        /// </summary>
        internal string _outRequest=string.Empty;
        internal string _outPickRequest=string.Empty;
        #endregion


		//--fields begin
		public enum fields{
			/// <summary>
			/// 出货仓请求单
			/// </summary>
			outRequest = 0,
			/// <summary>
			/// 拣货仓请求单
			/// </summary>
			outPickRequest = 1,
			/// <summary>
			/// 操作人
			/// </summary>
			operater = 2
		}
		//--fields end


		#region 属性

        //~~property Begin
        /// <summary>
        /// 出货仓请求单
        /// </summary>
        public string outRequest
        {
            set{ _outRequest=value;}
            get{return _outRequest;}
        }
        /// <summary>
        /// 拣货仓请求单
        /// </summary>
        public string outPickRequest
        {
            set{ _outPickRequest=value;}
            get{return _outPickRequest;}
        }
        /// <summary>
        /// 操作人
        /// </summary>
        public int operater
        {
            set{ _operater=value;}
            get{return _operater;}
        }
        /// <summary>
        /// 是否删除
        /// </summary>
        public bool dr
        {
            // dr has no setter here, so it cannot be changed through this class.
            get{return _dr;}
        }
        //~~property End
        internal string _create_time = string.Empty;

        /// <summary>
        /// create_time uses an underscore, unlike createtime on the other entities, and is
        /// settable.
        /// </summary>
        public string create_time
        {
            get { return _create_time; }
            set { _create_time = value; }
        }
   

        /// <summary>
        /// 修改时间
        /// </summary>
        public string lastmodified
        {
            // lastmodified is read-only, like dr.
            get{return _lastmodified;}
        }
		#endregion
    }
}
