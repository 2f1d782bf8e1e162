/*
 * Keeps three process-wide static dictionaries so callers can reuse model implementations, goods
 * objects and pick details instead of building them again. Goods are created on first request and
 * served from the cache after that unless a refresh is forced. Pick details are handed over only
 * once, because reading one removes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    public class ObjectsFactory
    {
        public static BaseModel_Imp getModel(string className)
        {
            if (modelCache.ContainsKey(className))
            {
                return modelCache[className];
            }
            return null;
        }

        /// <summary>
        /// Overwrites any entry already stored under the same class name.
        /// </summary>
        public static void putModel(string className, BaseModel_Imp modelImp)
        {
            modelCache[className] = modelImp;
        }

        /// <summary>
        /// The key ignores batch. getGoods("G1", 3, "B1") stores under "G1&amp;&amp;3", and a later
        /// call with batch "B2" returns that same object unless isForceRefresh is true, which
        /// builds a new one and replaces the entry.
        /// </summary>
        public static WmsGoods getGoods(string goodsId, int skuId, string batch, bool isForceRefresh=false)
        {
            WmsGoods goods;

            string goodsKey = goodsId + "&&" + skuId;
            if (isForceRefresh || !goodsCache.Keys.Contains(goodsKey))
            {
                goods = new WmsGoods(goodsId, skuId, batch);
                goodsCache[goodsKey] = goods;
            }
            else
            {
                goods = goodsCache[goodsKey];
            }
            return goods;
        }

        public static void putGoods(WmsGoods goods)
        {
            // Keyed by goodsId only, with no sku suffix.
            goodsCache[goods.goodsId] = goods;
        }

        public static void putOutDetail(WmsOutPickDetail outDetail)
        {
            OutDetailCache[outDetail.goodsId + outDetail.batch] = outDetail;
            putGoods(outDetail.goods);
        }

        public static WmsOutPickDetail getOutDetail(string goodsId, string batch)
        {
            // The key is goodsId followed directly by batch, as in putOutDetail. A hit is removed
            // from the cache, so a second call for the same key gets a new empty WmsOutPickDetail.
            string goodsKey = goodsId + batch;
            if (OutDetailCache.Keys.Contains(goodsKey))
            {
                WmsOutPickDetail outDetail = OutDetailCache[goodsKey];
                OutDetailCache.Remove(goodsKey);
                return outDetail;
            }

            return new WmsOutPickDetail();
        }

        static Dictionary<string, BaseModel_Imp> modelCache = new Dictionary<string, BaseModel_Imp>();
        static Dictionary<string, WmsOutPickDetail> OutDetailCache = new Dictionary<string, WmsOutPickDetail>();
        static Dictionary<string, WmsGoods> goodsCache = new Dictionary<string, WmsGoods>();
    }
}
