/*
 * Extends TmsStock_base with helpers that each fill cmdParameters and then run a numbered custom
 * query or operation, returning the raw DataSet, DataTable or affected count.
 */
namespace ZalviRo.wms.Data.Model
{
	using System;
	using System.Data;
	using System.Collections.Generic;
	using System.Data.SqlClient;
	using Utils;
	using Model;
	using ZalviRo.Data;

	
[Serializable]
public class TmsStock : TmsStock_base
{
	public TmsStock() : base() {}
	public TmsStock(int id) : base(id) {}
	public TmsStock(DataRow dr) : base(dr) {}

	protected override void getImp () {
		model_imp = new TmsStock_Imp();
	}

	public DataSet QueryByName(string name) {
		cmdParameters[0] = name;
		return this.CustQuery(100);
	}

	/// <summary>
	/// Reads rows from every table of query 200 in order and stops once count locations are
	/// collected; e.g. count 2 with three rows returns the first two, and fewer rows simply return
	/// fewer. With count 0 or below the equality never holds, so all rows come back.
	/// </summary>
	public List<Wmslocation> getFreeLocation(int transLine,enumWhLocVol volType,enumWhType whType,int count = 1) {
		List<Wmslocation> locations = new List<Wmslocation>();
		this.cmdParameters[0] = transLine;
		this.cmdParameters[1] = (int)volType;
		this.cmdParameters[2] = count;
		this.cmdParameters[3] = (int)whType;
		DataSet dts = this.CustQuery(200);

		foreach (DataTable dt in dts.Tables) {
			
			foreach (DataRow dr in dt.Rows) {
				locations.Add(new Wmslocation(dr));
				if (locations.Count == count) {
					return locations;
				}
			}
		}
		return locations;
	}

	/// <summary>
	/// Tries query 300 and then 301, returning the first cell of the first row found; if both are
	/// empty the empty string is returned.
	/// </summary>
	public string getTranLocation(string custId) {
		string location = "";
		cmdParameters[0] = custId;
		DataTable dt = this.CustQuery(300).Tables[0];
		if (dt.Rows.Count >0) {
			return dt.Rows[0][0].ToString();
		}
		dt = this.CustQuery(301).Tables[0];
		if (dt.Rows.Count >0) {
			return dt.Rows[0][0].ToString();
		}
		return location;
	}

	public DataTable getTmsStockBulkDetail(string pickOrderNo) {
		cmdParameters[0] = pickOrderNo;
		return this.CustQuery(400).Tables[0];

	}

	public int deleteRec(string pickOrderNo) {
		cmdParameters[0] = pickOrderNo;
		return this.CustOper(500);
	}

}

}
