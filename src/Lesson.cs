/*
 * Lesson model that supplies its implementation object and adds three wrappers. Each wrapper
 * stores one integer in shared parameter slot 0 and then runs base operation code 100, 200 or 300.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// t_lesson表的映射,用于增创改查该表的记录
	/// </summary>
    [Serializable]
    public class Lesson : Lesson_base
    {
        public Lesson()
            : base()
        {
        }

        public Lesson(int id)
            : base(id)
        {
        }

        public DataTable GetActivedLessonsByCat(int catId)
        {
            // Slot 0 is shared by all three wrappers, so each one overwrites it right before its
            // own call.
            cmdParameters[0] = catId;
            // Only the first table of the returned DataSet is passed back to the caller.
            return this.CustQuery(100).Tables[0];
        }

        protected override void getImp()
        {
            this.model_imp = new Lesson_Imp();
        }

        public DataTable GetEmpByLesson(int lesson)
        {
            cmdParameters[0] = lesson;
            return this.CustQuery(200).Tables[0];
        }

        public int Delete(int lesson)
        {
            cmdParameters[0] = lesson;
            return this.CustOper(300);
        }
    }

}
