/*
 * Sku extends Sku_base with lot attribute values read through CustQuery code 200 and with a lookup
 * by SKU code through code 110. getValues scans the attribute rows and copies four recognised
 * attribute names into _productDate, _validDate, _batch and _entId, which the properties then
 * expose.
 */
namespace ZalviRo.wms.Data.Model
{
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;



[Serializable]
    
	public class Sku : Sku_base
	{
         private string _productDate;
        private string _validDate;
        private string _batch;
        private DataTable _skuValues;
        public Sku():base()
        {
        }
        public Sku(int id):base(id)
        {
            // Attribute values are fetched only when ID is positive after the base load.
            if (ID > 0)
                getValues(id); 
        }
        /// <summary>
        /// Sku_base() runs implicitly first; the load then uses code 110 with the code in slot 0.
        /// getValues is not called here, so batch and the dates stay null.
        /// </summary>
        public Sku(string skuCode)
        {
            cmdParameters[0] = skuCode;
            this.getModel(110);

        }
        public Sku(DataRow dr) : base(dr) { }
        protected override void getImp()
        {
            model_imp = new Sku_Imp();
        }
        /// <summary>
        /// _entId starts empty rather than null and can also be set directly; the other three
        /// values have no setters.
        /// </summary>
        private string _entId="";
        public string EntId
        {
            get { return _entId; }
            set { _entId = value; }
        }
        public DataTable getValues(int skuId)
        {
            cmdParameters[0] = skuId;
            DataTable dt = CustQuery(200).Tables[0];
            // Each row needs attName and value columns. Rows with other names are skipped, and
            // when a name repeats, the last row's value is kept.
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["attName"].ToString().Equals("生产日期"))
                {
                    _productDate = dr["value"].ToString();
                }
                else if (dr["attName"].ToString().Equals("到期日期"))
                {
                    _validDate = dr["value"].ToString();
                }
                else if (dr["attName"].ToString().Equals("厂家批次"))
                {
                    _batch = dr["value"].ToString();
                }
                else if (dr["attName"].ToString().Equals("货主"))
                {
                    _entId = dr["value"].ToString();
                }
            }
            return dt;
        }
        public string batch
        {
            get { return _batch; }
        }
        public string ValidDate
        {
            get { return _validDate; }
        }
        public string ProductDate
        {
            get { return _productDate; }
        }
    }
}
