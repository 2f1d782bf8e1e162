/*
 * Adds two custom queries to the training-detail data access, picked by _cust_op_flag after the
 * base CmdPrepare has run.
 */
using System;
using System.Data.SqlClient;
using System.Web;

using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    internal class TrainingDetail_Imp:TrainingDetail_base_Imp    {
            protected override void CmdPrepare(SqlCommand sqlCmd)
            {
                base.CmdPrepare(sqlCmd);
                TrainingDetail tmp = (TrainingDetail)modelObj;
                
                switch (_cust_op_flag)
                {
                    case 99:
                        // CmdParameters[0] is appended after WHERE DR = 1 in both the page and
                        // count statements, so it must be empty or begin with AND; pages follow ID
                        // descending, with @START and @END inclusive.
                        _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_trainingDetail  WHERE DR = 1 " + tmp.CmdParameters[0].ToString();
                        _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                        _strSql += ";SELECT COUNT(*) FROM t_trainingDetail  WHERE DR = 1 " + tmp.CmdParameters[0].ToString();
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                        sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                        break;
                    case 100:
                        // Case 100 filters on the model's own _train_lesson, not on CmdParameters,
                        // so the caller sets that field before running it.
                        _strSql = "SELECT * FROM t_trainingDetail WHERE train_lesson = @NAME";
                        sqlCmd.CommandText = _strSql;
                        sqlCmd.Parameters.AddWithValue("@NAME", tmp._train_lesson);                       
                        break;
                }
            }
    }
}
