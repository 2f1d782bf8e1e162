/*
 * Opens SQL Server connections for the data layer and resolves their connection strings. getSqlCon
 * records the requested enumDbInstance in dt. The private sqlcon_str property maps that value to
 * one of three static string builders, and the new connection is opened and returned. Each builder
 * reads an appSettings key, decrypts it when IsEncrypt returns true, and caches the result in a
 * WmsConstants static field shared by every instance.
 */
using System;
using System.Data.SqlClient;   //Sql Server client 
using System.Configuration;    //not just for WinForms apps, e.g. as a reference for class System.Configuration in .Net assembly.
using ZalviRo.Utils;
using System.Diagnostics;      // WriteLine

namespace ZalviRo.Data.DataAccess {
	/// <summary>
	/// 系统连接对象
	/// </summary>
	[Serializable]
	public class Connection {
		
		private enumDbInstance dt = enumDbInstance.WMS_PLATFORM;
		
		#region SqlCon属性
		private SqlConnection _sqlCon = null;
		#endregion
		
		private int operater;
		
		#region ConString属性
		private string sqlcon_str {
			get {
				// Both WMS_SYG values use the WMS string, and any unlisted value falls back to the
				// platform string.
				switch (dt)
				{
					case enumDbInstance.WMS_PLATFORM:
						return platformConString();
					case enumDbInstance.WMS_SYG_112_81:
						return wmsConString();
					case enumDbInstance.WMS_SYG_106_8:
						return wmsConString();
					case enumDbInstance.WMS_ERP:
						return wms_erpConString();
					default:
						return platformConString();
				}
			}
		}

		#endregion
		
		#region  Connection's methods
		/// <summary>
		/// Each call opens a fresh connection and keeps only the latest one in _sqlCon. An open
		/// failure is logged through LogHelper and thrown again.
		/// </summary>
		public SqlConnection getSqlCon(enumDbInstance dt) {
			operater =operater;
			this.dt = dt;
			try {
				_sqlCon = new SqlConnection(sqlcon_str);
				_sqlCon.Open();
				return _sqlCon;
			}
			catch(Exception e) {
				LogHelper.WriteLog(typeof(Connection),e);
				throw e;
			}
		}

		public static string wmsConString()
		{
			// The cache test uses IsNullOrEmpty, so a missing setting that reads as null is looked
			// up again on every call.
			if (!String.IsNullOrEmpty(WmsConstants.SQL_CONN_WMS))
			{
				return WmsConstants.SQL_CONN_WMS;
			}
			//This requires reference the System.Configuration.dll .net assembly。
			string conStr = ConfigurationManager.AppSettings["SqlConnWMS"];
			// The raw setting is cached before decryption. If Decrypt throws, the undecrypted text
			// stays cached and is returned.
			WmsConstants.SQL_CONN_WMS = conStr;
			if (IsEncrypt())
			{
				try
				{
					conStr = DESEncrypt.Decrypt(conStr);
					WmsConstants.SQL_CONN_WMS = conStr;
					return conStr;
				}
				catch
				{
					WmsConstants.SQL_CONN_WMS = conStr;
					return conStr;
				}
			}
			return conStr;
		}

		public static string platformConString()
		{
			if (!String.IsNullOrEmpty(WmsConstants.SQL_CONN_PLATFORM))
			{
				return WmsConstants.SQL_CONN_PLATFORM;
			}
			string conStr = ConfigurationManager.AppSettings["SqlConnPlatform"];
			WmsConstants.SQL_CONN_PLATFORM = conStr;
			if (IsEncrypt())
			{
				try
				{
					conStr = DESEncrypt.Decrypt(conStr);
					WmsConstants.SQL_CONN_PLATFORM = conStr;
					return conStr;
				}
				catch
				{
					WmsConstants.SQL_CONN_PLATFORM = conStr;
					return conStr;
				}
			}
			return conStr;
		}

		public static string wms_erpConString()
		{
			if (!String.IsNullOrEmpty(WmsConstants.SQL_CONN_WMS_ERP))
			{
				return WmsConstants.SQL_CONN_WMS_ERP;
			}
			string conStr = ConfigurationManager.AppSettings["SqlconnWms_erp"];
			WmsConstants.SQL_CONN_WMS_ERP = conStr;
			if (IsEncrypt())
			{
				try
				{
					conStr = DESEncrypt.Decrypt(conStr);
					WmsConstants.SQL_CONN_WMS_ERP = conStr;
					return conStr;
				}
				catch
				{
					WmsConstants.SQL_CONN_WMS_ERP = conStr;
					return conStr;
				}
			}
			return conStr;
		}

		internal static bool IsEncrypt()
		{
			String str = ConfigurationManager.AppSettings["ConStringEncrypt"];
			// The match is exact and case-sensitive: 1, TRUE and true enable decryption, while
			// True, yes or a missing key do not.
			switch(str)
			{
				case "1":
				case "TRUE":
				case "true":
					return true;
				default:
					return false;
			}
		}

		#endregion		
	}
}
