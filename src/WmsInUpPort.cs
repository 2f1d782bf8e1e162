/*
 * Adds lookups over WmsInUpPort records via numbered custom queries, plus an Add that also stores
 * a Code128 value derived from the new record id.
 */
namespace ZalviRo.wms.Data.Model
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using Utils;
	using Model;
	using ZalviRo.Data;

	
[Serializable]
public class WmsInUpPort : WmsInUpPort_base
{
	public WmsInUpPort() : base() {}
	public WmsInUpPort(int id) : base(id) {}
	public WmsInUpPort(DataRow dr) : base(dr) {}

	protected override void getImp () {
		model_imp = new WmsInUpPort_Imp();
	}

	public DataSet QueryByName(string name) {
		this.cmdParameters[0] = name;
		return this.CustQuery(100);
	}

	/// <summary>
	/// Hides the base Add with new: the row is inserted first so ID is known, then id128 is
	/// computed and saved by a second Update; a call through a WmsInUpPort_base reference skips
	/// both extra steps.
	/// </summary>
	public new int Add() {
		base.Add();
		this.id128 = Util.getCode128(ID+"");
		this.Update();
		return ID;
	}

	public DataTable getDetail(int portId) {
		this.cmdParameters[0] = portId;
		return this.CustQuery(200).Tables[0];
	}

	/// <summary>
	/// This and the two checks below return true only when their numbered count query returns zero.
	/// </summary>
	public bool isDoneByFlow(string flowNo) {
		cmdParameters[0] = flowNo;
		return queryCount(300) == 0;
	}

	public bool isDoneByDetailId(int detailId) {
		this.cmdParameters[0] = detailId;
		return queryCount(310) == 0;		
	}

	public bool isDoneByOrderNo(string orderNo) {
		this.cmdParameters[0] = orderNo;
		return queryCount(320) == 0;		
	}

	public DataTable getTaskDetail(string taskNo) {
		this.cmdParameters[0] = taskNo;
		return this.CustQuery(400).Tables[0];
	}

   

}

}
