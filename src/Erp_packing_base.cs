/*
 * Holds one packing record as string and decimal fields with plain properties over them. The
 * constructors either start empty, load by key, fill from a DataRow or take a connection. getImp
 * installs Erp_packing_base_Imp as the data implementation, and the loading constructors rely on
 * the inherited getModel overloads to fill the fields. The fields enum numbers the columns a
 * caller can set.
 */
using System;
using System.Data;
using ZalviRo.Utils;
using System.Xml.Serialization;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
[Serializable]
public class Erp_packing_base:BaseModel
{
  /// <summary>
  /// Strings start as string.Empty and decimals as 0, so a fresh object built with the
  /// parameterless constructor holds no null in these fields.
  /// </summary>
  internal string _entId = string.Empty;
  internal string _goodsId = string.Empty;
  internal string _barcode = string.Empty;
  internal string _packingUnit = string.Empty;
  internal string _spec = string.Empty;
  internal decimal _packingQty = 0;
  internal decimal _chang = 0;
  internal decimal _kuan = 0;
  internal decimal _gao = 0;
  internal string _createtime = string.Empty;
  public Erp_packing_base(){}
  /// <summary>
  /// The key goes into the inherited _id before getModel runs, so it is already in place when the
  /// load happens.
  /// </summary>
  public Erp_packing_base(int id)
  {
    _id = id;
    getModel();
  }
  public Erp_packing_base(DataRow dr)
  {
    getModel(dr);
  }
  /// <summary>
  /// Hands the connection to the BaseModel constructor; unlike the id and DataRow constructors it
  /// loads nothing.
  /// </summary>
  public Erp_packing_base(System.Data.SqlClient.SqlConnection _Conn):base(_Conn) {}
  
  protected override void getImp()
  {
    model_imp = new Erp_packing_base_Imp();
  }
  public string entId
  {
    get
    {
      return _entId;
    }
    set
    {
      _entId = value;
    }
  }
  public string goodsId
  {
    get
    {
      return _goodsId;
    }
    set
    {
      _goodsId = value;
    }
  }
  public string barcode
  {
    get
    {
      return _barcode;
    }
    set
    {
      _barcode = value;
    }
  }
  public string packingUnit
  {
    get
    {
      return _packingUnit;
    }
    set
    {
      _packingUnit = value;
    }
  }
  public string spec
  {
    get
    {
      return _spec;
    }
    set
    {
      _spec = value;
    }
  }
  public decimal packingQty
  {
    get
    {
      return _packingQty;
    }
    set
    {
      _packingQty = value;
    }
  }
  public decimal chang
  {
    get
    {
      return _chang;
    }
    set
    {
      _chang = value;
    }
  }
  public decimal kuan
  {
    get
    {
      return _kuan;
    }
    set
    {
      _kuan = value;
    }
  }
  public decimal gao
  {
    get
    {
      return _gao;
    }
    set
    {
      _gao = value;
    }
  }
  /// <summary>
  /// operater, dr and lastmodified wrap fields inherited from BaseModel rather than fields declared
  /// here; dr and lastmodified have no setter.
  /// </summary>
  public int operater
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
  public bool dr
  {
    get
    {
      return _dr;
    }
  }
  public string createtime
  {
    get
    {
      return _createtime;
    }
    set
    {
      _createtime = value;
    }
  }
  public string lastmodified
  {
    get
    {
      return _lastmodified;
    }
  }
  /// <summary>
  /// Numbers 0 to 9 follow the order of the properties above; dr, createtime and lastmodified have
  /// no entry.
  /// </summary>
  public enum fields
  {
    entId = 0,
    goodsId=1,
    barcode=2,
    packingUnit=3,
    spec=4,
    packingQty=5,
    chang=6,
    kuan=7,
    gao=8,
    operater=9,
  }
}
}
