/*
 * Model for stock mirror records with one custom lookup by name. QueryByName writes the name into
 * slot 0, runs custom query code 100 and returns the whole DataSet rather than a single table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class WmsStockPandianStockMirror : WmsStockPandianStockMirror_base
    {
        public WmsStockPandianStockMirror() { }

        public WmsStockPandianStockMirror(int id)
            : base(id)
        {
        }

        public WmsStockPandianStockMirror(DataRow dr)
            : base(dr)
        {
        }

        protected override void getImp()
        {
            model_imp = new Data.Model.WmsStockPandianStockMirror_Imp();
        }

        #region 自定义数据库操作
        /// <summary>
        /// 根据名称获取数据
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public System.Data.DataSet QueryByName(string name)
        {
            // The slot must be filled before CustQuery, because the query for code 100 reads slot
            // 0.
            this.cmdParameters[0] = name;
            return base.CustQuery(100);
        }

        #endregion
    }
}
