/*
 * Lesson category model that loads through LessonCategory_Imp and lists its active lessons by
 * running custom query 100 keyed on its own id.
 */
using System;
using ZalviRo.Data.BaseObject;
using System.Data;

namespace ZalviRo.wms.Data.Model
{
	[Serializable]
    public class LessonCategory:LessonCategory_base
    {
    
    	#region 构造函数
        public LessonCategory()
        {
        }
		
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id">分类ID</param>
        public LessonCategory(int id):base(id)
        {
        }
		#endregion
		
		public DataTable GetActivedLessonsByCat(){
		 // Slot 0 must hold the id before the query runs; only the first result table is returned.
		 cmdParameters[0]=_id;
		 DataTable dt=CustQuery(100).Tables[0];				
		 return dt;
		}
		
		protected override void getImp()
        {
            model_imp = new LessonCategory_Imp();
        }
    }
}
