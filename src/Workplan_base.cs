/*
 * Workplan_base holds one work plan's employee and date behind properties and leaves persistence
 * to BaseModel through the Workplan_base_Imp that getImp installs. The int constructor sets _id
 * and then calls getModel, which Workplan also relies on after changing _id.
 */
namespace ZalviRo.wms.Data.Model
{
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;


    [Serializable]

	public class Workplan_base: BaseModel
	{
        internal int _wp_emp;
        /// <summary>
        /// The date is held as a string and compared as given in Workplan's date queries.
        /// </summary>
        internal string _wp_date=string.Empty;
        internal string _create_time=string.Empty;
                
        public Workplan_base(){}
        public Workplan_base(int id)
        {
            this._id = id;
            getModel();
        }
		public Workplan_base(DataRow dr)
		{
			getModel(dr);
		}

		public Workplan_base(SqlConnection _Conn):base(_Conn)
		{
			
		}

		protected override void getImp()
		{
			model_imp = new Workplan_base_Imp();
		}


		
		public string wp_date
		{
			get{return _wp_date;}
			set{_wp_date = value;}
		}
		

        
		public int wp_emp
		{
			get{return _wp_emp;}
			set{_wp_emp = value;}
		}
		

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
        /// <summary>
        /// Ordinals are wp_date = 0, wp_emp = 1, operater = 2, an order that differs from the field
        /// declarations above.
        /// </summary>
        public enum fields : int
        {
            wp_date,wp_emp,operater
        }

    }
}
