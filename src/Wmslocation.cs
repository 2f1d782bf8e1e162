/*
 * Warehouse location model: finds free locations, runs bulk updates over sets of locations, and
 * keeps locationId128, computed by Util.getCode128, in step with locationId. Each method writes
 * its arguments into cmdParameters slots and then runs a numbered CustQuery or CustOper, so the
 * slot order is part of each method's contract with Wmslocation_Imp. The partion value is loaded
 * lazily on first read.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ZalviRo.Utils;
using ZalviRo.Data.BaseObject;
using System.Collections.Generic;

namespace ZalviRo.wms.Data.Model
{
   [Serializable()]
   public class Wmslocation : WmsLocation_base
    {
        private int _partion = 0;

        /// <summary>
        /// Loads lazily through query 10 by locationId while the value is still 0 and the location
        /// has an ID; since 0 means not loaded, a location whose stored partition is 0 or null
        /// queries again on every read.
        /// </summary>
        public int partion
        {
            get
            {
                if (this._partion == 0 && ID > 0)
                {
                    cmdParameters[0] = locationId;
                    DataTable dt = CustQuery(10).Tables[0];
                    if (dt.Rows.Count > 0)
                    {
                        string str = dt.Rows[0]["partion"].ToString();
                        if (dt.Columns.Contains("partion") && !(dt.Rows[0]["partion"] is DBNull))
                        {
                            this._partion = Convert.ToInt32(dt.Rows[0]["partion"].ToString());
                        }
                    }
                }
                return this._partion;
            }
            set
            {
                this._partion = value;
            }
        }
        public Wmslocation()
            : base()
        {

        }
        
        public Wmslocation(SqlConnection _Conn) : base(_Conn) { }
        public Wmslocation(int id)
            : base(id)
        { }
        public Wmslocation(System.Data.DataRow dr)
            : base(dr)
        { }

        /// <summary>
        /// Loads the model through custom code 10 with the location id in slot 0, the same lookup
        /// the partion getter uses.
        /// </summary>
        public Wmslocation(string locationId)
        {
            cmdParameters[0] = locationId;
            getModel(10);
        }
        /// <summary>
        /// Writes twice: base.Add stores the row, then locationId128 is computed from locationId,
        /// with null taken as empty, and saved by Update; returns ID after both writes.
        /// </summary>
        public int Add()
        {
            base.Add();
            locationId128 = Util.getCode128(locationId ?? "");
            this.Update();
            return ID;
        }
        protected override void getImp()
        {
            model_imp = new Wmslocation_Imp();
        }

        /// <summary>
        /// Gathers rows from every table query 301 returns, in order, stopping at count; when fewer
        /// are found it calls freeLocations and returns the short list without querying again.
        /// </summary>
        public List<Wmslocation> geLocations(enumWhType whType,int count = 1)
        {
            List<Wmslocation> ret = new List<Wmslocation>();
            cmdParameters[0] = count;
            cmdParameters[1] = (int)whType;
            DataSet ds = CustQuery(301);
            int total = 0;
            foreach (DataTable dt in ds.Tables)
            {
                total += dt.Rows.Count;
            }
            foreach (DataTable dt in ds.Tables)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    ret.Add(new Wmslocation(dr));
                    if (ret.Count == count)
                    {
                        return ret;
                    }
                }
            }
            if (ret.Count < count)
            {
                freeLocations();
                String msg = String.Format("空货位不足，需要{0}个，找到{1}个。", count, ret.Count);
            }
            return ret;
        }

        /// <summary>
        /// Requires a near location with a non-zero goodsType, else throws ZalviRoException; its
        /// id, goods type, volume type, ABC, owner and warehouse fill slots 0, 1, 2, 5, 6 and 7
        /// around count and whType.
        /// </summary>
        public List<Wmslocation> getFreeLocation(
            Wmslocation nearLocation,
            enumWhType whType,
            int count =1)
        {
            List<Wmslocation> ret = new List<Wmslocation>();
            if (nearLocation == null || nearLocation.goodsType == 0)
            {
                throw new ZalviRoException("商品类型和库房类型（整、零）不能为空");
            }
            cmdParameters[0] = nearLocation.locationId;
            cmdParameters[1] = nearLocation.goodsType;
            cmdParameters[2] = nearLocation.volType;
            cmdParameters[3] = count;
            cmdParameters[4] = (int)whType;
            cmdParameters[5] = nearLocation.ABC;
            cmdParameters[6] = nearLocation.ownerCode;
            cmdParameters[7] = nearLocation.warehouse;
            DataSet ds = CustQuery(300);
            int total = 0;
            foreach (DataTable dt in ds.Tables)
            {
                total += dt.Rows.Count;
            }
            // When fewer than count rows come back, freeLocations runs and the query repeats once;
            // e.g. count 3, with 2 rows first and 4 after the retry, returns the first 3.
            if (total < count)
            {
                freeLocations();
                ds = CustQuery(300);
            }
            foreach (DataTable dt in ds.Tables)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    ret.Add(new Wmslocation(dr));
                    if (ret.Count == count)
                    {
                        return ret;
                    }
                }
            }
            // Still short after the retry, freeLocations runs again and the partial list is
            // returned, so callers must check its length.
            if (ret.Count < count)
            {
                freeLocations();
                String msg = String.Format("空货位不足，需要{0}个，找到{1}个。", count, ret.Count);
            }
            return ret;
        }
        public int freeLocations()
        {
            return this.CustOper(400);
        }

        public DataTable getLocations(string locId)
        {
            cmdParameters[0] = locId;
           return this.CustQuery(500).Tables[0];
        }
        /// <summary>
        /// Each bulk update puts the id list in slot 0, the new values next and the operator last,
        /// and reports true when CustOper returns a positive count.
        /// </summary>
        public bool updateWhLocations(string p, Structs locs,int operId)
        {
            cmdParameters[0] = p;
            cmdParameters[1] = locs.whType;
            cmdParameters[2] = locs.whVoltype;
            cmdParameters[3] = locs.goodsType;
            cmdParameters[4] = locs.volType;
            cmdParameters[5] = locs.part;
            cmdParameters[6] = operId;
            return this.CustOper(600)>0;
        }

        public bool updateSizeLocations(string p, Structs locs, int operId)
        {
            cmdParameters[0] = p;
            cmdParameters[1] = locs.length;
            cmdParameters[2] = locs.width;
            cmdParameters[3] = locs.height;
            cmdParameters[4] = locs.weight;
            cmdParameters[5] = operId;
            return this.CustOper(610) > 0;
        }
        public bool updateLocationStatus(string IDS, int status, int operId)
        {
            cmdParameters[0] = IDS;
            cmdParameters[1] = status;
            cmdParameters[2] = operId;
            return this.CustOper(620) > 0;
        }
        public bool updateLocationTranLines(string IDS, Structs locs, int operId)
        {
            cmdParameters[0] = IDS;
            cmdParameters[1] = locs.transLine;
            cmdParameters[2] = operId; 
            return this.CustOper(630) > 0;
        }
        public bool updateLocationABC(string IDS, Structs locs, int operId)
        {
            cmdParameters[0] = IDS;
            cmdParameters[1] = locs.ABC;
            cmdParameters[2] = operId;
            return this.CustOper(660) > 0;
        }
        public bool updateLocationLabelId(string IDs, Structs locs, int operId)
        {
            cmdParameters[0] = IDs;
            cmdParameters[1] = locs.elabId;
            cmdParameters[2] = locs.elabAddress;
            cmdParameters[3] = operId;
            return this.CustOper(640) > 0;
        }

        /// <summary>
        /// Returns CustOper's raw count rather than a flag.
        /// </summary>
        public int deleteLocations(string IDs)
        {
            cmdParameters[0] = IDs; 
             return  this.CustOper(650);
        }

        public DataTable getLocationsUsedPercent()
        {
             return this.CustQuery(670).Tables[0];
        }
        public bool updateLocationOwner(string IDS, Structs locs, int operId)
        {
            cmdParameters[0] = IDS;
            cmdParameters[1] = locs.ownerCode;
            cmdParameters[2] = operId;
            return this.CustOper(680) > 0;
        }
        public bool updateLocationStoreType(string IDs, Structs locs, int operId)
        {
            cmdParameters[0] = IDs;
            cmdParameters[1] = locs.storeType;
            cmdParameters[2] = operId;
            return this.CustOper(690) > 0;
        }
        public bool isFree(string locId)
        {
            cmdParameters[0] = locId;
            // True only when query 700 returns exactly one row; none or several both count as not
            // free.
            return this.CustQuery(700).Tables[0].Rows.Count ==1;
        }
        /// <summary>
        /// Slot order is channel, shelf, element id, not the parameter order.
        /// </summary>
        public int locationEleIdCombine(int shelf, int channel, int eleId)
        {
            cmdParameters[0] = channel;
            cmdParameters[1] = shelf;
            cmdParameters[2] = eleId;
            return CustOper(800);
        }

        /// <summary>
        /// Rewrites each location from query 900 whose id has at least three characters: the first
        /// three are kept, channel and shelf use the D2 format, which pads integers to two digits,
        /// and layer and column are appended; e.g. prefix A01, channel 3, shelf 12, layer 2, column
        /// 1 gives A01.03.12.21. Each row is saved by its own Update with a new locationId128.
        /// </summary>
        public void formatLocName()
        {
            DataTable dt = CustQuery(900).Tables[0];
            Wmslocation wl;
            foreach (DataRow dr in dt.Rows)
            {
                wl = new Wmslocation(dr);
                if (wl.locationId.Length >= 3)
                {
                    wl.locationId = string.Format("{0}.{1:D2}.{2:D2}.{3}{4}", wl.locationId.Substring(0, 3), wl.channel, wl.shelf, wl.layer, wl.col);
                    wl.locationId128 = Util.getCode128(wl.locationId);
                    wl.Update();
                }
            }
        }
    }
}
