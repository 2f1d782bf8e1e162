/*
 * Fixes the operation codes once in enumOperators and repeats them under many alias names. Each
 * alias takes its value by a cast from enumOperators, so changing a number there moves every alias
 * with it. Aliases come both as enums and as static classes of const int. Custom operations use
 * literal numbers from 99 up, outside the 0 to 10 range of the base codes. The
 * ZalviRo.Data.BaseObject namespace at the end spells the enum out in full because it imports
 * nothing.
 */
namespace ZalviRo.Utils
{
    /// <summary>
    /// BaseModel_Imp 的操作标志 (_op_flag)
    /// </summary>
    public enum enumOperators
    {
        /// <summary>
        /// No member has the value 6, so QUERY 5 is followed by QUERYACTIVED 7, and an int 6 cast
        /// to this enum is an unnamed value.
        /// </summary>
        QUERYBYCOMPANY = 0, ADD = 1, MODIFY = 2, DELETE = 3, QUERYBYPK = 4, QUERY = 5,
        /// <summary>
        /// MODIFY_NOCOMPARE, 10, is named only by OP_FLAG.UPDATE_ALL, ControlFlag.CF_MODIFY_FIXED,
        /// enumDbOpType.UpdateAll and FrameworkParams.flag_updateAll. The other aliases of the base
        /// codes end at QUERYCOUNT, 9.
        /// </summary>
        QUERYACTIVED = 7, QUERYMAXPK = 8, QUERYCOUNT = 9, MODIFY_NOCOMPARE = 10,
    }

