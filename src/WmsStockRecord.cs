/*
 * Stock-record model with extra queries for picking and an Add that also stores a barcode value.
 * Each query puts its inputs into cmdParameters slots and runs a numbered flag on the
 * implementation created in getImp. The location property loads the Wmslocation for the record's
 * current location id and caches it.
 */
using System;
using System.Collections.Generic;
using ZalviRo.Utils;
using System.Data.SqlClient;
using System.Data;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class WmsStockRecord : WmsStockRecord_base
    {
        /// <summary>
        /// 无参构造
        /// </summary>
        public WmsStockRecord() : base() { }
        /// <summary>
        /// 使用ID创建值对象
        /// </summary>
        /// <param name="id">ID</param>
        public WmsStockRecord(int id)
            : base(id)
        { }
        /// <summary>
        /// 使用数据行创建值对象
        /// </summary>
        public WmsStockRecord(DataRow dr)
            : base(dr)
        { }

        #region 添加
        protected override void getImp()
        {
            model_imp = new WmsStockRecord_Imp();
        }


        /// <summary>
        /// 耗用物料查询
        /// </summary>
        public DataSet QueryByName(string name)
        {
            cmdParameters[0] = name;
            return CustQuery(100);
        }

        /// <summary>
        /// 添加库存记录,添加原因：需要添加条码信息
        /// </summary>
        /// <returns>添加记录的ID</returns>
        public int Add()
        {
            // Add runs in two writes. base.Add stores the row, and the ID read after it is turned
            // into Code128 text in id128 and saved with Update. The code can only be built once
            // the ID exists.
            base.Add();
            id128 = Util.getCode128(ID.ToString());
            Update();
            return ID;
        }

        public DataSet getPickStockRecods(string pickOrderNo, bool isShowAllVolType = true, enumWhLocVol volType = enumWhLocVol.None)
        {
            cmdParameters[0] = pickOrderNo;
            cmdParameters[1] = isShowAllVolType;
            // The volume type is passed as its int value. By default, slot 1 is true and slot 2
            // holds None.
            cmdParameters[2] = (int)volType;
            return CustQuery(200);
        }
        public DataSet getPickStockRecodsForPDAProcess(string pickOrderNo)
        {
            cmdParameters[0] = pickOrderNo;
            // Flag 201 takes only the pick order number and no volume-type options.
            return CustQuery(201);
        }

        /// <summary>
        /// 为备货任务集合获得所有的库存记录回写集合
        /// </summary>
        /// <param name="orderNo"></param>
        /// <returns></returns>
        private List<WmsStockRecord> getStockRecodObjects(string orderNo, bool isShowAllVolType=true, enumWhLocVol volType=enumWhLocVol.None)
        {
            List<WmsStockRecord> tmpModels = new List<WmsStockRecord>();
            // Each row of the first table from flag 200 becomes one WmsStockRecord through the
            // DataRow constructor. No rows gives an empty list rather than null.
            DataTable dt = this.getPickStockRecods(orderNo, isShowAllVolType, volType).Tables[0];
            WmsStockRecord tmpModel;
            foreach (DataRow tmpr in dt.Rows)
            {
                tmpModel = new WmsStockRecord(tmpr);
                tmpModels.Add(tmpModel);
            }
            return tmpModels;
        }
        #endregion

        #region 模型属性
        /// <summary>
        /// 库位
        /// </summary>
        public Wmslocation location
        {
            get
            {
                // The cached location is rebuilt when it is missing or when its locationId no
                // longer equals this record's. Changing the record's location id therefore makes
                // the next read load the new location.
                if (_location == null || _location.locationId != this._locationId)
                {
                        _location = new Wmslocation(this.locationId);
                }
                return _location;
            }
        }
        /// <summary>
        /// Cache for the location property, filled on first read.
        /// </summary>
        private Wmslocation _location;
        #endregion
    }
}
