/*
 * Holds one training record: integer lesson and student values, a score, a passed flag and a pass
 * date kept as a string. Instances are built empty, from a connection, from a DataRow, or by id.
 * With an id, _id is set first so getModel() can load that record. dr and lastmodified come from
 * BaseModel and are read-only here.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class TrainingDetail_base : BaseModel
    {
        #region fields
        /// <summary>
        /// train_lesson and train_student are plain Int32 values, and no Lesson_base object is held
        /// here.
        /// </summary>
        internal Int32 _train_lesson;
        internal Int32 _train_student;
        internal Int32 _train_score;
        /// <summary>
        /// _train_passed and _train_passedDate are separate fields; nothing in this class keeps
        /// them in step, so setting one leaves the other unchanged.
        /// </summary>
        internal Boolean _train_passed;
        internal String _train_passedDate = String.Empty;
        internal String _create_time = String.Empty;

        #endregion
        #region construct
        public TrainingDetail_base() { }

        public TrainingDetail_base(int id)
        {
            _id = id;
            getModel();

        }

        /// <summary>
        /// The field values come from the given row through getModel(dr).
        /// </summary>
        public TrainingDetail_base(DataRow dr)
        {
            getModel(dr);
        }

        public TrainingDetail_base(SqlConnection _Conn)
            : base(_Conn)
        {
        }

        protected override void getImp()
        {
            model_imp = new Data.Model.TrainingDetail_base_Imp();
        }

        #endregion

        #region properties
        public Int32 train_lesson
        {
            get { return _train_lesson; }
            set
            {
                _train_lesson = value;
            }
        }
        public Int32 train_student
        {
            get { return _train_student; }
            set
            {
                _train_student = value;
            }
        }
        public Int32 train_score
        {
            get { return _train_score; }
            set
            {
                _train_score = value;
            }
        }
        public Boolean train_passed
        {
            get { return _train_passed; }
            set
            {
                _train_passed = value;
            }
        }
        public String train_passedDate
        {
            get { return _train_passedDate; }
            set
            {
                _train_passedDate = value;
            }
        }
        public Boolean dr
        {
            get
            {
                return _dr;
            }
        }
        public Int32 operater
        {
            get
            {
                return _operater;
            }
            set
            {
                _operater = value;
            }
        }
        public String create_time
        {
            get { return _create_time; }
            set
            {
                _create_time = value;
            }
        }
        public String lastmodified
        {
            get { return _lastmodified; }
        }
        #endregion


        /// <summary>
        /// Six members mirror the settable properties, with create_time left out.
        /// </summary>
        public enum fields
        {
            train_lesson,
            train_student,
            train_score,
            train_passed,
            train_passedDate,
            operater,
        }
    }
}
