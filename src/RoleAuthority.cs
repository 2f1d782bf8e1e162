/*
 * Runs role and authority lookups for employees and warehouses. Each method writes its arguments
 * into cmdParameters, starting at slot 0, then calls CustQuery or CustOper with a fixed numeric
 * code and returns the first table or the result count. The slots must be filled before that call,
 * because the call is what reads them. The ArrayList helpers reduce rows to upper-cased, trimmed
 * strings, so a caller searching those lists must normalize its own values the same way.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model 
{
	[Serializable]
	public  class RoleAuthority:RoleAuthority_base
	{
		public RoleAuthority():base()
		{
		}

		/// <summary>
		/// The base constructor stores the id and immediately calls getModel(), so this constructor
		/// loads the record rather than creating an empty one.
		/// </summary>
		public RoleAuthority(int id):base(id)
		{
		}
		#region override

		#region	getImp

		protected override void getImp()
		{
			// This replaces the implementation object that RoleAuthority_base assigns in its own
			// getImp.
			this.model_imp = new RoleAuthority_Imp();
		}

		#endregion

		#endregion
        #region logic
        public DataTable GetRoleListByAuth(int author)
        {
            this.cmdParameters[0] = author;
            return this.CustQuery(100).Tables[0];
        }

        public DataTable GetEmListByRole(int role)
        {
            this.cmdParameters[0] = role;
            return this.CustQuery(200).Tables[0];
        }

        public DataTable GetEmListByAuth(int auth)
        {
            this.cmdParameters[0] = auth;
            return this.CustQuery(300).Tables[0];
        }

        public DataTable GetRoleByEm(int emid)
        {
            this.cmdParameters[0] = emid;
            return this.CustQuery(400).Tables[0];
        }

        /// <summary>
        /// The warehouse goes into slot 1. It defaults to -1, which GetAuthorityList also passes
        /// explicitly.
        /// </summary>
        public DataTable GetAuthByEm(int emid,int warehouse = -1)
        {
            this.cmdParameters[0] = emid;
            this.cmdParameters[1] = warehouse;
            return this.CustQuery(500).Tables[0];
        }

        public int Delete(int roleId)
        {
            this.cmdParameters[0] = roleId;
            return this.CustOper(600);
        }

        public DataTable GetAuthByRole(int roleId)
        {
            this.cmdParameters[0] = roleId;
            return this.CustQuery(700).Tables[0];
        }

        public DataTable GetPublicAuthority()
        {
            return this.CustQuery(800).Tables[0];
        }

        public System.Collections.ArrayList GetPublicAuthorityList()
        {
            System.Collections.ArrayList retArray = new System.Collections.ArrayList();
            DataTable dt = this.GetPublicAuthority();
            foreach (DataRow dr in dt.Rows)
            {
                // Each auth_link is upper-cased and trimmed, so " /home/x " becomes "/HOME/X". An
                // empty table gives an empty list.
                retArray.Add(dr["auth_link"].ToString().ToUpper().Trim());
            }
            return retArray;
        }

        public System.Collections.ArrayList GetAuthorityList(int emId)
        {
            System.Collections.ArrayList retArray = new System.Collections.ArrayList();
            DataTable dt = this.GetAuthByEm(emId, -1);
            foreach (DataRow dr in dt.Rows)
            {
                retArray.Add(dr["auth_link"].ToString().ToUpper().Trim());
            }
            return retArray;
        }

        public System.Collections.ArrayList GetApproveRoleList(int empId)
        {
            // This method fills the parameter slot and runs CustQuery itself instead of going
            // through one of the wrapper methods above.
            this.cmdParameters[0] = empId;
            System.Collections.ArrayList retArray = new System.Collections.ArrayList();
            DataTable dt = this.CustQuery(1000).Tables[0];
            foreach (DataRow dr in dt.Rows)
            {
                // The values come from the ROLE_NAME column and get the same upper-case and trim
                // treatment as the authority links.
                retArray.Add(dr["ROLE_NAME"].ToString().ToUpper().Trim());
            }
            return retArray;
        }
        #endregion
    }
}
