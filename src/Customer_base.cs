/*
 * Customer_base holds one customer record's fields behind properties and leaves loading and saving
 * to BaseModel, working through the object that getImp stores in model_imp. The int constructor
 * sets _id before getModel so the load knows which row to fetch. The DataRow constructor fills the
 * fields from a row already read.
 */
namespace ZalviRo.wms.Data.Model
{
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;


    [Serializable]

	public class Customer_base: BaseModel
	{
        internal string _customerId=string.Empty;
        internal int _custType;
        internal int _pickType;
        internal int _pickGroup;
        internal int _pickStartOn;
        internal string _createtime=string.Empty;
                
        public Customer_base(){}
        public Customer_base(int id)
        {
            this._id = id;
            getModel();
        }
		public Customer_base(DataRow dr)
		{
			getModel(dr);
		}

		public Customer_base(SqlConnection _Conn):base(_Conn)
		{
			
		}

		/// <summary>
		/// Customer overrides this to install Customer_Imp in place of the base implementation.
		/// </summary>
		protected override void getImp()
		{
			model_imp = new Customer_base_Imp();
		}


		
		public string customerId
		{
			get{return _customerId;}
			set{_customerId = value;}
		}
		

		
		public int custType
		{
			get{return _custType;}
			set{_custType = value;}
		}
		

		
		public int pickType
		{
			get{return _pickType;}
			set{_pickType = value;}
		}
		

		
		public int pickGroup
		{
			get{return _pickGroup;}
			set{_pickGroup = value;}
		}
		

		
		public int pickStartOn
		{
			get{return _pickStartOn;}
			set{_pickStartOn = value;}
		}
		

        public int operater
        {
            get { return _operater; }
            set { _operater = value; }
        }
    
    
        /// <summary>
        /// lastmodified and dr have no setters here, so they change only through the inherited
        /// fields.
        /// </summary>
        public string lastmodified
        {
            get { return _lastmodified; }
        }
        
		public string createtime
		{
			get{return _createtime;}
			set{_createtime = value;}
		}
		

        public bool dr
        {
            get { return _dr; }
        }
        /// <summary>
        /// Names the settable fields in declaration order, from customerId = 0 to operater = 5;
        /// createtime, lastmodified and dr are not listed.
        /// </summary>
        public enum fields : int
        {
            customerId,custType,pickType,pickGroup,pickStartOn,operater
        }

    }
}