    // 各 Imp 对同一组操作标志的别名，值取自 enumOperators；自定义操作从 99/100 起
    public enum OpType
    {
        /// <summary>
        /// Through the casts, Insert is 1 and FindByPK is 4. CustQuery 100 and CustUpdate 200 are
        /// literals and do not follow enumOperators.
        /// </summary>
        QueryByCompany = (int)enumOperators.QUERYBYCOMPANY, Insert = (int)enumOperators.ADD, Update = (int)enumOperators.MODIFY, Delete = (int)enumOperators.DELETE,
        FindByPK = (int)enumOperators.QUERYBYPK, QueryAll = (int)enumOperators.QUERY, QueryByDr = (int)enumOperators.QUERYACTIVED,
        QueryMaxID = (int)enumOperators.QUERYMAXPK, QueryCount = (int)enumOperators.QUERYCOUNT, CustQuery = 100, CustUpdate = 200
    }
    public enum OP
    {
        /// <summary>
        /// Values follow the enumOperators member, not the alias word: COUNT_ROW is 7
        /// (QUERYACTIVED), QUERY_ROW_COUNT is 9 (QUERYCOUNT), and SELECT is 0.
        /// </summary>
        SELECT = (int)enumOperators.QUERYBYCOMPANY, ADD = (int)enumOperators.ADD, MODIFY = (int)enumOperators.MODIFY, DELETE = (int)enumOperators.DELETE,
        SELECT_BY_PK = (int)enumOperators.QUERYBYPK, SELECT_ALL = (int)enumOperators.QUERY, COUNT_ROW = (int)enumOperators.QUERYACTIVED,
        QUERY_MAX_PK = (int)enumOperators.QUERYMAXPK, QUERY_ROW_COUNT = (int)enumOperators.QUERYCOUNT
    }
    /// <summary>
    /// Backed by byte, so each value is cast to byte. The codes used, 1 to 9, fit, and
    /// QUERYBYCOMPANY 0 has no member here.
    /// </summary>
    public enum enumOperateFlag : byte
    {
        Insert = (byte)enumOperators.ADD, Update = (byte)enumOperators.MODIFY, Delete = (byte)enumOperators.DELETE, SelectOne = (byte)enumOperators.QUERYBYPK,
        SelectAll = (byte)enumOperators.QUERY, SelectBySQL = (byte)enumOperators.QUERYACTIVED, SelectMaxID = (byte)enumOperators.QUERYMAXPK,
        SelectRecordCount = (byte)enumOperators.QUERYCOUNT
    }
    public enum enumDBOption
    {
        /// <summary>
        /// As in OP, the row-count names map by value: OPGetRowCount to QUERYACTIVED 7 and
        /// OPGetRowCountWithoutDefault to QUERYCOUNT 9.
        /// </summary>
        OPGetAllObject = (int)enumOperators.QUERYBYCOMPANY, OPInsert = (int)enumOperators.ADD, OPUpdate = (int)enumOperators.MODIFY, OPDelete = (int)enumOperators.DELETE,
        OPGetObject = (int)enumOperators.QUERYBYPK, OPGetObjectArray = (int)enumOperators.QUERY, OPGetRowCount = (int)enumOperators.QUERYACTIVED,
        OPGetMaxID = (int)enumOperators.QUERYMAXPK, OPGetRowCountWithoutDefault = (int)enumOperators.QUERYCOUNT
    }
    public enum ImpOperTypes
    {
        /// <summary>
        /// The four user-defined values go in steps of 100, from 100 to 400, clear of the base
        /// range.
        /// </summary>
        insert = (int)enumOperators.ADD, update = (int)enumOperators.MODIFY, delete = (int)enumOperators.DELETE, getOneRow = (int)enumOperators.QUERYBYPK,
        getPagedRows = (int)enumOperators.QUERY, getAllRows = (int)enumOperators.QUERYACTIVED, getLastId = (int)enumOperators.QUERYMAXPK,
        getRecordsCount = (int)enumOperators.QUERYCOUNT, cUserDefine1 = 100, cUserDefine2 = 200, cUserDefine3 = 300, cUserDefine4 = 400
    }
    public enum OP_FLAG
    {
        INSERT = (int)enumOperators.ADD, UPDATE = (int)enumOperators.MODIFY, DELETE = (int)enumOperators.DELETE, VIEW_ONE = (int)enumOperators.QUERYBYPK,
        VIEW_ALL = (int)enumOperators.QUERY, VIEW_PAGE = (int)enumOperators.QUERYACTIVED, GET_SEQ = (int)enumOperators.QUERYMAXPK,
        GET_COUNT = (int)enumOperators.QUERYCOUNT, UPDATE_ALL = (int)enumOperators.MODIFY_NOCOMPARE
    }
    public enum DataOpEnum
    {
        Add = (int)enumOperators.ADD, Update = (int)enumOperators.MODIFY, Delete = (int)enumOperators.DELETE, GetModel = (int)enumOperators.QUERYBYPK,
        GetListPaged = (int)enumOperators.QUERY, GetList = (int)enumOperators.QUERYACTIVED, GetMaxId = (int)enumOperators.QUERYMAXPK,
        GetRecordCount = (int)enumOperators.QUERYCOUNT
    }
    public enum enumOpType
    {
        opExceSQLString = (int)enumOperators.QUERYBYCOMPANY, opInsertByBaseModel = (int)enumOperators.ADD, opUpdateByBaseModel = (int)enumOperators.MODIFY,
        opDeleteByBaseModel = (int)enumOperators.DELETE, opGetModelByID = (int)enumOperators.QUERYBYPK, opGetModelListByBaseModel = (int)enumOperators.QUERY,
        opGetModelListByCondition = (int)enumOperators.QUERYACTIVED, opGetMaxIndex = (int)enumOperators.QUERYMAXPK,
        opGetCustomerModelCount = (int)enumOperators.QUERYCOUNT
    }
    // queryflag + 2/3/4 = QUERYACTIVED/QUERYMAXPK/QUERYCOUNT
    public enum DbOpFlag
    {
        /// <summary>
        /// Only 0 to 5 are listed. For example, queryflag 5 + 4 gives QUERYCOUNT 9.
        /// </summary>
        findIfexist = (int)enumOperators.QUERYBYCOMPANY, insertflag = (int)enumOperators.ADD, updateflag = (int)enumOperators.MODIFY,
        deleteflag = (int)enumOperators.DELETE, queryByIdflag = (int)enumOperators.QUERYBYPK, queryflag = (int)enumOperators.QUERY
    }
    public static class DbHelper
    {
        /// <summary>
        /// Being nested, this is DbHelper.OP_FLAG, a separate type from the top-level OP_FLAG, and
        /// it has no value 10.
        /// </summary>
        public enum OP_FLAG
        {
            INSERT = (int)enumOperators.ADD, UPDATE = (int)enumOperators.MODIFY, DELETE = (int)enumOperators.DELETE, GET_MODEL = (int)enumOperators.QUERYBYPK,
            QUERY = (int)enumOperators.QUERY, QUERY_PAGING = (int)enumOperators.QUERYACTIVED, MAX_ID = (int)enumOperators.QUERYMAXPK,
            COUNT = (int)enumOperators.QUERYCOUNT
        }
    }
    // 以下在 case 标签中不经转换使用，故为 int 常量
    public static class enumOP_FLAG
    {
        /// <summary>
        /// Const values are compiled into the code that uses them, so a caller keeps the numbers it
        /// was built with until it is rebuilt.
        /// </summary>
        public const int INSERT = (int)enumOperators.ADD, UPDATE = (int)enumOperators.MODIFY, DELETE = (int)enumOperators.DELETE,
            GETBYKEY = (int)enumOperators.QUERYBYPK, FIND = (int)enumOperators.QUERY, FIND_ALL = (int)enumOperators.QUERYACTIVED,
            GET_MAX = (int)enumOperators.QUERYMAXPK, GETROWCOUNT = (int)enumOperators.QUERYCOUNT;
    }
    public static class ControlFlag
    {
        public const int CF_RESET = (int)enumOperators.QUERYBYCOMPANY, CF_INSERT = (int)enumOperators.ADD, CF_MODIFY_ALL = (int)enumOperators.MODIFY,
            CF_DELETE_PHISICAL = (int)enumOperators.DELETE, CF_SELECT_BY_ID = (int)enumOperators.QUERYBYPK, CF_SELECT_ALL = (int)enumOperators.QUERY,
            CF_SELECT_ALL_COUNT = (int)enumOperators.QUERYACTIVED, CF_SELECT_MAX_ID = (int)enumOperators.QUERYMAXPK,
            CF_SELECT_COUNT = (int)enumOperators.QUERYCOUNT, CF_MODIFY_FIXED = (int)enumOperators.MODIFY_NOCOMPARE;
    }
    public static class enumDbOpType
    {
        public const int NoParadigm = (int)enumOperators.QUERYBYCOMPANY, Add = (int)enumOperators.ADD, Update = (int)enumOperators.MODIFY,
            Delete = (int)enumOperators.DELETE, Load = (int)enumOperators.QUERYBYPK, Query = (int)enumOperators.QUERY,
            PageQuery = (int)enumOperators.QUERYACTIVED, GetMaxId = (int)enumOperators.QUERYMAXPK, GetCount = (int)enumOperators.QUERYCOUNT,
            UpdateAll = (int)enumOperators.MODIFY_NOCOMPARE;
    }
    public static class FrameworkParams
    {
        public const int flag_add = (int)enumOperators.ADD, flag_update = (int)enumOperators.MODIFY, flag_delete = (int)enumOperators.DELETE,
            flag_findById = (int)enumOperators.QUERYBYPK, flag_findAll = (int)enumOperators.QUERY, flag_findPagination = (int)enumOperators.QUERYACTIVED,
            flag_findIDByIndex = (int)enumOperators.QUERYMAXPK, flag_findCount = (int)enumOperators.QUERYCOUNT,
            flag_updateAll = (int)enumOperators.MODIFY_NOCOMPARE;
    }

