/*
 * Process-wide settings kept as public static fields that any code may overwrite at run time. The
 * values below are only starting defaults, and the three connection string fields start as null.
 */
namespace ZalviRo.Utils
{
    /// <summary>
    /// 系统常量与参数
    /// </summary>
    public static class WmsConstants
    {
        // 连接串缓存 (Connection 读配置后写入)
        public static string SQL_CONN_WMS;
        public static string SQL_CONN_PLATFORM;
        public static string SQL_CONN_WMS_ERP;

        public static int PAGER_SIZE = 20;
        public static bool LOG_SQL_ON = false;
        public static bool OUT_STOCK_PDA_SCAN = false;
        public static bool IN_STOCK_ABC = false;
        public static bool IN_STOCK_RECEIVE_VALID = false;
        public static int VALIDATION_KEEP_DAYS = 7;
        public static int MAX_CONTROL_DATA_IN_A_WAVE = 100;
        public static int PART_REC_SIZE = 20;
        public static int OUT_PROCESS_ORDERS_CNT = 50;
        public static int DUE_DAYS_AUTO_PICK = 1;
        public static int OUT_MIN_DAYS_VALIDTION_LEFT = 30;
        public static decimal BULK_MAX_RATE = 1;
        public static decimal BATCH1_MAX_RATE = 1;
        public static decimal BATCH2_MAX_RATE = 1;
        public static decimal BATCH3_MAX_RATE = 1;
    }
}
