/*
 * Holds one storage-location row for the BaseModel data layer: two location id strings and an
 * owner code, integer warehouse, channel, shelf, layer and column positions, the integers elabId
 * and elabAddress, decimal size and weight, many integer type and state codes, decimal x, y and z,
 * a port, a part and a bigPart string. Construction follows the same four paths as the other
 * models: empty, loaded by id, copied from a DataRow, or bound to a SqlConnection. getImp names
 * WmsLocation_base_Imp as the implementation object. Operator, last-modified and dr come from
 * BaseModel and are exposed here, with the last two read-only.
 */
using System.Data;

using System.Data.SqlClient;


using System;


using ZalviRo.Data.BaseObject;





namespace ZalviRo.wms.Data.Model
{
   [Serializable]
   public class WmsLocation_base:BaseModel
   {
      internal string _locationId=string.Empty;
      /// <summary>
      /// Kept as a separate string from _locationId; this class never derives one from the other,
      /// so changing one leaves the other as it was.
      /// </summary>
      internal string _locationId128=string.Empty;
      internal string _ownerCode=string.Empty;
      /// <summary>
      /// warehouse, channel, shelf, layer and col are independent ints that start at 0 and accept
      /// any int value, including negative ones, since nothing here checks a range.
      /// </summary>
      internal int _warehouse;
      internal int _channel;
      internal int _shelf;
      internal int _layer;
      internal int _col;
      internal int _elabId;
      internal int _elabAddress;
      /// <summary>
      /// Height, width, length and weight are decimal, so fractional values are stored without
      /// binary floating-point rounding.
      /// </summary>
      internal decimal _height;
      internal decimal _width;
      internal decimal _length;
      internal decimal _weight;
      internal int _port;
      internal int _part;
      /// <summary>
      /// goodsType through storeType are bare int codes; this class defines no meaning or allowed
      /// values for them.
      /// </summary>
      internal int _goodsType;
      internal int _whType;
      internal int _whGoodsType;
      internal int _whVolType;
      internal int _volType;
      internal int _ABC;
      internal int _state;
      internal int _tranState;
      internal int _transLine;
      /// <summary>
      /// x, y and z are decimals starting at 0, kept apart from the integer shelf, layer and col
      /// values above.
      /// </summary>
      internal decimal _x;
      internal decimal _y;
      internal decimal _z;
      internal int _storeType;
      /// <summary>
      /// Declared after storeType, but its property and its enum entry sit between part and
      /// goodsType.
      /// </summary>
      internal string _bigPart=string.Empty;
      internal string _createtime=string.Empty;




     public WmsLocation_base():base()
	 {}

     public WmsLocation_base(int id):base()
	 {
		// _id is set first, so getModel() has the key when it loads.
		_id = id;
		getModel();
	 }

     public WmsLocation_base(System.Data.DataRow dr):base()
	 {
		getModel(dr);
	 }

     /// <summary>
     /// Only binds the connection: strings stay empty and numbers stay 0 until set.
     /// </summary>
     public WmsLocation_base(SqlConnection _Conn):base(_Conn)
	 {}

   protected override void getImp()
	{
		// A subclass can override this to supply a different implementation object.
		model_imp = new WmsLocation_base_Imp();
	}


		
      public string locationId
      {
          get{ return _locationId; } 
          set{ _locationId = value;   }
      }
	
      public string locationId128
      {
          get{ return _locationId128; } 
          set{ _locationId128 = value;   }
      }
	
      public string ownerCode
      {
          get{ return _ownerCode; } 
          set{ _ownerCode = value;   }
      }
	
      public int warehouse
      {
          get{ return _warehouse; } 
          set{ _warehouse = value;   }
      }
	
      public int channel
      {
          get{ return _channel; } 
          set{ _channel = value;   }
      }
	
      public int shelf
      {
          get{ return _shelf; } 
          set{ _shelf = value;   }
      }
	
      public int layer
      {
          get{ return _layer; } 
          set{ _layer = value;   }
      }
	
      public int col
      {
          get{ return _col; } 
          set{ _col = value;   }
      }
	
      public int elabId
      {
          get{ return _elabId; } 
          set{ _elabId = value;   }
      }
	
      public int elabAddress
      {
          get{ return _elabAddress; } 
          set{ _elabAddress = value;   }
      }
	
      public decimal height
      {
          get{ return _height; } 
          set{ _height = value;   }
      }
	
