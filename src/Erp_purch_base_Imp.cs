/*
 * Maps purchase-order rows onto Erp_purch_base models and builds the standard SQL for T_ERP_PURCH,
 * keyed by _op_flag. CmdPrepare picks the statement text, then fillParameters binds the parameters
 * for the same flag, so the two switches must change together. datarowToModel copies only the
 * columns that exist in the row and are not DBNull. Because of that, one mapper can load rows from
 * the table and from views that expose fewer columns. Erp_purch_Imp calls this CmdPrepare before
 * adding its own custom operations.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

/// <summary>
///Erp_purch_base_Imp 的摘要说明
///</summary>
namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    class Erp_purch_base_Imp : BaseModel_Imp
    {
        /// <summary>
        /// 将DataRow中的比如字段名为ID的值对应填入相应Model定义的变量_ID当中.
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="obj"></param>
        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            // A null row leaves the model unchanged.
            if (dr != null)
            {
                Erp_purch_base tmpModel = (Erp_purch_base)obj;
                // Each column is checked twice: a missing column and a DBNull value both leave the
                // model's current value in place. Numbers are converted through their text; for
                // example, an id of 42 becomes "42" and then 42, while non-numeric text would
                // throw FormatException.
                if (dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull)) tmpModel.ID = Convert.ToInt32(dr["id"].ToString());
                if (dr.Table.Columns.Contains("pur_order") && !(dr["pur_order"] is DBNull)) tmpModel._pur_order = dr["pur_order"].ToString();
                if (dr.Table.Columns.Contains("orderType") && !(dr["orderType"] is DBNull)) tmpModel._orderType = Convert.ToInt32(dr["orderType"].ToString());
                if (dr.Table.Columns.Contains("order_typeName") && !(dr["order_typeName"] is DBNull)) tmpModel._order_typeName = dr["order_typeName"].ToString();
                if (dr.Table.Columns.Contains("storeType") && !(dr["storeType"] is DBNull)) tmpModel._storeType = Convert.ToInt32(dr["storeType"].ToString());
                if (dr.Table.Columns.Contains("vender") && !(dr["vender"] is DBNull)) tmpModel._vender = dr["vender"].ToString();
                if (dr.Table.Columns.Contains("venderName") && !(dr["venderName"] is DBNull)) tmpModel._venderName = dr["venderName"].ToString();
                // Values such as dates are kept as their ToString text, so a datetime value
                // arrives in the current culture's format.
                if (dr.Table.Columns.Contains("deliveryDate") && !(dr["deliveryDate"] is DBNull)) tmpModel._deliveryDate = dr["deliveryDate"].ToString();
                if (dr.Table.Columns.Contains("shipDate") && !(dr["shipDate"] is DBNull)) tmpModel._shipDate = dr["shipDate"].ToString();
                if (dr.Table.Columns.Contains("endDate") && !(dr["endDate"] is DBNull)) tmpModel._endDate = dr["endDate"].ToString();
                if (dr.Table.Columns.Contains("entid") && !(dr["entid"] is DBNull)) tmpModel._entid = dr["entid"].ToString();
                if (dr.Table.Columns.Contains("orgid") && !(dr["orgid"] is DBNull)) tmpModel._orgid = dr["orgid"].ToString();
                if (dr.Table.Columns.Contains("remark") && !(dr["remark"] is DBNull)) tmpModel._remark = dr["remark"].ToString();
                if (dr.Table.Columns.Contains("receiveRemark") && !(dr["receiveRemark"] is DBNull)) tmpModel._receiveRemark = dr["receiveRemark"].ToString();
                if (dr.Table.Columns.Contains("erp_state") && !(dr["erp_state"] is DBNull)) tmpModel._erp_state = Convert.ToInt32(dr["erp_state"].ToString());
                if (dr.Table.Columns.Contains("wms_state") && !(dr["wms_state"] is DBNull)) tmpModel._wms_state = Convert.ToInt32(dr["wms_state"].ToString());
                // Convert.ToBoolean parses the text. This works for a bool value whose text is
                // True or False, but numeric text such as "1" throws FormatException.
                if (dr.Table.Columns.Contains("canValid") && !(dr["canValid"] is DBNull)) tmpModel._canValid = Convert.ToBoolean(dr["canValid"].ToString());
                if (dr.Table.Columns.Contains("canInstore") && !(dr["canInstore"] is DBNull)) tmpModel._canInstore = Convert.ToBoolean(dr["canInstore"].ToString());
                if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull)) tmpModel._operater = Convert.ToInt32(dr["operater"].ToString());
                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull)) tmpModel._dr = Convert.ToBoolean(dr["dr"].ToString());
                if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is DBNull)) tmpModel._createtime = dr["createtime"].ToString();
                if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull)) tmpModel._lastmodified = dr["lastmodified"].ToString();
            }
        }

        /// <summary>
        /// 构造某个具体操作对应的SqlCommand对象,在_op_flag确定操作的情况下,在model.getModelInfo()等方法内实现.
        /// </summary>
        protected override void CmdPrepare(SqlCommand oraCmd)
        {
            // modelObj must be an Erp_purch_base or a subclass of it, or this cast throws.
            Erp_purch_base tmpObj = (Erp_purch_base)modelObj;
            switch (_op_flag)
            {
                case 1:
                    // The insert supplies no ID, DR, CREATETIME or LASTMODIFIED value.
                    _strSql = "INSERT INTO dbo. T_ERP_PURCH(PUR_ORDER,ORDERTYPE,ORDER_TYPENAME,STORETYPE,VENDER,VENDERNAME,DELIVERYDATE,SHIPDATE,ENDDATE,ENTID,ORGID,REMARK,RECEIVEREMARK,ERP_STATE,WMS_STATE,CANVALID,CANINSTORE,OPERATER) VALUES(@PUR_ORDER,@ORDERTYPE,@ORDER_TYPENAME,@STORETYPE,@VENDER,@VENDERNAME,@DELIVERYDATE,@SHIPDATE,@ENDDATE,@ENTID,@ORGID,@REMARK,@RECEIVEREMARK,@ERP_STATE,@WMS_STATE,@CANVALID,@CANINSTORE,@OPERATER)";
                    break;
                case 2:
                    // Rewrites every listed column from the model, including PUR_ORDER, and stamps
                    // LASTMODIFIED with the server time. Only the row whose ID matches @ID
                    // changes.
                    _strSql = "UPDATE dbo.T_ERP_PURCH SET PUR_ORDER = @PUR_ORDER,ORDERTYPE = @ORDERTYPE,ORDER_TYPENAME = @ORDER_TYPENAME,STORETYPE = @STORETYPE,VENDER = @VENDER,VENDERNAME = @VENDERNAME,DELIVERYDATE = @DELIVERYDATE,SHIPDATE = @SHIPDATE,ENDDATE = @ENDDATE,ENTID = @ENTID,ORGID = @ORGID,REMARK = @REMARK,RECEIVEREMARK = @RECEIVEREMARK,ERP_STATE = @ERP_STATE,WMS_STATE = @WMS_STATE,CANVALID = @CANVALID,CANINSTORE = @CANINSTORE,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;
                case 3:
                    // Removes the row outright, whereas the list and count queries below exclude
                    // rows by DR = 1.
                    _strSql = "delete from dbo.T_ERP_PURCH  WHERE ID = @ID";
                    break;
                case 4:
                    _strSql = "SELECT * FROM dbo.T_ERP_PURCH  WHERE ID = @ID";
                    break;
                case 5:
                    _strSql = "SELECT * FROM dbo.T_ERP_PURCH  WHERE DR =1 ";
                    // A positive rownumEnd switches to the paged form; with 0 or less, every DR =
                    // 1 row is returned. For example, start 1 and end 20 give the 20 highest IDs.
                    if (rownumEnd > 0)
                    {
                        _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_ERP_PURCH WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    }
                    // Appended in both forms, so the second result set always holds the unpaged
                    // total.
                    _strSql += ";SELECT COUNT(*) FROM T_ERP_PURCH  WHERE DR =1";
                    break;
                case 7://获取所有没有删除
                    _strSql = "SELECT * FROM dbo.T_ERP_PURCH   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_ERP_PURCH  WHERE DR =1";
                    break;
                case 8:
                    // Returns a single scalar, which is NULL when no row has DR = 1.
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_ERP_PURCH   WHERE DR =1";
                    break;
                case 9:
                    _strSql = "SELECT COUNT(*) FROM T_ERP_PURCH  WHERE DR =1";
                    break;
            }

            // Set after the switch for every flag. A flag with no case here leaves _strSql as it
            // was, and Erp_purch_Imp then sets its own text for its custom flags.
            oraCmd.CommandText = _strSql;
            // Binding runs after the text is chosen and switches on the same _op_flag, so each
            // case there must supply every @name that the matching case here uses.
            fillParameters(oraCmd, tmpObj);
        }

        /// <summary>
        /// Adds the named parameters that the statement chosen for _op_flag expects. Flags 0, 7 and
        /// 9, and any flag without a case, add nothing.
        /// </summary>
        private void fillParameters(SqlCommand oraCmd, Erp_purch_base tmpObj)
        {
            switch (_op_flag)
            {
                case 3:
                case 4:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case 8:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case 5:
                    // Repeats the rownumEnd test from CmdPrepare. If the two tests disagreed, the
                    // paged SQL would run without @START and @END bound.
                    if (rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    }
                    break;
                case 0:
                case 7:
                    break;
                case 2:
                case 1:
                    {
                        // Only the update uses @ID. SqlClient binds parameters by name, so the
                        // order in which they are added does not matter. Every field value passes
                        // through VerifyDbnull before it is bound.
                        if (_op_flag == 2) oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                        oraCmd.Parameters.AddWithValue("@PUR_ORDER", VerifyDbnull(tmpObj._pur_order));
                        oraCmd.Parameters.AddWithValue("@ORDERTYPE", VerifyDbnull(tmpObj._orderType));
                        oraCmd.Parameters.AddWithValue("@ORDER_TYPENAME", VerifyDbnull(tmpObj._order_typeName));
                        oraCmd.Parameters.AddWithValue("@STORETYPE", VerifyDbnull(tmpObj._storeType));
                        oraCmd.Parameters.AddWithValue("@VENDER", VerifyDbnull(tmpObj._vender));
                        oraCmd.Parameters.AddWithValue("@VENDERNAME", VerifyDbnull(tmpObj._venderName));
                        oraCmd.Parameters.AddWithValue("@DELIVERYDATE", VerifyDbnull(tmpObj._deliveryDate));
                        oraCmd.Parameters.AddWithValue("@SHIPDATE", VerifyDbnull(tmpObj._shipDate));
                        oraCmd.Parameters.AddWithValue("@ENDDATE", VerifyDbnull(tmpObj._endDate));
                        oraCmd.Parameters.AddWithValue("@ENTID", VerifyDbnull(tmpObj._entid));
                        oraCmd.Parameters.AddWithValue("@ORGID", VerifyDbnull(tmpObj._orgid));
                        oraCmd.Parameters.AddWithValue("@REMARK", VerifyDbnull(tmpObj._remark));
                        oraCmd.Parameters.AddWithValue("@RECEIVEREMARK", VerifyDbnull(tmpObj._receiveRemark));
                        oraCmd.Parameters.AddWithValue("@ERP_STATE", VerifyDbnull(tmpObj._erp_state));
                        oraCmd.Parameters.AddWithValue("@WMS_STATE", VerifyDbnull(tmpObj._wms_state));
                        oraCmd.Parameters.AddWithValue("@CANVALID", VerifyDbnull(tmpObj._canValid));
                        oraCmd.Parameters.AddWithValue("@CANINSTORE", VerifyDbnull(tmpObj._canInstore));
                        oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
                    }
                    break;
            }
        }
        /// <summary>
        /// Reports the Erp member of enumDbInstance for this implementation and for Erp_purch_Imp,
        /// which does not override it.
        /// </summary>
        protected override enumDbInstance instance
        {
            get { return enumDbInstance.Erp; }
        }
    }
}
