/*
 * Holds the shop center's data. When the shop config binary finishes loading, each row is indexed
 * by item id, sort id and category, and distinct subcategory names are collected under each
 * category's menu name. Queries then read these tables, while sale listings are built on demand
 * from the player's prop bag through the game props service. Buy, sale and info results go to
 * three delegate fields that Initialize seeds with default handlers and the public events add to.
 * The service state stays Shutdown until the loader callback completes, so callers should check
 * GetServiceState before relying on category or subcategory lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyteTia.Framework;

namespace CyteTia
{
    using tsf4g_tdr_csharp = net;
    public class ShopCenterSys:IInitializeable, IShopCenterSys
    {
        
        /// <summary>
        /// Compared against GameProps.SellType. Only bag items with exactly this value are offered
        /// by GetSaleGoods.
        /// </summary>
        public const int CAN_SALE_MONEY_TYPE = 3;

        /// <summary>
        /// The add and remove accessors forward to m_OnReqInfoSucceed. Initialize overwrites that
        /// field, so handlers added before Initialize are dropped.
        /// </summary>
        public event Action<int> eventOnReqInfoSucceed
        {
            add { this.m_OnReqInfoSucceed += value; }
            remove { this.m_OnReqInfoSucceed -= value; }
        }

        public event Action<int,int> eventOnBuySucceed
        {
            add { this.m_OnBuySucceed += value; }
            remove { this.m_OnBuySucceed -= value; }
        }

        public event Action<int,int> eventOnSaleSucceed
        {
            add { this.m_OnSaleSucceed += value; }
            remove { this.m_OnSaleSucceed -= value; }
        }

        /// <summary>
        /// Category ids the loader registers in m_NameMapToCateGoryID, and the ones _DefaultResBuy
        /// walks when looking for a bought item.
        /// </summary>
        private Int32[] m_CategoryLst = { 1, 2, 3 };
        /// <summary>
        /// Indexed by category id through GetMenuNameById. Index 0 is an empty placeholder, so only
        /// ids 1 to 3 resolve to a name.
        /// </summary>
        private String[] m_MenuNames = { string.Empty, "消耗品", "符文書", "強化道具" };
        private readonly Dictionary<Int32, Int32> m_IdMapToSortId = new Dictionary<Int32, Int32>();
        /// <summary>
        /// Menu name of a category mapped to its distinct subcategory names, in the order the
        /// config rows first introduced them. GetDefaultGoods indexes into these lists by position.
        /// </summary>
        private readonly Dictionary<String, List<String>> m_SubNames = new Dictionary<String, List<String>>();
        /// <summary>
        /// Reverse of GetMenuNameById, so that GetGoods can take a category by its display name.
        /// </summary>
        private readonly Dictionary<String, Int32> m_NameMapToCateGoryID = new Dictionary<String, Int32>();
        private readonly Dictionary<Int32, List<GoodsItem.GoodsItemInfo>> m_CateGoryMapToGoods = new Dictionary<Int32, List<GoodsItem.GoodsItemInfo>>();
        private readonly List<pelnelix.C_ShopCenterConf> m_lstShopCenterConf = new List<pelnelix.C_ShopCenterConf>();
        private readonly Dictionary<Int32, pelnelix.C_ShopCenterConf> m_dicShopCenterConf = new Dictionary<Int32, pelnelix.C_ShopCenterConf>();
        private readonly Dictionary<Int32, Int32> m_dicSalePrice = new Dictionary<Int32, Int32>();
        private readonly Dictionary<Int32, Single> m_dicFPriceRange = new Dictionary<Int32, Single>();
        /// <summary>
        /// Cache of sale entries keyed by item id. GetSaleGoods refreshes entries but never removes
        /// them.
        /// </summary>
        private readonly Dictionary<Int32, GoodsItem.GoodsItemInfo> m_dicSaleGoodsInfo = new Dictionary<int, GoodsItem.GoodsItemInfo>();

        private ReqSalePriceSucceedDelegate ReqSalePriceCallBack;

        public delegate void ReqSalePriceSucceedDelegate(Int32 itemId, String priceStr);

        public uint uiServiceLevel { get; set; }

        private eServiceState m_eServiceState;

        private String m_DateStr;

        private Action<Int32> m_OnReqInfoSucceed;
        private Action<Int32,Int32> m_OnBuySucceed;
        private Action<Int32,Int32> m_OnSaleSucceed;
        
        /// <summary>
        /// Order matters: the state is set to Shutdown before the load starts, and the loader
        /// callback later raises it to Initialized.
        /// </summary>
        public void Initialize()
        {
            this.m_eServiceState = eServiceState.Shutdown;
            
            this._RegisterMsgHandler();

            BinFileLoader.LoadBinFileData<pelnelix.C_ShopCenterConf>("BinFile/shop/c_shop_center_conf.bin", new BinFileLoader.BinFileLoadedCallback(_OnShopCenterConfBinLoaded));
            // Plain assignment rather than +=, so any subscribers already attached to the events
            // are replaced by the defaults.
            this.m_OnReqInfoSucceed = this._DefaultResShopCenterInfo;
            this.m_OnBuySucceed = this._DefaultResBuy;
            this.m_OnSaleSucceed = this._DefaultResSale;
        }

        public void UnInitialize()
        {
            this._UnRegisterMsgHandler();
            this.m_eServiceState = eServiceState.Shutdown;
            
        }

        public eServiceState GetServiceState()
        {
            return this.m_eServiceState;
        }

        private void _RegisterMsgHandler()
        {
        }

        private void _UnRegisterMsgHandler()
        {
        }


        private void _OnGoodBaseBinLoaded(List<net.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, String error)
        {
        }

        private void _OnEquipBaseBinLoaded(List<net.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, String error)
        {
        }

        
        /// <summary>
        /// Linear equality scan used by the loader to keep each category's subcategory list free of
        /// duplicates.
        /// </summary>
        private bool _ContainsStr(String s,List<String> l)
        {
            for (int i = 0; i < l.Count; ++i)
            {
                if (s.Equals(l[i]))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// On a load error, the error is logged and the state stays Shutdown. Each row is added to
        /// the list and to both item id dictionaries, where a repeated ItemID makes Dictionary.Add
        /// throw. Its subcategory name is then appended under the category's menu name. For
        /// example, two rows in category 2 with the same subcategory give one list entry under the
        /// name at m_MenuNames[2].
        /// </summary>
        private void _OnShopCenterConfBinLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, String error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            if (listLoadedBinData == null)
            {
                return;
            }

            for (int i = 0; i < listLoadedBinData.Count; ++i )
            {
                // Rows of any other type are skipped, not treated as errors.
                pelnelix.C_ShopCenterConf conf = listLoadedBinData[i] as pelnelix.C_ShopCenterConf;
                if (conf == null)
                {
                    continue;
                }
                
                m_lstShopCenterConf.Add(conf);
                m_dicShopCenterConf.Add(conf.ItemID, conf);
                m_IdMapToSortId.Add(conf.ItemID,conf.SortID);
                List<string> curLst;
                String curStr1 = IdToStr1(conf.CategoryID);
                // An out-of-range category id stops the whole load here. Later rows are not read,
                // and the state never reaches Initialized.
                if (curStr1 == null)
                {
                    Debug.Error("invalid categoryid " + conf.CategoryID + ", get idStr failed");
                    return;
                }
                String curStr2 = StringUtility.UTF8BytesToString(ref conf.SubCategoryID);

                if (m_SubNames.TryGetValue(curStr1, out curLst))
                {
                    if (!_ContainsStr(curStr2,curLst))
                    {
                        curLst.Add(curStr2);
                    }
                }
                else
                {
                    curLst = new List<string>();
                    curLst.Add(curStr2);
                    m_SubNames.Add(curStr1, curLst);
                }
            }

            // The Values check keeps each id from being added twice, which lets this loop run
            // again without Add throwing on an existing key.
            for (int i = 0; i < m_CategoryLst.Length; ++i )
            {
                if ( m_NameMapToCateGoryID.Values.Contains(m_CategoryLst[i]) == false )
                {
                    m_NameMapToCateGoryID.Add(IdToStr1(m_CategoryLst[i]), m_CategoryLst[i]);
                }
                
            }

            this.m_eServiceState = eServiceState.Initialized;
        }


        private String IdToStr1(Int32 id)
        {
            return GetMenuNameById(id);
        }

        /// <summary>
        /// Falls back to 1 for items with no config row. That is the same value
        /// _BuildSaleGoodsItemInfo writes for sale entries.
        /// </summary>
        private Int32 _GetSortId(Int32 itemId)
        {
            if (m_IdMapToSortId == null || m_IdMapToSortId.Keys.Contains(itemId) == false )
            {
                return 1;
            }
            return m_IdMapToSortId[itemId];
        }

        
        /// <summary>
        /// A null info is replaced with a fresh object. A null itemProps leaves info unfilled apart
        /// from that. The image key is re-encoded with the default encoding and then decoded as
        /// UTF-8 before it is stored as the resource path. LeftNum is the count of that prop id in
        /// the prop bag. Price and range come from the sale dictionaries and are 0 for unknown
        /// items.
        /// </summary>
        private void _BuildSaleGoodsItemInfo(GameProps itemProps, ref GoodsItem.GoodsItemInfo info)
        {
            if (info == null)
            {
                info = new GoodsItem.GoodsItemInfo();
            }

            if (itemProps == null)
            {
                return;
            }
            byte[] bytes = System.Text.Encoding.Default.GetBytes(itemProps.PropsImgAtlasKey);
            String path = StringUtility.UTF8BytesToString(ref bytes);
            info.Name = itemProps.PropsName;
            info.Respath = path;
            info.GoodsInfo = itemProps.PropsDesc;
            info.sortId = 1;
            info.ItemId = (int)itemProps.ItemConfigID;
            IGamePropsSys gp = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            PackBag bag = gp.GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
            int iNum = bag.GetPropsNumByPropsID((uint)info.ItemId);
            info.LeftNum = iNum;
            info.Price = GetSalePrice(info.ItemId);
            info.FPiceRange = GetSaleFPriceRange(info.ItemId);

        }
       
        private void _DefaultResShopCenterInfo(Int32 cateroty)
        {
        }

        /// <summary>
        /// Walks the categories in m_CategoryLst order and updates LeftNum on the first goods entry
        /// whose ItemId matches. The bCheck flag ends both loops once a match is found.
        /// </summary>
        private void _DefaultResBuy(Int32 itemId, Int32 leftNum)
        {
            bool bCheck = false;
            foreach (int cateroty in m_CategoryLst)
            {
                if (bCheck)
                {
                    break;
                }

                for (int i = 0; i < m_CateGoryMapToGoods[cateroty].Count; ++i)
                {
                    if (m_CateGoryMapToGoods[cateroty][i].ItemId == itemId)
                    {
                        m_CateGoryMapToGoods[cateroty][i].LeftNum = leftNum;
                        bCheck = true;
                        break;
                    }
                }
            }
        }

        private void _DefaultResSale(Int32 itemId, Int32 leftNum)
        {
            
        }
        
        private void Refresh()
        {
        }


        /// <summary>
        /// The first call only records today's yyyy-MM-dd string. A later call calls Refresh only
        /// when the string differs, for example after the local date rolls over.
        /// </summary>
        public void UpdateDateStr()
        {
            String strDate= DateTime.Now.ToString("yyyy-MM-dd");
          

            if (this.m_DateStr != null)
            {
                if (strDate.Equals(this.m_DateStr) == false)
                {
                    this.m_DateStr = strDate;
                    this.Refresh();
                }
            }
            else
            {
                this.m_DateStr = strDate;
            }
        }

        /// <summary>
        /// subcategoty is a position in the category's subcategory list, not an id. For example,
        /// (1, 0) keeps the goods whose subCategory equals the first name collected for category 1.
        /// The method returns null only when the category has no goods list; otherwise the result
        /// may be empty.
        /// </summary>
        public List<GoodsItem.GoodsItemInfo> GetDefaultGoods(int categoty,int subcategoty)
        {
            
            int subCatIdx = subcategoty;

            if (this.m_CateGoryMapToGoods.ContainsKey(categoty) == false)
            {
                return null;
            }

            List<GoodsItem.GoodsItemInfo> goodLst = m_CateGoryMapToGoods[categoty];
            List<GoodsItem.GoodsItemInfo> retLst = new List<GoodsItem.GoodsItemInfo>();
            for (int i = 0; i < goodLst.Count; ++i)
            {
                if (goodLst[i].subCategory.Equals(m_SubNames[IdToStr1(categoty)][subCatIdx]) == true)
                {
                    retLst.Add(goodLst[i]);
                }
            }
            return retLst;
        }

        /// <summary>
        /// provide goods with assigned category&amp;subcategory
        /// </summary>
        public List<GoodsItem.GoodsItemInfo> GetGoods(string category, string subCategary)
        {

            if (m_CateGoryMapToGoods == null)
            {
                return null;
            }

            Int32 cateGoryID;

            if (m_NameMapToCateGoryID.TryGetValue(category, out cateGoryID) == false)
            {
                return null;
            }

            List<GoodsItem.GoodsItemInfo> goodsLst;
            m_CateGoryMapToGoods.TryGetValue(cateGoryID, out goodsLst);

            if (goodsLst == null)
            {
                return null;
            }

            List<GoodsItem.GoodsItemInfo> retLst = new List<GoodsItem.GoodsItemInfo>();
            for (int i = 0; i < goodsLst.Count; ++i)
            {
                if (goodsLst[i].subCategory.Equals(subCategary) == true)
                {
                    retLst.Add(goodsLst[i]);
                }
            }


            // Unlike GetDefaultGoods, no matches gives null rather than an empty list.
            if (retLst.Count == 0)
            {
                return null;
            }



            return retLst;
        }
        /// <summary>
        /// Scans every bag slot from 0 to GetPackSize() - 1, and turns each prop whose SellType
        /// equals CAN_SALE_MONEY_TYPE into an entry keyed by item id. A later slot with the same
        /// item id overwrites the earlier entry. The result lists every cached entry, including
        /// entries cached by earlier calls.
        /// </summary>
        public List<GoodsItem.GoodsItemInfo> GetSaleGoods()
        {
            List<GoodsItem.GoodsItemInfo> ret = new List<GoodsItem.GoodsItemInfo>();
            
            IGamePropsSys gp = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            if (gp != null)
            {
                PackBag bag = gp.GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
                if (bag != null)
                {
                    int proCount = bag.GetPackSize();
                    for (int i = 0; i < proCount; ++i)
                    {
                        GameProps props = bag.GetProps(i);
                        if (props != null)
                        {
                            if (props.SellType == CAN_SALE_MONEY_TYPE)
                            {
                                GoodsItem.GoodsItemInfo info = new GoodsItem.GoodsItemInfo();
                                _BuildSaleGoodsItemInfo(props,ref info);
                                if (info != null)
                                {
                                    if (m_dicSaleGoodsInfo.ContainsKey(info.ItemId))
                                    {
                                        m_dicSaleGoodsInfo[info.ItemId] = info;
                                    }
                                    else
                                    {
                                        m_dicSaleGoodsInfo.Add(info.ItemId, info);
                                    }
                                    
                                }
                            }
                        }
                    }
                }
            }

            foreach (GoodsItem.GoodsItemInfo info in m_dicSaleGoodsInfo.Values)
            {
                ret.Add(info);
            }
            
            return ret;
        }


        /// <summary>
        /// Converts the id to its menu name first, because m_SubNames is keyed by name. Ids outside
        /// 1 to 3 give null.
        /// </summary>
        public List<String> GetSubNamesByCategoryId(Int32 categotyId)
        {
            String subName = IdToStr1(categotyId);
            if (subName == null)
            {
                return null;
            }
            List<String> ret;
            if (m_SubNames.TryGetValue(subName, out ret))
            {
                return ret;
            }

            return null;
        }

        /// <summary>
        /// Decodes the raw SubCategoryID bytes of the config row the same way the loader does.
        /// </summary>
        public String GetSubNameByItemId(Int32 itemId)
        {
            pelnelix.C_ShopCenterConf curConf = m_dicShopCenterConf[itemId];
            if (curConf == null)
            {
                return null;
            }
            return StringUtility.UTF8BytesToString(ref curConf.SubCategoryID);
        }

        /// <summary>
        /// Builds a prop from the item id and applies the same encoding round trip as
        /// _BuildSaleGoodsItemInfo. The method returns null only when the props service is
        /// unavailable.
        /// </summary>
        public String GetResPathByItemId(Int32 itemId)
        {   
            IGamePropsSys gps = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            if (gps != null)
            {
                GameProps props = gps.BuildGameProps((uint)itemId);
                byte[] bytes = System.Text.Encoding.Default.GetBytes(props.PropsImgAtlasKey);
                String path = StringUtility.UTF8BytesToString(ref bytes);
                return path;
            }
            return null;
        }

        /// <summary>
        /// Fills only ItemId and Respath. It returns false when no resource path could be obtained,
        /// and it may allocate info even then.
        /// </summary>
        public bool GetGoodsInfoById(Int32 itemId,ref GoodsItem.GoodsItemInfo info)
        {
            if (info == null)
            {
                info = new GoodsItem.GoodsItemInfo();
            }

            info.ItemId = itemId;
            info.Respath = GetResPathByItemId(itemId);
            if (info.Respath == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns 0 for items with no recorded sale price. GetSaleFPriceRange below falls back to
        /// 0 the same way.
        /// </summary>
        public Int32 GetSalePrice(Int32 itemId)
        {
            if (m_dicSalePrice.ContainsKey(itemId))
            {
                return m_dicSalePrice[itemId];
            }

            return 0;
        }

        public Single GetSaleFPriceRange(Int32 itemId)
        {
            if (m_dicFPriceRange.ContainsKey(itemId))
            {
                return m_dicFPriceRange[itemId];
            }

            return 0;
        }

        /// <summary>
        /// Returns the prop's SellType, which GetSaleGoods compares with CAN_SALE_MONEY_TYPE, or 0
        /// when the props service is missing.
        /// </summary>
        public Byte GetSaleMoneyType(Int32 itemId)
        {
            IGamePropsSys gps = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            if (gps != null)
            {
                GameProps props = gps.BuildGameProps((uint)itemId);
                return props.SellType;
            }

            return 0;
        }


        /// <summary>
        /// Requests the shop center UI and then looks it up right away. If the lookup finds
        /// nothing, an error is logged and no sale view opens. Otherwise the ShopCenter component
        /// at the child path ShopCenterMainUI/ShopCenter is asked to show the sale view for itemId.
        /// </summary>
        public void JumpToSaleUI(Int32 itemId)
        {            
            IUISys uisys = (IUISys)GameKernel.Get(EServiceType.UISys);

            if (uisys != null)
            {

                uisys.ReqLoadUI(UIID.UIID_ShopCenterUI, null, null, UILayer.UILayer_Illegal, null, null);

                UnityEngine.GameObject shopCenterUI = uisys.GetUI(UIID.UIID_ShopCenterUI);
                if (shopCenterUI != null)
                {
                    UnityEngine.Transform transform = shopCenterUI.transform.FindChild("ShopCenterMainUI/ShopCenter");
                    if (transform != null)
                    {
                        var shopCenter = transform.GetComponent<ShopCenter>();
                        if (shopCenter != null)
                        {
                            shopCenter.ShowSaleUIWithId(itemId);
                        }

                    }
                }
                else
                {
                    Debug.Error("Get ShopCenterUI failed!");
                }

            }
        }



        public void ShowShopCenter()
        {
            IUISys uisys = (IUISys)GameKernel.Get(EServiceType.UISys);

            if (uisys != null)
            {

                uisys.ReqLoadUI(UIID.UIID_ShopCenterUI, null, null, UILayer.UILayer_Illegal, null, null);


            }
        }


        /// <summary>
        /// Valid ids are 1 to Length - 1. For example, 3 returns m_MenuNames[3], while 0 and 4
        /// return null.
        /// </summary>
        public String GetMenuNameById(Int32 id)
        {
            if (id > 0 && id < m_MenuNames.Length)
                return m_MenuNames[id];
            return null;
        }
    }
}
