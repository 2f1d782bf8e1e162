/*
 * Sku_base holds one SKU record's codes, name, owner, goods id, lot id and barcode behind
 * properties, and leaves persistence to BaseModel through the Sku_base_Imp that getImp installs.
 * The int constructor sets _id before getModel so the load targets that row. The DataRow
 * constructor fills the fields from a row already read.
 */
namespace ZalviRo.wms.Data.Model
{
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;


    [Serializable]

	public class Sku_base: BaseModel
	{
        internal string _skuCode=string.Empty;
        internal string _skuName=string.Empty;
        internal string _ownerCode=string.Empty;
        internal string _goodsId=string.Empty;
        internal int _lotId;
        internal string _barcode=string.Empty;
        internal string _createtime=string.Empty;
                
        public Sku_base(){}
        /// <summary>
        /// Sku(int) builds on this and then fetches attribute values only if the load leaves ID
        /// positive.
        /// </summary>
        public Sku_base(int id)
        {
            this._id = id;
            getModel();
        }
		public Sku_base(DataRow dr)
		{
			getModel(dr);
		}

		public Sku_base(SqlConnection _Conn):base(_Conn)
		{
			
		}

		/// <summary>
		/// Sku overrides this to install Sku_Imp.
		/// </summary>
		protected override void getImp()
		{
			model_imp = new Sku_base_Imp();
		}


		
		public string skuCode
		{
			get{return _skuCode;}
			set{_skuCode = value;}
		}
		

		
		public string skuName
		{
			get{return _skuName;}
			set{_skuName = value;}
		}
		

		
		public string ownerCode
		{
			get{return _ownerCode;}
			set{_ownerCode = value;}
		}
		

		
		public string goodsId
		{
			get{return _goodsId;}
			set{_goodsId = value;}
		}
		

		
		public int lotId
		{
			get{return _lotId;}
			set{_lotId = value;}
		}
		

		
		public string barcode
		{
			get{return _barcode;}
			set{_barcode = value;}
		}
		

        public int operater
        {
            get { return _operater; }
            set { _operater = value; }
        }
    
    
        public string lastmodified
        {
            get { return _lastmodified; }
        }
        
		public string createtime
		{
			get{return _createtime;}
			set{_createtime = value;}
		}
		

        public bool dr
        {
            get { return _dr; }
        }
        /// <summary>
        /// Ordinals go from skuCode = 0 to operater = 6; createtime, lastmodified and dr are not
        /// included.
        /// </summary>
        public enum fields : int
        {
            skuCode,skuName,ownerCode,goodsId,lotId,barcode,operater
        }

    }
}
