/*
 * Goods model that adds descriptive data and stock totals to the stored goods record. Loading by
 * goods id runs operation 110 for the base record and then initialExtFields, which reads operation
 * 120 and copies each non-null column into private fields. The overload with sku, batch and
 * warehouse type also calls getStockInfo, which rebuilds the stocks list and the on-hand, incoming
 * and outgoing totals per location volume type. Other methods fill the shared cmdParameters slots
 * and run numbered CustQuery or CustOper calls for lookups, replenishment checks and syncing goods
 * types into Node records.
 */
using System;
using System.Collections.Generic;
using System.Data;

using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

using System.Data.SqlClient;


namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class WmsGoods : WmsGoods_base
    {
        /// <summary>
        /// Member names double as the column names that initialExtFields reads, so renaming a
        /// member changes which column is looked up.
        /// </summary>
        public enum exfields
        {
            goodsName,
            spec,
            unit,
            manufacturer,
            address,
            barcode,
            regeditCode,
            goodsTypeName,
            bigCount,
            type,
            pinYin,
            station,
            repTypeName,
            lotId,
            lotName,
            isDateValid,
            expiryDays,
            price,
            minOperateCount,
            packingUnit,
            minOperateUnit,
            isZhitong,
            isQc,
            isManufacture,
            messureModel
        }

        /// <summary>
        /// Several attributes are kept as the raw text of their columns and converted only in the
        /// property getters, for example expiryDays and isQc.
        /// </summary>
        private string _goodsName;
        private string _spec;
        private string _unit;
        private string _manufacturer;
        private string _address;
        private string _barcode;
        private string _regeditCode;
        private string _goodsTypeName;
        private string _type;
        private string _pinyin;
        private string _lotName;
        private string _expiryDays;
        private string _price;
        private string _minOperateCount;
        private string _packingUnit;
        private string _minOperateUnit;
        private string _isZhitong;
        private string _isQc;
        private string _isManufacture;
        private string _messureModel;
        private int _lotId;
        private bool _isDateValid;
        /// <summary>
        /// The stock totals stay 0 until getStockInfo runs; each group covers all stock (Sum), bulk
        /// locations (volType 0) and batch locations (volTypes 1 to 3), split into on-hand,
        /// incoming and outgoing amounts.
        /// </summary>
        private decimal _stockSumCount;
        private decimal _stockBulkCount;
        private decimal _stockBatch1Count;
        private decimal _stockBatch2Count;
        private decimal _stockBatch3Count;
        private decimal _stockSumCountIn;
        private decimal _stockBulkCountIn;
        private decimal _stockBatch1CountIn;
        private decimal _stockBatch2CountIn;
        private decimal _stockBatch3CountIn;
        private decimal _stockSumCountOuting;
        private decimal _stockBulkCountOuting;
        private decimal _stockBatch1CountOuting;
        private decimal _stockBatch2CountOuting;
        private decimal _stockBatch3CountOuting;
        /// <summary>
        /// Null until either the stocks property creates an empty list or getStockInfo replaces it.
        /// </summary>
        private List<WmsStock> _stocks;

        #region Constructor

        public WmsGoods() : base()
        { }

        public WmsGoods(int id)
            : base(id)
        {
        }

        public WmsGoods(DataRow dr)
            : base(dr)
        { }

        /// <summary>
        /// initialExtFields reads _goodsId, so it has to follow the base load through operation
        /// 110.
        /// </summary>
        public WmsGoods(string goodsId)
        {
            cmdParameters[0] = goodsId;
            getModel(110);

            initialExtFields();
        }

        /// <summary>
        /// Chains to the goods-id constructor first, so the descriptive fields are loaded before
        /// the stock totals; whType defaults to enumWhType.CENTER.
        /// </summary>
        public WmsGoods(string goodsId,int skuId,string batch,enumWhType whType=enumWhType.CENTER)
            : this(goodsId)
        {
            getStockInfo(goodsId, skuId, batch, whType);
        }
        #endregion

        #region imeplements of baseobject

        protected override void getImp()
        {
            model_imp = new WmsGoods_Imp();
        }

        #endregion

        #region user methods

        /// <summary>
        /// Calls the base Update and returns 1 whatever the base call did; syncGoods uses this on
        /// each reloaded goods item.
        /// </summary>
        public int Update()
        {
            base.Update();
            return 1;
        }

        #region 基本信息

        public int expiryDays
        {
            // A null text converts to 0; text that is not a whole number throws FormatException,
            // and values beyond the Int16 range throw OverflowException.
            get { return Convert.ToInt16(_expiryDays); }
        }
        public string price
        {
            get { return _price; }
        }
        public string minOperateCount
        {
            get { return _minOperateCount; }
        }
        public string packingUnit
        {
            get { return _packingUnit; }
        }

        public bool isZhitong
        {
            // True only when the stored text is exactly "1"; null, empty or any other text gives
            // false.
            get { return (!String.IsNullOrEmpty(_isZhitong) && _isZhitong.Equals("1")); }
        }

        public bool isQc
        {
            // Convert.ToBoolean(string) accepts "True" or "False" in any case and gives false for
            // null, but text such as "1" throws FormatException, unlike isZhitong and
            // isManufacture.
            get {   return Convert.ToBoolean( _isQc);  }
        }

        public bool isManufacture
        {
            get { return !String.IsNullOrEmpty(_isManufacture) && _isManufacture.Equals("1"); }
        }

        public string messureModel
        {
            get  { return _messureModel; }
        }

        public string minOperateUnit
        {
            get { return _minOperateUnit; }
        }

        public int lotId
        {
            get { return _lotId; }
        }

        public string lotName
        {
            get { return _lotName; }
        }

        public string goodsName
        {
            get { return _goodsName; }
        }

        public string spec
        {
            get { return _spec; }
        }

        public string unit
        {
            get { return _unit; }
        }
        public string manufacturer
        {
            get { return _manufacturer; }
        }
        public string address
        {
            get { return _address; }
        }
        public string barcode
        {
            get { return _barcode; }
        }
        public string regeditCode
        {
            get { return _regeditCode; }
        }
        public string goodsTypeName
        {
            get { return _goodsTypeName; }
        }
        public string type
        {
            get { return _type; }
        }
        public string pinyin
        {
            get { return _pinyin; }
        }
        #endregion
        /// <summary>
        /// Copies the columns of operation 120's result into the private fields, skipping any
        /// column whose value is DBNull so the field keeps its earlier value. With several rows,
        /// the last row holding a non-null value wins for each column; with no rows nothing
        /// changes. Every column named here must be present in the result, since reading an unknown
        /// column name from a DataRow throws.
        /// </summary>
        public void initialExtFields()
        {
            cmdParameters[0] = _goodsId;
            DataTable tb = CustQuery(120).Tables[0];

            foreach (DataRow dr in tb.Rows)
            {

                if (!(dr[WmsGoods.exfields.address.ToString()] is System.DBNull))
                {
                    _address = dr[WmsGoods.exfields.address.ToString()].ToString();
                }

                if (!(dr[WmsGoods.exfields.barcode.ToString()] is System.DBNull))
                {
                    _barcode = dr[WmsGoods.exfields.barcode.ToString()].ToString();
                }

                if (!(dr[WmsGoods.exfields.bigCount.ToString()] is System.DBNull))
                {
                    // bigCount is a base-class field; the column's text must parse as a decimal.
                    _bigCount = Convert.ToDecimal(dr[WmsGoods.exfields.bigCount.ToString()].ToString());
                }


                if (!(dr[WmsGoods.exfields.goodsName.ToString()] is System.DBNull))
                {
                    _goodsName = dr[WmsGoods.exfields.goodsName.ToString()].ToString();
                }


                if (!(dr[WmsGoods.exfields.goodsTypeName.ToString()] is System.DBNull))
                {
                    _goodsTypeName = dr[WmsGoods.exfields.goodsTypeName.ToString()].ToString();
                }



                if (!(dr[WmsGoods.exfields.manufacturer.ToString()] is System.DBNull))
                {
                    _manufacturer = dr[WmsGoods.exfields.manufacturer.ToString()].ToString();
                }


                if (!(dr[WmsGoods.exfields.regeditCode.ToString()] is System.DBNull))
                {
                    _regeditCode = dr[WmsGoods.exfields.regeditCode.ToString()].ToString();
                }


                if (!(dr[WmsGoods.exfields.spec.ToString()] is System.DBNull))
                {
                    _spec = dr[WmsGoods.exfields.spec.ToString()].ToString();
                }


                if (!(dr[WmsGoods.exfields.type.ToString()] is System.DBNull))
                {
                    _type = dr[WmsGoods.exfields.type.ToString()].ToString();
                }

                if (!(dr[WmsGoods.exfields.unit.ToString()] is System.DBNull))
                {
                    _unit = dr[WmsGoods.exfields.unit.ToString()].ToString();
                }

                if (!(dr[WmsGoods.exfields.pinYin.ToString()] is System.DBNull))
                {
                    _pinyin = dr[WmsGoods.exfields.pinYin.ToString()].ToString();
                }

                if (!(dr[WmsGoods.exfields.lotId.ToString()] is System.DBNull))
                {
                    // Converted through Int16, so a lot id above 32767 throws OverflowException
                    // even though the field is an int.
                    _lotId = Convert.ToInt16(dr[WmsGoods.exfields.lotId.ToString()].ToString());
                }

                if (!(dr[WmsGoods.exfields.lotName.ToString()] is System.DBNull))
                {
                    _lotName = dr[WmsGoods.exfields.lotName.ToString()].ToString();
                }

                if (!(dr[WmsGoods.exfields.isDateValid.ToString()] is System.DBNull))
                {
                    _isDateValid = Convert.ToBoolean(dr[WmsGoods.exfields.isDateValid.ToString()]);
                    // The final value comes from this line: true only when the column's text is
                    // exactly "True", which is how a true Boolean value prints.
                    _isDateValid = Convert.ToBoolean (dr[WmsGoods.exfields.isDateValid.ToString()].ToString().Equals("True"));
                }

                if (!(dr[WmsGoods.exfields.expiryDays.ToString()] is System.DBNull))
                {
                    _expiryDays = dr[WmsGoods.exfields.expiryDays.ToString()].ToString();
                }
                if (!(dr[WmsGoods.exfields.price.ToString()] is System.DBNull))
                {
                    _price = dr[WmsGoods.exfields.price.ToString()].ToString();
                }

                if (!(dr[WmsGoods.exfields.minOperateCount.ToString()] is System.DBNull))
                {
                    _minOperateCount = dr[WmsGoods.exfields.minOperateCount.ToString()].ToString();
                }

                if (!(dr[WmsGoods.exfields.packingUnit.ToString()] is System.DBNull))
                {
                    _packingUnit = dr[WmsGoods.exfields.packingUnit.ToString()].ToString();
                }

                if (!(dr[WmsGoods.exfields.minOperateUnit.ToString()] is System.DBNull))
                {
                    _minOperateUnit = dr[WmsGoods.exfields.minOperateUnit.ToString()].ToString();
                }

                if (!(dr[WmsGoods.exfields.isZhitong.ToString()] is System.DBNull))
                {
                    _isZhitong = dr[WmsGoods.exfields.isZhitong.ToString()].ToString();
                }

                if (!(dr[WmsGoods.exfields.isQc.ToString()] is System.DBNull))
                {
                    _isQc = dr[WmsGoods.exfields.isQc.ToString()].ToString();
                }

                if (!(dr[WmsGoods.exfields.isManufacture.ToString()] is System.DBNull))
                {
                    _isManufacture = dr[WmsGoods.exfields.isManufacture.ToString()].ToString();
                }

                if (!(dr[WmsGoods.exfields.isManufacture.ToString()] is System.DBNull))
                {
                    _isManufacture = dr[WmsGoods.exfields.isManufacture.ToString()].ToString();
                }

                if (!(dr[WmsGoods.exfields.messureModel.ToString()] is System.DBNull))
                {
                    _messureModel = dr[WmsGoods.exfields.messureModel.ToString()].ToString();
                }
            }
        }

        public DataSet QueryByName(string name)
        {
            cmdParameters[0] = name;
            return CustQuery(100);
        }

        /// <summary>
        /// Runs operation 300 first, then reads goods type names from the first column of operation
        /// 700. For each name it adds a Node under parent 29, fetches the goods of that type
        /// through operation 800, reloads each one by goodsId and stores node.ID as its goods type,
        /// so node.ID must be set by Add before the inner loop. Only operation 300's result is
        /// returned.
        /// </summary>
        public int syncGoods()
        {
            int ret = CustOper(300);

            var tb_type = CustQuery(700).Tables[0];

            DataTable tb;
            string typeName;

            foreach (DataRow dr_type in tb_type.Rows)
            {
                typeName = dr_type[0].ToString();
                Node node = new Node();
                node.parentid = 29;
                node.name = typeName;

                node.Add();
                cmdParameters[0] = typeName;
                tb = CustQuery(800).Tables[0];
                WmsGoods tmpGoods;
                foreach (DataRow dr in tb.Rows)
                {
                    // Each reload runs the goods-id constructor, so it costs two queries (110 and
                    // 120) per goods item before the update.
                    tmpGoods = new WmsGoods(dr["goodsId"].ToString());
                    tmpGoods._goodsType = node.ID;
                    tmpGoods.Update();
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns the capacity for one location volume type: the configured maximum when it is
        /// above 0, otherwise bigCount times the matching rate constant. For example, batchMax1 =
        /// 50 returns 50, while batchMax1 = 0 and bigCount = 12 returns 12 × BATCH1_MAX_RATE. Any
        /// locVolType other than 0 to 3 returns 0.
        /// </summary>
        public decimal getMaxCount(int locVolType)
        {
            decimal tmp=0;
            switch (locVolType)
            {
                case 0:
                    tmp = bulkMax;
                    tmp = (tmp > 0 ? tmp : this.bigCount * WmsConstants.BULK_MAX_RATE);
                    break;
                case 1:
                    tmp = batchMax1;
                    tmp = (tmp > 0 ? tmp : this.bigCount * WmsConstants.BATCH1_MAX_RATE);
                    break;
                case 2:
                    tmp = batchMax2;
                    tmp = (tmp > 0 ? tmp : this.bigCount * WmsConstants.BATCH2_MAX_RATE);
                    break;
                case 3:
                    tmp = batchMax3;
                    tmp = (tmp > 0 ? tmp : this.bigCount * WmsConstants.BATCH3_MAX_RATE);
                    break;

            }

            return tmp;
        }

        #region upd7
        
        public decimal stockSumCountIn
        {
            get { return _stockSumCountIn; }
        }
        public decimal stockBulkCountIn
        {
            get { return _stockBulkCountIn; }
        }

        public decimal stockBatch1CountIn
        {
            get { return _stockBatch1CountIn; }
        }

        public decimal stockBatch2CountIn
        {
            get { return _stockBatch2CountIn; }
        }


        public decimal stockSumCountOuting
        {
            get { return _stockSumCountOuting; }
        }
        public decimal stockBulkCountOuting
        {
            get { return _stockBulkCountOuting; }
        }

        public decimal stockBatch1CountOuting
        {
            get { return _stockBatch1CountOuting; }
        }

        public decimal stockBatch2CountOuting
        {
            get { return _stockBatch2CountOuting; }
        }

        public decimal stockBatch3CountOuting
        {
            get { return _stockBatch3CountOuting; }
        }

        #endregion
        public decimal stockSumCount
        {
            get { return _stockSumCount; }
        }
        public decimal stockBulkCount
        {
            get
            {
                return _stockBulkCount;
            }
        }

        /// <summary>
        /// Bulk stock on hand less its outgoing amount; for example 30 on hand with 8 outgoing
        /// gives 22.
        /// </summary>
        public decimal stockBulkAvCount
        {
            get
            {
                return _stockBulkCount - _stockBulkCountOuting;
            }
        }

        /// <summary>
        /// Derives the batch amount from the totals: with sum 100, sum outgoing 10, bulk 30 and
        /// bulk outgoing 8, it gives 100 − 10 − 22 = 68, the 70 batch units less their 2 outgoing.
        /// Stock at a location whose volType is outside 0 to 3 counts in the sums only, so it lands
        /// here too.
        /// </summary>
        public decimal stockBatchAvCount
        {
            get
            {return _stockSumCount - _stockSumCountOuting - stockBulkAvCount;
            }
        }

        /// <summary>
        /// Reads two single-value tables from operation 900: the first cell of table 0 becomes
        /// repCnt and the first cell of table 1 pickBulkCnt, an empty table counting as 0. The
        /// result is true only when pickBulkCnt is strictly greater, so 5 against 3 is true and 3
        /// against 3 is false. A DBNull cell reads as empty text and makes Convert.ToDecimal throw.
        /// </summary>
        public bool canRep(string skuId)
        {
            // Debug logging is written only for one specific skuId.
            if (skuId == "3724")
                LogHelper.debug(this.GetType(), "canRep skuid=" + skuId);
            decimal repCnt = 0;
            decimal pickBulkCnt = 0;

            cmdParameters[0] = skuId;

            DataSet ds = CustQuery(900);

            DataTable tb1 = ds.Tables[0];
            DataTable tb2 = ds.Tables[1];

            if (tb1.Rows.Count > 0)
            {
                repCnt = Convert.ToDecimal(tb1.Rows[0][0].ToString());
            }
            if (tb2.Rows.Count > 0)
            {
                pickBulkCnt = Convert.ToDecimal(tb2.Rows[0][0].ToString());
            }
            if (skuId == "3724")
                LogHelper.debug(this.GetType(), string.Format("{0} repcnt:{1},pickbulkcnt:{2}, can rep: {3}", skuId, repCnt, pickBulkCnt, pickBulkCnt > repCnt));
            return pickBulkCnt > repCnt;
        }

        /// <summary>
        /// Runs the same operation 900 as canRep and returns table 1's first cell, but without the
        /// row check, so an empty table throws instead of giving 0.
        /// </summary>
        public decimal sumBulkOuting(string skuId)
        {
            cmdParameters[0] = skuId;

            DataSet ds = CustQuery(900);

            DataTable tb2 = ds.Tables[1];

            return Convert.ToDecimal(tb2.Rows[0][0].ToString());
        }

        public DataTable getRepLst()
        {
            return CustQuery(1000).Tables[0];
        }

        public decimal stockBatch1Count
        {
            get { return _stockBatch1Count; }
        }

        public decimal stockBatch2Count
        {
            get { return _stockBatch2Count; }
        }

        public decimal stockBatch3Count
        {
            get
            {
                return _stockBatch3Count;
            }
        }

        /// <summary>
        /// Never returns null: the list is created empty on first access, and getStockInfo later
        /// replaces it with a new list.
        /// </summary>
        public List<WmsStock> stocks
        {
            get
            {
                if (_stocks == null)
                {
                    _stocks = new List<WmsStock>();
                }
                return _stocks;
            }
        }
        public DataTable getSkuValues(int lotId, int skuId, string attName)
        {
            // Slots are filled in the order skuId, attName, lotId, which differs from the argument
            // order.
            cmdParameters[0] = skuId;
            cmdParameters[1] = attName;
            cmdParameters[2] = lotId;

            DataSet ds = CustQuery(400);
            return ds.Tables[0];
        }

        /// <summary>
        /// Resets every total and the stocks list before summing, so repeated calls do not
        /// accumulate; with no rows everything ends at 0.
        /// </summary>
        public void getStockInfo(string goodsId, int skuId = 0, string batch = "", enumWhType whType = enumWhType.CENTER)
        {
            WmsStock _stock = new WmsStock();
            DataTable tb = _stock.getStockInfo(goodsId, skuId, batch, whType);

            _stocks = new List<WmsStock>();
            _stockSumCount = 0;
            _stockBulkCount = 0;
            _stockBatch1Count = 0;
            _stockBatch2Count = 0;
            _stockBatch3Count = 0;

            _stockSumCountIn = 0;
            _stockBulkCountIn = 0;
            _stockBatch1CountIn = 0;
            _stockBatch2CountIn = 0;
            _stockBatch3CountIn = 0;

            _stockSumCountOuting = 0;
            _stockBulkCountOuting = 0;
            _stockBatch1CountOuting = 0;
            _stockBatch2CountOuting = 0;
            _stockBatch3CountOuting = 0;

            decimal cnt;
            foreach (DataRow dr in tb.Rows)
            {

                WmsStock st = new WmsStock(dr);
                _stocks.Add(st);
                // On-hand amount is count less countOut; for example count 40 and countOut 10 at a
                // volType 1 location add 30 to the sum and to batch 1.
                cnt = st.count - st.countOut;
                _stockSumCount += cnt;
                _stockSumCountIn += st.countIn;
                _stockSumCountOuting += st.countOuting;

                // Stock whose location volType is not 0 to 3 is added to the sum totals only.
                switch (st.location.volType)
                {
                    case 0:
                        _stockBulkCount += cnt;
                        _stockBulkCountIn += st.countIn;
                        _stockBulkCountOuting += st.countOuting;
                        break;
                    case 1:
                        _stockBatch1Count += cnt;
                        _stockBatch1CountIn += st.countIn;
                        _stockBatch1CountOuting += st.countOuting;
                        break;
                    case 2:
                        _stockBatch2Count += cnt;
                        _stockBatch2CountIn += st.countIn;
                        _stockBatch2CountOuting += st.countOuting;
                        break;
                    case 3:
                        _stockBatch3Count += cnt;
                        _stockBatch3CountIn += st.countIn;
                        _stockBatch3CountOuting += st.countOuting;
                        break;
                }
            }
        }

        public DataTable queryPacking(string goodsId)
        {
            cmdParameters[0] = goodsId;
            return CustQuery(500).Tables[0];
        }

        public DataTable getGoodsBybarcod(string barcode)
        {
            cmdParameters[0] = barcode;
            return CustQuery(600).Tables[0];
        }
        #endregion
    }
}
