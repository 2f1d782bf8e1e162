/*
 * Vehicle model with lookup helpers. Each helper fills cmdParameters with its arguments,
 * converting status enums to their integer values, and runs a numbered CustQuery through the
 * TmsViechle_Imp object that getImp installs in place of the base class's implementation.
 */
using System;
using System.Data;

using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

using System.Data.SqlClient;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class TmsViechle : TmsViechle_base
    {
        #region constructor

        public TmsViechle()
            : base()
        { }

        public TmsViechle(string viechleNo)
            : base()
        {
            // Loads the vehicle by its number through operation 10 rather than by numeric id.
            cmdParameters[0] = viechleNo;
            getModel(10);
        }

        public TmsViechle(int id)
            : base(id)
        {
        }

        public TmsViechle(DataRow dr)
            : base(dr)
        { }

        #endregion

        protected override void getImp()
        {
            model_imp = new TmsViechle_Imp();
        }

        #region User Methods

        public DataSet QueryByName(string name)
        {
            cmdParameters[0] = name;
            return CustQuery(100);
        }


        public DataTable queryByStatus(enumViechleStatus status, enumViechleTransStatus tranState)
        {
            cmdParameters[0] = (int)status;
            cmdParameters[1] = (int)tranState;
            return CustQuery(200).Tables[0];
        }
        /// <summary>
        /// This overload filters by status only and uses operation 201 instead of 200.
        /// </summary>
        public DataTable queryByStatus(enumViechleStatus status)
        {
            cmdParameters[0] = (int)status;
            return CustQuery(201).Tables[0];
        }

        #endregion
    }
}
