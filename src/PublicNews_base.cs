/*
 * News entity whose storage work is done by PublicNews_base_Imp, which getImp supplies. The id and
 * DataRow constructors call getModel at once, so the instance is populated as soon as it is built.
 * The empty constructor and the connection constructor load nothing. dr and lastmodified are
 * read-only views of base fields, while the other properties read and write the internal fields
 * directly.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    ///  实体类 PublicNews_base
    /// </summary>
    [Serializable]
    public class PublicNews_base: BaseModel
    {
	
	     /// <summary>
	     /// The fields are internal, so mapping code in the same assembly can write them directly
	     /// without going through the properties; strings start empty rather than null.
	     /// </summary>
	     internal string _news_title=string.Empty;
	     internal string _news_content=string.Empty;
	     internal bool _news_alert;
	     internal int _news_authority;
	     /// <summary>
	     /// Start and end dates are kept as strings; no format is checked here.
	     /// </summary>
	     internal string _news_startdate=string.Empty;
	     internal string _news_endDate=string.Empty;
	     internal string _create_time=string.Empty;
		
		
		#region 构造函数
        public PublicNews_base()
        {
        }
		
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id">编号</param>
        public PublicNews_base(int id)
        {
            // The id is stored before getModel runs, so loading already sees the requested id.
            _id = id;
            getModel();
        }
		
		/// <summary>
        /// 构造函数(通过DataRow构造)
        /// </summary>
        public PublicNews_base(DataRow dr)
        {
            getModel(dr);
        }
		
    	/// <summary>
    	/// Passes the connection to BaseModel and loads nothing.
    	/// </summary>
    	public PublicNews_base(System.Data.SqlClient.SqlConnection _Conn):base(_Conn)
    	{
    	}
		#endregion

		protected override void getImp(){
			model_imp= new PublicNews_base_Imp();
		}
		
		#region 属性
        /// <summary>
        /// news_title
        /// </summary>
        public string news_title
        {
        	get { return _news_title; }
            set{  _news_title = value;}
        }
        
        
        /// <summary>
        /// news_content
        /// </summary>
        public string news_content
        {
        	get { return _news_content; }
            set{  _news_content = value;}
        }
        
        
        /// <summary>
        /// 是否推送
        /// </summary>
        public bool news_alert
        {
            get { return _news_alert; }
            set{  this._news_alert = value;}
        }
        
        
        public int news_authority
        {
            get { return _news_authority; }
            set{  this._news_authority = value;}
        }
        
        
        public string news_startdate
        {
        	get { return _news_startdate; }
            set{  _news_startdate = value;}
        }
        
        
        public string news_endDate
        {
        	get { return _news_endDate; }
            set{  _news_endDate = value;}
        }
        
        
        /// <summary>
        /// 是否删除，0:未删除 1:已删除
        /// </summary>
        public bool dr
        {
        	// There is no setter: the value changes only when the base field _dr is written, for
        	// example by row mapping.
        	get { return _dr; }
        }
        
        
        /// <summary>
        /// 创建时间
        /// </summary>
        public string create_time
        {
        	get { return _create_time; }
            set{  _create_time = value;}
        }
        
        
        /// <summary>
        /// 最后修改时间
        /// </summary>
        public string lastmodified
        {
        	get { return _lastmodified; }
        }
        
        
		#endregion
        
        #region 字段名（同时只可用于WFC List）
        /// <summary>
        /// Has six members, one for each settable news property; dr, create_time and lastmodified
        /// are not listed.
        /// </summary>
        public enum fields
		{
            /// <summary>
			/// news_title
			/// </summary>
       		news_title,            
			/// <summary>
			/// news_content
			/// </summary>
       		news_content,            
			/// <summary>
			/// 是否推送
			/// </summary>
       		news_alert,            
       		news_authority,            
       		news_startdate,            
       		news_endDate,            
       }
       #endregion
    }
}
