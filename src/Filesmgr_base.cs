/*
 * Filesmgr_base holds one file record's links to a project, project detail, employee and
 * department plus its type and text fields, all behind properties. Loading goes through BaseModel
 * using the Filesmgr_base_Imp instance that getImp sets. The int constructor sets _id and then
 * calls getModel, while the DataRow constructor fills the fields from a row already read.
 */
namespace ZalviRo.wms.Data.Model
{
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;


    [Serializable]

	public class Filesmgr_base: BaseModel
	{
        /// <summary>
        /// The field names mix cases (_File_type, _file_Dept, _file_dest), and each property keeps
        /// its field's exact spelling, so match it when referring to a member by name.
        /// </summary>
        internal int _File_type;
        internal int _File_Project;
        internal int _File_ProjectDetail;
        internal int _File_Emp;
        internal int _file_Dept;
        internal string _file_dest=string.Empty;
        internal string _File_Desc=string.Empty;
        /// <summary>
        /// create_time starts empty and has a setter, unlike lastmodified.
        /// </summary>
        internal string _create_time=string.Empty;
                
        public Filesmgr_base(){}
        public Filesmgr_base(int id)
        {
            this._id = id;
            getModel();
        }
		public Filesmgr_base(DataRow dr)
		{
			getModel(dr);
		}

		public Filesmgr_base(SqlConnection _Conn):base(_Conn)
		{
			
		}

		protected override void getImp()
		{
			model_imp = new Filesmgr_base_Imp();
		}


		
		public int File_type
		{
			get{return _File_type;}
			set{_File_type = value;}
		}
		

		
		public int File_Project
		{
			get{return _File_Project;}
			set{_File_Project = value;}
		}
		

		
		public int File_ProjectDetail
		{
			get{return _File_ProjectDetail;}
			set{_File_ProjectDetail = value;}
		}
		

		
		public int File_Emp
		{
			get{return _File_Emp;}
			set{_File_Emp = value;}
		}
		

		
		public int file_Dept
		{
			get{return _file_Dept;}
			set{_file_Dept = value;}
		}
		

		
		public string file_dest
		{
			get{return _file_dest;}
			set{_file_dest = value;}
		}
		

		
		public string File_Desc
		{
			get{return _File_Desc;}
			set{_File_Desc = value;}
		}
		

        /// <summary>
        /// dr is read-only here and changes only through the inherited field.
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
        /// <summary>
        /// Ordinals run from File_type = 0 to operater = 7; create_time, lastmodified and dr are
        /// left out.
        /// </summary>
        public enum fields : int
        {
            File_type,File_Project,File_ProjectDetail,File_Emp,file_Dept,file_dest,File_Desc,operater
        }

    }
}
