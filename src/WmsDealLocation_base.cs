/*
 * Holds one record with a source and a target location, goods id, batch, product and valid dates,
 * two counts, manufacturer, state, checker, description, print count and finish time for the
 * BaseModel data layer. Dates and times are kept as strings, quantities as decimals, and state,
 * checkBy and printCnt as plain integers. The four constructors give an empty object, one loaded
 * by id, one filled from a DataRow, or one bound to a SqlConnection. getImp chooses
 * WmsDealLocation_base_Imp to do the database work. Operator, last-modified and dr live in the
 * base class and are only exposed here.
 */
using System.Data;

using System.Data.SqlClient;


using System;


using ZalviRo.Data.BaseObject;





namespace ZalviRo.wms.Data.Model
{
   [Serializable]
   public class WmsDealLocation_base:BaseModel
   {
      internal string _locationFrom=string.Empty;
      internal string _locationTo=string.Empty;
      internal string _goodsId=string.Empty;
      internal string _batch=string.Empty;
      internal string _productDate=string.Empty;
      internal string _validDate=string.Empty;
      /// <summary>
      /// count and outCount are separate decimals, and nothing in this class checks one against the
      /// other.
      /// </summary>
      internal decimal _count;
      internal decimal _outCount;
      internal string _manufacturer=string.Empty;
      internal int _state;
      internal int _checkBy;
      internal string _description=string.Empty;
      internal int _printCnt;
      /// <summary>
      /// Finish time is a string like the other dates, so no date parsing or validation happens
      /// here.
      /// </summary>
      internal string _finishedTime=string.Empty;
      internal string _createtime=string.Empty;




     public WmsDealLocation_base():base()
	 {}

     /// <summary>
     /// Setting _id before getModel() gives the load its key.
     /// </summary>
     public WmsDealLocation_base(int id):base()
	 {
		_id = id;
		getModel();
	 }

     public WmsDealLocation_base(System.Data.DataRow dr):base()
	 {
		getModel(dr);
	 }

     /// <summary>
     /// Only binds the connection: strings stay empty and numbers stay 0 until they are assigned.
     /// </summary>
     public WmsDealLocation_base(SqlConnection _Conn):base(_Conn)
	 {}

   protected override void getImp()
	{
		// A subclass may override this to supply its own implementation, as the GoodsBarCode model
		// does.
		model_imp = new WmsDealLocation_base_Imp();
	}


		
      public string locationFrom
      {
          get{ return _locationFrom; } 
          set{ _locationFrom = value;   }
      }
	
      public string locationTo
      {
          get{ return _locationTo; } 
          set{ _locationTo = value;   }
      }
	
      public string goodsId
      {
          get{ return _goodsId; } 
          set{ _goodsId = value;   }
      }
	
      public string batch
      {
          get{ return _batch; } 
          set{ _batch = value;   }
      }
	
      public string productDate
      {
          get{ return _productDate; } 
          set{ _productDate = value;   }
      }
	
      public string validDate
      {
          get{ return _validDate; } 
          set{ _validDate = value;   }
      }
	
      public decimal count
      {
          get{ return _count; } 
          set{ _count = value;   }
      }
	
      public decimal outCount
      {
          get{ return _outCount; } 
          set{ _outCount = value;   }
      }
	
      public string manufacturer
      {
          get{ return _manufacturer; } 
          set{ _manufacturer = value;   }
      }
	
      public int state
      {
          get{ return _state; } 
          set{ _state = value;   }
      }
	
      public int checkBy
      {
          get{ return _checkBy; } 
          set{ _checkBy = value;   }
      }
	
      public string description
      {
          get{ return _description; } 
          set{ _description = value;   }
      }
	
      public int printCnt
      {
          get{ return _printCnt; } 
          set{ _printCnt = value;   }
      }
	
      public string finishedTime
      {
          get{ return _finishedTime; } 
          set{ _finishedTime = value;   }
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
      /// There is no setter, so callers can read lastmodified and dr but cannot assign them.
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
	///Eg:WmsDealLocation_base.fields.name
	///</Summary>
	public enum fields
	{
       /// <summary>
       /// Indices 0 to 14 follow the property order; createtime, lastmodified and dr are not
       /// included.
       /// </summary>
       locationFrom                                                 ,//Index:0
       locationTo                                                   ,//Index:1
       goodsId                                                      ,//Index:2
       batch                                                        ,//Index:3
       productDate                                                  ,//Index:4
       validDate                                                    ,//Index:5
       count                                                        ,//Index:6
       outCount                                                     ,//Index:7
       manufacturer                                                 ,//Index:8
       state                                                        ,//Index:9
       checkBy                                                      ,//Index:10
       description                                                  ,//Index:11
       printCnt                                                     ,//Index:12
       finishedTime                                                 ,//Index:13
       operater                                                      //Index:14
	}

   }
}
