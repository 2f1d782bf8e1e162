/*
 * The members have no explicit values, so they number from 0 upward in declaration order:
 * WMS_PLATFORM 0, WMS_SYG_112_81 1, WMS_SYG_106_8 2, WMS_ERP 3. Inserting a name in the middle
 * renumbers every later member.
 */
namespace ZalviRo.Utils
{
    /// <summary>
    /// 数据库实例：Connection.sqlcon_str 选连接串用
    /// (WMS_PLATFORM -> SqlConnPlatform, WMS_SYG_112_81/WMS_SYG_106_8 -> SqlConnWMS, WMS_ERP -> SqlconnWms_erp,
    /// 其余名称都走平台连接串)
    /// </summary>
    public enum enumDbInstance
    {
        WMS_PLATFORM, WMS_SYG_112_81, WMS_SYG_106_8, WMS_ERP,
        UAP,
        /// <summary>
        /// WMS, Wms and wms differ only in case, which C# treats as separate members with separate
        /// values.
        /// </summary>
        WMS, Wms, wms, wms0, wmsCenter, WmsInstance, DbInstanceWms, INSTANCE_WMS, WMS_DB_INSTANCE, enumDbInstance_Wms,
        DbWms, InsWMS45, WMS_NEWWMS, DS_WMS_MASTER, DS_WMS_SLAVE, DbInstance_master, DbInstance1, SLIS_WMS,
        ERP, Erp, ERPDB, ErpInstance, ERP_WMS_DB_INSTANCE,
        TMS, instTms,
        SQLSERVER, SQLServer, sqlserver, Access,
        INSTANCE_OA, CHWARES_2K, COPS, EPA, ICity2012, InstanceCGYZ, SLIS, TMP, dbOrderProduction, dbShell,
        dist_jit, ecpr, oes, BaseInstance, instance,
    }
}
