/*
 * Wave rule model: binds WaveRule_Imp, runs custom queries by name or by rule type, fetches the
 * active rule for a type, and marks a stored rule active with a new interval and operator. Each
 * method loads its arguments into cmdParameters slots before calling CustQuery or CustOper, so the
 * slot order must match what the implementation reads.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;


namespace ZalviRo.wms.Data.Model
{
    [Serializable()]
    public class WaveRule : WaveRule_base
    {
        public WaveRule() : base() { }
        public WaveRule(int id) : base(id) { }
        public WaveRule(System.Data.DataRow dr) : base(dr) { }
      
        protected override void getImp()
        {
            this.model_imp = new WaveRule_Imp();
        }
       public DataSet QueryByName(string name)
        {
            this.cmdParameters[0] = name;
            return this.CustQuery(100);
        }

       /// <summary>
       /// Runs CustOper(200) with the type in slot 0 before changing the rule, without checking its
       /// result; returns false when the id has no stored rule or when the update changes no rows.
       /// </summary>
       public bool setCurrentRule(int id,int interVal,int type,int operater)
       {
           this.cmdParameters[0] = type;
           WaveRule wr = new WaveRule(id);
           // the constructor keeps the id it is given: only a rule that was read has a createtime
           if (wr.ID > 0 && wr.createtime != String.Empty)
           {
               CustOper(200);
               wr.interval = interVal;
               wr.operater = operater;
               wr.active = true;
               if (wr.Update() > 0)
               {
                   return true; 
               }
           }
           return false;
       }

       /// <summary>
       /// Never returns null: if query 300 gives no row, the result is a new unsaved rule carrying
       /// only the type.
       /// </summary>
       public WaveRule getCurrentActiveRule(enumWaveRuleType enumWaveRuleType)
       {
           this.cmdParameters[0] = (int)enumWaveRuleType;
           DataTable dt = CustQuery(300).Tables[0];
           foreach (DataRow dr in dt.Rows)
           {
               return new WaveRule(dr); 
           }
           WaveRule wr = new WaveRule();
           wr.type = (int)enumWaveRuleType;
           return wr;
       }

       public DataTable queryByType( enumWaveRuleType enumWaveRuleType)
       {
           this.cmdParameters[0] = (int)enumWaveRuleType;
           return this.CustQuery(400).Tables[0];
           
       }
    }
}
