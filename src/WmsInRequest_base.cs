/*
 * Base model holding the inbound request's columns as internal fields, each exposed by a plain
 * get/set property. The constructor used decides how it is filled: by id through getModel(), from
 * a DataRow through getModel(dr), or through the base constructor taking a SqlConnection.
 * operater, lastmodified and dr read members declared outside this class, and the last two have no
 * setter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;
namespace ZalviRo.wms.Data.Model
{
    [Serializable]   
    public class WmsInRequest_base : BaseModel
    {   
        /// <summary>
        /// String fields start as string.Empty rather than null, so an unfilled object returns
        /// empty text; int fields start at 0.
        /// </summary>
        internal string _orderNo = string.Empty;
        internal int _orderType;
        internal string _orderTypeName = string.Empty;
        internal int _venderNo;
        internal string _venderId = string.Empty;
        internal string _vender = string.Empty;
        internal string _ownerCode = string.Empty;
        internal string _owner = string.Empty;
        internal int _state;
        internal string _orderDate = string.Empty;
        internal string _description = string.Empty;
        internal string _createtime = string.Empty;
    	public WmsInRequest_base()
    	{
    	}

        /// <summary>
        /// _id is set before getModel() so the load has the id to work with.
        /// </summary>
        public WmsInRequest_base(int id)
        {
            _id = id;
            getModel();
        }

        public WmsInRequest_base(DataRow dr)
        {
            getModel(dr);
        }

        public WmsInRequest_base(SqlConnection _Conn)
            : base(_Conn)
        {

        }

        /// <summary>
        /// Installs WmsInRequest_base_Imp as model_imp; WmsInRequest overrides this with its own
        /// implementation.
        /// </summary>
        protected override void getImp()
        {
            model_imp = new WmsInRequest_base_Imp();
        }

        /// <summary>
        /// Lists operater, whose field is not declared in this class, and has no entry for
        /// createtime.
        /// </summary>
        public enum fields
        {
            orderNo,
            orderType,
            orderTypeName,
            venderNo,
            venderId,
            vender,
            ownerCode,
            owner,
            state,
            orderDate,
            description,
            operater
        }   


        public string orderNo
        {   
            get{ return _orderNo; }
            set{ _orderNo=value; }
        }


        public int orderType
        {   
            get{ return _orderType; }
            set{ _orderType=value; }
        }


        public string orderTypeName
        {   
            get{ return _orderTypeName; }
            set{ _orderTypeName=value; }
        }


        public int venderNo
        {   
            get{ return _venderNo; }
            set{ _venderNo=value; }
        }


        public string venderId
        {   
            get{ return _venderId; }
            set{ _venderId=value; }
        }


        public string vender
        {   
            get{ return _vender; }
            set{ _vender=value; }
        }


        public string ownerCode
        {   
            get{ return _ownerCode; }
            set{ _ownerCode=value; }
        }


        public string owner
        {   
            get{ return _owner; }
            set{ _owner=value; }
        }


        public int state
        {   
            get{ return _state; }
            set{ _state=value; }
        }


        public string orderDate
        {   
            get{ return _orderDate; }
            set{ _orderDate=value; }
        }


        public string description
        {   
            get{ return _description; }
            set{ _description=value; }
        }


        /// <summary>
        /// Wraps _operater, which is declared outside this class.
        /// </summary>
        public int operater
        {   
            get{ return _operater; }
            set{ _operater=value; }
        }
        /// <summary>
        /// No setter, unlike most properties here; the same holds for dr below.
        /// </summary>
        public string lastmodified
        {
            get{ return _lastmodified; }
        }

        public string createtime
        {   
            get{ return _createtime; }
            set{ _createtime=value; }
        }
  
        public bool dr
        {   
            get{ return _dr; }
        }


    }
}
