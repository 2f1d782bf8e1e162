/*
 * Model class that installs WmsOutDesk_Imp and offers desk lookups by name, type, state or color.
 * Each method fills the parameter slots it needs, storing enums as ints, before running its
 * numbered query, operation or getModel code.
 */
using System;
using System.Data;
using ZalviRo.Utils;
using ZalviRo.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class WmsOutDesk : WmsOutDesk_base
    {
        public WmsOutDesk() : base() { }
        public WmsOutDesk(int id) : base(id) { }
        public WmsOutDesk(DataRow dr) : base(dr) { }
        protected override void getImp()
        {
            this.model_imp = new WmsOutDesk_Imp();
        }
        public DataSet QueryByName(string name)
        {
            this.cmdParameters[0] = name;
            return this.CustQuery(100);
        }
        /// <summary>
        /// 获取一个指定状态的随机工作台
        /// </summary>
        public WmsOutDesk getRandomDesk(enumDeskState state, enumDeskType deskType = enumDeskType.默认工作台)
        {
            WmsOutDesk model = new WmsOutDesk() ; 
            cmdParameters[0] = (int)state ;
            cmdParameters[1] = (int)deskType ;
            DataTable dt = this.CustQuery(200).Tables[0];
            Random rndom = new Random();
            // Random.Next(0, n) returns a value from 0 to n-1, so with three desks the loop
            // returns one of the three rows. With no rows it returns 0, the loop never runs, and
            // the fresh empty model is returned.
            int tmp = rndom.Next(0, dt.Rows.Count);
            int i = 0;
            foreach(DataRow dr in dt.Rows) {   
                if (i == tmp)
                {
                    return new WmsOutDesk(dr);
                }
                i++;
            }
            return model;
        }
        public void restDeskStatus(enumDeskState state, enumDeskType deskType = enumDeskType.默认工作台)
        {
            cmdParameters[0] = (int)state;
            cmdParameters[1] = (int)deskType;
            // A failure is written to the log and swallowed, so callers get no signal of it.
            try
            {
                this.CustOper(300);
            }
            catch(Exception er){
                LogHelper.WriteLog(this.GetType(), er);
            }
        }
        public DataTable getDeskList(enumDeskType  deskType)
        {
            cmdParameters[0] = (int)deskType ;
            return this.CustQuery(400).Tables[0];
        }
        public WmsOutDesk getDeskObjByColor(int color)
        {
            cmdParameters[0] = color;
            // getModel(500) loads the desk for the color into this object; its ID is then used to
            // build and return a separate instance.
            this.getModel(500);
            return new WmsOutDesk( this.ID);
        }
        public DataTable getDeskByColor(int color)
        {
            cmdParameters[0] = color;
            return this.CustQuery(500).Tables[0];
        }
    }
}
