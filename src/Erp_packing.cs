/*
 * Packing model that installs Erp_packing_Imp as its data implementation and adds a query on one
 * string, placed in the first command parameter slot before CustQuery(100) runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
[Serializable]
public class Erp_packing:Erp_packing_base
{
  public Erp_packing() {}
  public Erp_packing(int id):base(id) {}
  public Erp_packing(DataRow dr):base(dr) {}
  protected override void getImp()
  {
    model_imp = new Erp_packing_Imp();
  }
  /// <summary>
  /// 根据商品名查询。
  /// </summary>
  public DataSet QueryByName(string name)
  {
    this.cmdParameters[0] = name;
    return this.CustQuery(100);
  }
}
}
