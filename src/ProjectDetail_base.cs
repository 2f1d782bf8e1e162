/*
 * Holds one project detail row as typed fields behind get/set properties, and getImp names
 * ProjectDetail_base_Imp as the class that reads and writes it. An object is built empty, loaded
 * by id through getModel, filled from a DataRow, or bound to a given SqlConnection.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using ZalviRo.Data;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// 数据访问类:ProjectDetail
    /// </summary>
    [Serializable]
     public class ProjectDetail_base : BaseModel
    {
        /// <summary>
        /// Names of the settable properties in declaration order. create_time, lastmodified and dr
        /// are absent.
        /// </summary>
        public enum fields
        {
            pk_projDetail,
            pd_project,
            pd_year,
            pd_month,
            pd_planTarget,
            pd_finishedTarget,
            pd_percent,
            pd_status,
            pd_score,
            pd_mem,
            operater
        }
        #region Model
        /// <summary>
        /// Year, month and both targets are held as strings. Percent is an int and score is a
        /// decimal, so the score can carry fractions but the percent cannot.
        /// </summary>
        internal int _pk_projDetail;
        internal int _pd_project;
        internal string _pd_year = string.Empty;
        internal string _pd_month = string.Empty;
        internal string _pd_planTarget = string.Empty;
        internal string _pd_finishedTarget = string.Empty;
        internal int _pd_percent;
        internal string _pd_status = string.Empty;
        internal decimal _pd_score;
        internal string _pd_mem = string.Empty;
        /// <summary>
        /// This field is named create_time with an underscore, unlike createtime in the other
        /// models.
        /// </summary>
        internal string _create_time = string.Empty;

        #endregion Model
		
		#region constructor
		
		public ProjectDetail_base() : base() {}
        /// <summary>
        /// _id is set before getModel is called, so the load can use it.
        /// </summary>
        public ProjectDetail_base(int id) { _id = id; getModel(); }
		public ProjectDetail_base(DataRow dr) { getModel(dr); }
        public ProjectDetail_base(SqlConnection _Conn) : base(_Conn) { }
		#endregion
		
		#region method
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		protected override void getImp(){
			model_imp = new ProjectDetail_base_Imp();
		}
		#endregion

        #region public Propertys
        public int pk_projDetail
        {
            get { return _pk_projDetail; }
            set { _pk_projDetail = value; }
        }
        public int pd_project
        {
            get { return _pd_project; }
            set { _pd_project = value; }
        }
        public string pd_year
        {
            get { return _pd_year; }
            set { _pd_year = value; }
        }
        public string pd_month
        {
            get { return _pd_month; }
            set { _pd_month = value; }
        }
        public string pd_planTarget
        {
            get { return _pd_planTarget; }
            set { _pd_planTarget = value; }
        }
        public string pd_finishedTarget
        {
            get { return _pd_finishedTarget; }
            set { _pd_finishedTarget = value; }
        }
        public int pd_percent
        {
            get { return _pd_percent; }
            set { _pd_percent = value; }
        }
        public string pd_status
        {
            get { return _pd_status; }
            set { _pd_status = value; }
        }
        public decimal pd_score
        {
            get { return _pd_score; }
            set { _pd_score = value; }
        }
        public string pd_mem
        {
            get { return _pd_mem; }
            set { _pd_mem = value; }
        }
        /// <summary>
        /// dr and lastmodified come from BaseModel and have no setter here, so they are read-only
        /// through this class.
        /// </summary>
        public bool dr
        {
            get { return _dr; }
        }
        public int operater
        {
            get { return _operater; }
            set { _operater = value; }
        }
        public string create_time
        {
            get { return _create_time; }
            set { _create_time = value; }
        }
        public string lastmodified
        {
            get { return _lastmodified; }
        }
        #endregion
    }
}
