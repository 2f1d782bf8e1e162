/*
 * Wraps the node model with named queries. Each method puts its argument in cmdParameters slot 0
 * and calls CustQuery with a fixed flag, and getImp makes Node_Imp the implementation that
 * receives those flags.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using ZalviRo.Data;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class Node : Node_base
    {
        #region constructor
        public Node() : base() { }
        public Node(int id) : base(id) { }
        public Node(DataRow dr) : base(dr) { }
        #endregion
        protected override void getImp()
        {
            model_imp = new Node_Imp();
        }

        public DataSet QueryByName(string name)
        {
            cmdParameters[0] = name;
            return this.CustQuery(100);
        }

        /// <summary>
        /// Returns the first cell of the first result table as an integer, or 0 when that table has
        /// no rows or no columns.
        /// </summary>
        public int getCntByName(string name)
        {
            int iCnt = 0;
            cmdParameters[0] = name;
            DataTable tb = this.CustQuery(200).Tables[0];
            if (tb.Rows.Count > 0 && tb.Columns.Count > 0)
            {
                iCnt = Convert.ToInt32(tb.Rows[0][0].ToString());
            }

            return iCnt;
        }

        /// <summary>
        /// A node converts to text as its name.
        /// </summary>
        public override string ToString()
        {
            return _name;
        }

        public DataTable QueryByFlags()
        {
            return this.CustQuery(300).Tables[0];
        }

        public DataTable QueryByFlag(int flag)
        {
            cmdParameters[0] = flag;
            return this.CustQuery(400).Tables[0];
        }

        public DataTable queryChildsByFlag(int flag)
        {
            cmdParameters[0] = flag;
            return this.CustQuery(401).Tables[0];
        }

        /// <summary>
        /// Builds a parenthesised list for flag 500. For example, {3, 5} first becomes "(3,5,", the
        /// last character is cut to give "(3,5", and ")" closes it as "(3,5)". An empty array
        /// leaves only ")", because the cut removes the opening parenthesis.
        /// </summary>
        public DataTable QueryByFlags(int[] flags)
        {
            String strFlags = "(";
            foreach (int flag in flags)
            {
                strFlags += flag + ",";
            }
            strFlags = strFlags.Substring(0, strFlags.Length - 1);
            strFlags += ")";
            cmdParameters[0] = strFlags;
            return this.CustQuery(500).Tables[0];
        }
    }
}