    // 自定义操作 (_cust_op_flag)
    public static class enumCUST_OP_FLAG
    {
        /// <summary>
        /// The custom flags WmsStockLack passes: 100 for its name query, and 200 and 300 for its
        /// two three-slot lookups. 99 is also defined.
        /// </summary>
        public const int CUST_OP_FLAG_99 = 99, CUST_OP_FLAG_100 = 100, CUST_OP_FLAG_200 = 200, CUST_OP_FLAG_300 = 300;
    }
    public enum CustOp
    {
        /// <summary>
        /// The values run from 99 to 1000, beyond byte range, so this enum keeps the default int
        /// backing.
        /// </summary>
        Cnt = 99, One = 100, Get = 110, getGoodsDetail = 120, syncErpGoods = 300, GetGoodsAttribute = 400, getGoodsPackings = 500,
        getGoodsBarCode = 600, GetGoodsNoLoc = 700, GetGoodsLocType = 800, GetSkuRepOrdCnt = 900, GetOutStockData = 1000
    }
    /// <summary>
    /// Backed by byte: 99 and 100 both fit under its limit of 255.
    /// </summary>
    public enum enumDFlag : byte { 根据条件查询带条数 = 99, 根据NAME查询 = 100 }
    public enum CustomOP { DEFINEDQUERY = 100 }
}

namespace ZalviRo.Data.BaseObject
{
    public enum DBOP
    {
        /// <summary>
        /// Outside ZalviRo.Utils, so every member names enumOperators in full. DeleteFalse is plain
        /// DELETE, 3.
        /// </summary>
        AddNew = (int)ZalviRo.Utils.enumOperators.ADD, Modify = (int)ZalviRo.Utils.enumOperators.MODIFY, DeleteFalse = (int)ZalviRo.Utils.enumOperators.DELETE,
        GetModel = (int)ZalviRo.Utils.enumOperators.QUERYBYPK, ShowList = (int)ZalviRo.Utils.enumOperators.QUERY, SelectAll = (int)ZalviRo.Utils.enumOperators.QUERYACTIVED,
        MaxValue = (int)ZalviRo.Utils.enumOperators.QUERYMAXPK, Count = (int)ZalviRo.Utils.enumOperators.QUERYCOUNT,
        /// <summary>
        /// Search to Custom3 repeat the literal custom numbers 99 to 300 of enumCUST_OP_FLAG
        /// instead of referring to them.
        /// </summary>
        Search = 99, Custom1 = 100, Custom2 = 200, Custom3 = 300
    }
    /// <summary>
    /// Covers only the add and modify codes, 1 and 2.
    /// </summary>
    public enum enumOperType { add = (int)ZalviRo.Utils.enumOperators.ADD, modify = (int)ZalviRo.Utils.enumOperators.MODIFY }
}
