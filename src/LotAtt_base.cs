/*
 * Defines the LotAtt_base model that carries one row's values. LotAtt_base_Imp does the database
 * work for it. Its constructors either start empty, load by id, load from a DataRow or take a
 * connection; getImp supplies the mapper the base class uses.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// LotAtt_base:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    ///
    [Serializable()]
    public class LotAtt_base : ZalviRo.Data.BaseObject.BaseModel
    {
        public LotAtt_base()
        { }
        /// <summary>
        /// Stores the key in the inherited _id before calling getModel, so that the load runs with
        /// the key already in place.
        /// </summary>
        public LotAtt_base(Int32 id)
        {
            this._id = id;
            getModel();
        }
        /// <summary>
        /// Fills the object from an existing row through getModel(dr) instead of querying by id.
        /// </summary>
        public LotAtt_base(DataRow dr)
        {
            getModel(dr);
        }
		public LotAtt_base(SqlConnection _Conn)
            : base(_Conn)
        {
 
        }
        
        /// <summary>
        /// Gives the base class this model's mapper, LotAtt_base_Imp.
        /// </summary>
        protected override void getImp()
        {
            model_imp = new LotAtt_base_Imp();
        }
        /// <summary>
        /// These fields are internal so that code in the same assembly can write them directly,
        /// bypassing the properties.
        /// </summary>
        internal Int32 _lotId;
        internal string _attName = String.Empty;
        internal Int32 _attType;
        internal Boolean _isList;
        internal Int32 _listId;
        internal Boolean _isOptional;
        internal string _createtime = String.Empty;

        #region 字段成员
        /// <summary>
        /// Values run from 0 to 6 and include operater but not createtime, lastmodified or dr.
        /// </summary>
        public enum fields
        {
            lotId=0,
            attName=1,
            attType=2,
            isList=3,
            listId=4,
            isOptional=5,
            operater=6,
       }
        
       
      

        #endregion

        #region  成员属性
         
        
       public Int32 lotId  
		{  
			get { return _lotId; } 
			set { _lotId = value; }   
		} 
	   public string attName  
		{  
			get { return _attName; } 
			set { _attName = value; }   
		} 
	   public Int32 attType  
		{  
			get { return _attType; } 
			set { _attType = value; }   
		} 
	   public Boolean isList  
		{  
			get { return _isList; } 
			set { _isList = value; }   
		} 
	   public Int32 listId  
		{  
			get { return _listId; } 
			set { _listId = value; }   
		} 
	   public Boolean isOptional  
		{  
			get { return _isOptional; } 
			set { _isOptional = value; }   
		} 
	   public Int32 operater  
		{  
			get { return _operater; } 
			set { _operater = value; }   
		} 
	   /// <summary>
	   /// Has no setter, so outside the assembly only a load can change it; _lastmodified is
	   /// inherited.
	   /// </summary>
	   public string lastmodified  
		{  
			get { return _lastmodified; }  
		} 
	   public string createtime  
		{  
			get { return _createtime; } 
			set { _createtime = value; }   
		} 
	   /// <summary>
	   /// Read-only like lastmodified; the backing _dr is inherited and is filled from the row.
	   /// </summary>
	   public Boolean dr  
		{  
			get { return _dr; }  
		} 
       #endregion
    }
}
