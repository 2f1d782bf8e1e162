/*
 * Declares WmsOutPickRequest on top of WmsOutPickRequest_base with empty, id and DataRow
 * constructors that pass straight to the base. It also overrides getImp, so BaseModel's
 * constructor installs a WmsOutPickRequest_Imp as the data access object.
 */
using System;
using System.Data;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class WmsOutPickRequest : WmsOutPickRequest_base
    {
        #region 构造函数
        public WmsOutPickRequest() { }
        public WmsOutPickRequest(int id) : base(id) { }
        public WmsOutPickRequest(DataRow dr): base(dr) { }
        #endregion

        #region 获取对象实现类
        protected override void getImp()
        {
            model_imp = new WmsOutPickRequest_Imp();
        }
        #endregion

        #region 共通查询
        #endregion

        #region 自定义操作
        #endregion
    }

}
