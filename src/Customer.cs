/*
 * Customer adds named data calls on top of Customer_base and installs Customer_Imp as its
 * implementation object. Each call stores its arguments in cmdParameters slots and then runs
 * CustQuery or CustOper with a numeric code that picks the statement, so slot order and codes have
 * to match that implementation.
 */
namespace ZalviRo.wms.Data.Model
{
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;


    
    [Serializable]
    
	public class Customer : Customer_base
	{
        public Customer()
            : base()
        {
            
        }
        public Customer(int id)
            : base(id)
        {

        }
        public Customer(DataRow dr) : base(dr) { }
        protected override void getImp()
        {
            model_imp = new Customer_Imp();
        }
        public DataSet QueryByName(string name)
        {
            cmdParameters[0] = name;
            return CustQuery(100);
        }
        public int synCustomer()
        {
            return CustOper(200);
        }
        public int updateJdGroup(string whereStr,int group)
        {
            // Slot 0 holds whereStr and slot 1 the group number for code 300.
            cmdParameters[0] = whereStr;
            cmdParameters[1] = group;
            return CustOper(300);
        }

        public int updateJdHourPoint(string whereStr,int point)
        {
            cmdParameters[0] = whereStr;
            cmdParameters[1] = point;
            return CustOper(400);
        }
	}
	
}