      public decimal width
      {
          get{ return _width; } 
          set{ _width = value;   }
      }
	
      public decimal length
      {
          get{ return _length; } 
          set{ _length = value;   }
      }
	
      public decimal weight
      {
          get{ return _weight; } 
          set{ _weight = value;   }
      }
	
      public int port
      {
          get{ return _port; } 
          set{ _port = value;   }
      }
	
      public int part
      {
          get{ return _part; } 
          set{ _part = value;   }
      }
	
      /// <summary>
      /// bigPart is a string, unlike the integer part next to it, so the two are not
      /// interchangeable.
      /// </summary>
      public string bigPart
      {
          get{ return _bigPart; } 
          set{ _bigPart = value;   }
      }
	
      public int goodsType
      {
          get{ return _goodsType; } 
          set{ _goodsType = value;   }
      }
	
      public int whType
      {
          get{ return _whType; } 
          set{ _whType = value;   }
      }
	
      public int whGoodsType
      {
          get{ return _whGoodsType; } 
          set{ _whGoodsType = value;   }
      }
	
      public int whVolType
      {
          get{ return _whVolType; } 
          set{ _whVolType = value;   }
      }
	
      public int volType
      {
          get{ return _volType; } 
          set{ _volType = value;   }
      }
	
      public int ABC
      {
          get{ return _ABC; } 
          set{ _ABC = value;   }
      }
	
      public int state
      {
          get{ return _state; } 
          set{ _state = value;   }
      }
	
      public int tranState
      {
          get{ return _tranState; } 
          set{ _tranState = value;   }
      }
	
      public int transLine
      {
          get{ return _transLine; } 
          set{ _transLine = value;   }
      }
	
      public decimal x
      {
          get{ return _x; } 
          set{ _x = value;   }
      }
	
      public decimal y
      {
          get{ return _y; } 
          set{ _y = value;   }
      }
	
      public decimal z
      {
          get{ return _z; } 
          set{ _z = value;   }
      }
	
      public int storeType
      {
          get{ return _storeType; } 
          set{ _storeType = value;   }
      }
	
      /// <summary>
      /// Reads and writes the base-class field _operater.
      /// </summary>
      public int operater
      {
          get{ return _operater; } 
          set{ _operater = value;   }
      }
	
      /// <summary>
      /// There is no setter, so lastmodified and dr can be read but not assigned through this
      /// class.
      /// </summary>
      public string lastmodified
      {
          get{ return _lastmodified; } 
      }
	
      public string createtime
      {
          get{ return _createtime; } 
          set{ _createtime = value;   }
      }
	
      public bool dr
      {
          get{ return _dr; } 
      }


	///<Summary>
	///供程序中的快速访问代码而设
	///Eg:WmsLocation_base.fields.name
	///</Summary>
	public enum fields
	{
       /// <summary>
       /// Indices follow the property order, not the field order: for example bigPart is 16, after
       /// part at 15 and before goodsType at 17.
       /// </summary>
       locationId                                                   ,//Index:0
       locationId128                                                ,//Index:1
       ownerCode                                                    ,//Index:2
       warehouse                                                    ,//Index:3
       channel                                                      ,//Index:4
       shelf                                                        ,//Index:5
       layer                                                        ,//Index:6
       col                                                          ,//Index:7
       elabId                                                       ,//Index:8
       elabAddress                                                  ,//Index:9
       height                                                       ,//Index:10
       width                                                        ,//Index:11
       length                                                       ,//Index:12
       weight                                                       ,//Index:13
       port                                                         ,//Index:14
       part                                                         ,//Index:15
       bigPart                                                      ,//Index:16
       goodsType                                                    ,//Index:17
       whType                                                       ,//Index:18
       whGoodsType                                                  ,//Index:19
       whVolType                                                    ,//Index:20
       volType                                                      ,//Index:21
       ABC                                                          ,//Index:22
       state                                                        ,//Index:23
       tranState                                                    ,//Index:24
       transLine                                                    ,//Index:25
       x                                                            ,//Index:26
       y                                                            ,//Index:27
       z                                                            ,//Index:28
       storeType                                                    ,//Index:29
       /// <summary>
       /// The last index is 30, giving 31 entries; createtime, lastmodified and dr are not
       /// included.
       /// </summary>
       operater                                                      //Index:30
	}

   }
}
