/*
 * Works out the ways of obtaining an item or achievement ID and opens the matching game screen.
 * Initialize starts loading two binary tables, achievement rows and channel rows, and the service
 * becomes Initialized only after both load callbacks have stored their string tables. Initialize
 * also fills a dictionary that maps channel type numbers to handlers. ShowAchieveChannel first
 * offers the warehouse if the player already holds the item. Otherwise it builds a channel list
 * from the matching achievement row, the item's parent row, or both merged, and hands that list to
 * the achieve channel UI. CallAchieveChannelAction runs the handler registered for a channel type.
 */
using System;
using System.Collections.Generic;
using tsf4g_tdr_csharp;
using UnityEngine;
using CyteTia.Framework;
using pelnelix;
using DG.Tweening;
using net;

namespace CyteTia
{
    public class AchieveChannelSys : Singleton<AchieveChannelSys>, IInitializeable, IAchieveChannelSys
    {
        /// <summary>
        /// Goes to Initializing in Initialize, to Initialized once both tables are stored, and to
        /// Shutdown in UnInitialize.
        /// </summary>
        protected eServiceState m_eServiceState;

        /// <summary>
        /// A non-null value in both of these fields is the test _OnBinLoaded uses to decide that
        /// loading has finished.
        /// </summary>
        private BinStringTable m_clientAchievesStringTable;
        private BinStringTable m_clientAchieveChannelsStringTable;

        /// <summary>
        /// Filled in file order by the two load callbacks and never cleared in this class.
        /// </summary>
        private List<ClientAchieve> clientAchieves = new List<ClientAchieve>();
        private List<ClientAchieveChannel> clientAchieveChannels = new List<ClientAchieveChannel>();

        /// <summary>
        /// Keyed by channel type 0 to 10. Each handler receives id, itemId, goodsID and the
        /// achievement row, and many of them ignore some of these.
        /// </summary>
        private Dictionary<int, Action<int, int, int, ClientAchieve>> clientAchieveChannelActions = new Dictionary<int, Action<int, int, int, ClientAchieve>>();

        #region Interface Methods 
        public AchieveChannelSys()
        {

        }

        public BinStringTable clientAchievesStringTable
        {
            get { return m_clientAchievesStringTable; }
        }

        public BinStringTable clientAchieveChannelsStringTable
        {
            get { return m_clientAchieveChannelsStringTable; }
        }
        public uint uiServiceLevel
        {
            get;
            set;
        }

        /// <summary>
        /// Both loads are started first. RegisterCallBack does not wait for them, so the handlers
        /// exist even while the state is still Initializing.
        /// </summary>
        public void Initialize()
        {
            m_eServiceState = eServiceState.Initializing;

            BinFileLoader.LoadBinFileData<ClientAchieve>("BinFile/activity/c_achieve.bin", _BinClientAchieveLoadedCallback);
            BinFileLoader.LoadBinFileData<ClientAchieveChannel>("BinFile/activity/c_achieve_channel.bin", _BinClientAchieveChannelLoadedCallback);
  
            // Initialize must run only once per instance, because RegisterCallBack uses
            // Dictionary.Add, which throws on a key already present.
            RegisterCallBack();
        }
    
        /// <summary>
        /// Only the string tables are dropped. The loaded rows and the registered handlers stay in
        /// place.
        /// </summary>
        public void UnInitialize()
        {
	        m_eServiceState = eServiceState.Shutdown;

            m_clientAchievesStringTable = null;
            m_clientAchieveChannelsStringTable = null;
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        private void RegisterCallBack()
        {
            //活动
            clientAchieveChannelActions.Add(0, (int id, int itemId, int goodsID, ClientAchieve cArchieve) =>
            { 
                IUISys iUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
                iUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
                if (iUISys != null)
                {
                    // An activity UI that already exists is reactivated through OnShowByAchieve
                    // and moved to the dynamic layer, and in that path id is not used. Only a
                    // freshly loaded UI is opened on the given id.
                    GameObject prefab = iUISys.GetUI(UIID.UIID_ACTIVITYUI);
                    if (prefab != null)
                    {
                        prefab.SetActive(true);
                        ActivityUI script = prefab.GetComponent<ActivityUI>();
                        if (script != null)
                        {
                            script.OnShowByAchieve();
                        }
                        iUISys.SetUILayer(UIID.UIID_ACTIVITYUI, UILayer.UILayer_Dynamic);
                    }
                    else
                    {
                        iUISys.ReqLoadUI(UIID.UIID_ACTIVITYUI, null, null, UILayer.UILayer_Illegal, delegate (object para, GameObject go)
                        {
                            ActivityUI script = go.GetComponent<ActivityUI>();
                            script.OpenActivityUI(id);
                        }, null);
                    }
                }
            });

            //商店
            clientAchieveChannelActions.Add(1, (int id, int itemId, int goodsID, ClientAchieve cArchieve) =>
            {
                // Type 1 passes id as the shop to show and goodsID as the entry to make active.
                // itemId and the row are not used.
                IShopSys iShopSys = GameKernel.Get<IShopSys>(EServiceType.ShopSystem);
                iShopSys.ShowShopAndActivePage(id, goodsID);
            });

            //兑换所
            clientAchieveChannelActions.Add(2, (int id, int itemId, int goodsID, ClientAchieve cArchieve) =>
            {
                IUISys iUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
                iUISys.ReqLoadUI(UIID.UIID_ExchangeUI);            
            });

            //拍卖行
            clientAchieveChannelActions.Add(3, ShowAction3);

            //排行榜
            clientAchieveChannelActions.Add(4, (int id, int itemId, int goodsID, ClientAchieve cArchieve) =>
            {
                IUISys iUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
                iUISys.ReqLoadUI(UIID.UIID_RankingListUI);         
            });

            //日常活动
            clientAchieveChannelActions.Add(5, (int id, int itemId, int goodsID, ClientAchieve cArchieve) =>
            {
                IUISys iUISys = (IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);

                iUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
                if (iUISys != null)
                {
                    // Type 5 follows the same show-or-load steps as type 0.
                    GameObject prefab = iUISys.GetUI(UIID.UIID_ACTIVITYUI);
                    if (prefab != null)
                    {
                        prefab.SetActive(true);
                        ActivityUI script = prefab.GetComponent<ActivityUI>();
                        if(script != null)
                        {
                           script.OnShowByAchieve();
                        }

                        iUISys.SetUILayer(UIID.UIID_ACTIVITYUI, UILayer.UILayer_Dynamic);
                    }
                    else
                    {
                        iUISys.ReqLoadUI(UIID.UIID_ACTIVITYUI, null, null, UILayer.UILayer_Illegal, delegate (object para, GameObject go) {

                            ActivityUI script = go.GetComponent<ActivityUI>();
                            script.OpenActivityUI(id);
                        }, null);
                    }
                }

            });

            //雕像许愿
            clientAchieveChannelActions.Add(6, (int id, int itemId, int goodsID, ClientAchieve cArchieve) =>
            {
                IUISys iUISys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (iUISys != null)
                {
                    iUISys.ReqLoadUI(UIID.UIID_StatuaryWishUI);
                }
            });

            //伙伴 追随者
            clientAchieveChannelActions.Add(7, (int id, int itemId, int goodsID, ClientAchieve cArchieve) =>
            {
                IUISys iUISys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (iUISys != null)
                {
                    iUISys.ReqLoadUI(UIID.UIID_ChooseAssistant);
                }
            });

            //自动拆分点粉至包裹，可提升包裹容量
            clientAchieveChannelActions.Add(8, (int id, int itemId, int goodsID, ClientAchieve cArchieve) =>
            {
                // Type 8 reaches UISys through its singleton rather than the kernel lookup, and
                // starts the automatic split for the prop bag.
                UISys iUISys = Singleton<UISys>.Instance;
                if (iUISys != null)
                {
                    iUISys.StartAutoGoodsDispart(EnmBagType.BAG_TYPE_PROP, -1);
                }

            }); 

            //官渡战役报名
            clientAchieveChannelActions.Add(9, (int id, int itemId, int goodsID, ClientAchieve cArchieve) =>
            {
                // The panel ID is read by name from the Lua state and parsed with int.Parse, which
                // throws if the stored value is not numeric.
                LuaHelper.OpenUIPanel(int.Parse(LuaScriptMgr.Instance.lua["CyteTia_UUID.UIID_GuanduBattleSignUpPanel"].ToString()), null, null, null);
            }); 

            //SGZ地图
            clientAchieveChannelActions.Add(10, (int id, int itemId, int goodsID, ClientAchieve cArchieve) =>
            {
                // Type 10 keeps no C# state and opens the map entirely through this Lua call.
                LuaScriptMgr.Instance.InvokeFuncEx<string, string>("CalrinorCallSysFunc", false, "CalrinorSGZSystem", "OpenSGZBigMap");
            });

        }

        /// <summary>
        /// A type with no registered handler, or a null handler, does nothing and reports nothing.
        /// </summary>
        public void CallAchieveChannelAction(int type, int id, int itemId, int goodsID, ClientAchieve cArchieve)
        {
            Action<int, int, int, ClientAchieve> action = null;
            if(clientAchieveChannelActions.TryGetValue(type, out action) && action != null)
            {
                action(id, itemId, goodsID, cArchieve);
            }
        }

        /// <summary>
        /// index is a position in load order, not a channel type. Any index outside the list gives
        /// null.
        /// </summary>
        public ClientAchieveChannel GetClientAchieveChannel(int index)
        {
            if (index >= 0 && index < clientAchieveChannels.Count)
                return clientAchieveChannels[index];
            return null;
        }

        #endregion

        #region Innner Methods


        /// <summary>
        /// The string table is stored before _OnBinLoaded, so that check can count this table as
        /// loaded.
        /// </summary>
        protected void _BinClientAchieveLoadedCallback(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            m_clientAchievesStringTable = binStringTable;
            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
                ClientAchieve data = listLoadedBinData[i] as ClientAchieve;
                clientAchieves.Add(data);
            }
            _OnBinLoaded();
        }

        protected void _BinClientAchieveChannelLoadedCallback(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            m_clientAchieveChannelsStringTable = binStringTable;
            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
                ClientAchieveChannel data = listLoadedBinData[i] as ClientAchieveChannel;
                clientAchieveChannels.Add(data);
            }

            _OnBinLoaded();
        }

        /// <summary>
        /// Whichever callback runs second switches the state to Initialized. The first call leaves
        /// it at Initializing.
        /// </summary>
        protected void _OnBinLoaded()
        {
            if (null != m_clientAchievesStringTable && null != m_clientAchieveChannelsStringTable)
                m_eServiceState = eServiceState.Initialized;
        }

        /// <summary>
        /// Ride items are found by their sub type in the bank bag instead of by a prop ID. Any
        /// non-empty result counts as found.
        /// </summary>
        bool FindRideCard()
        {
            bool bFind = false;
            GamePropsSys gamePropsSys = Singleton<GamePropsSys>.Instance;
            if (gamePropsSys != null)
            {
                PackWarehouse pack = gamePropsSys.GetPack<PackWarehouse>(net.EnmBagType.BAG_TYPE_BANK);
                if (pack != null)
                {
                    List<GamePropsItem> list = pack.GetAllPropsBySubType(EnmPropsItemSubType.eItemRide);
                    if (list.Count != 0)
                    {
                        return true;
                    }
                }
            }

            return bFind;
        }

        bool FindItemInWareHouse(int id)
        {
            // This ID takes the sub-type search instead of the prop and channel counts below.
            if (id == 91) //Find Ride Card
                return FindRideCard();

            bool bFind = false;
            GamePropsSys gamePropsSys = Singleton<GamePropsSys>.Instance;
            if (gamePropsSys != null)
            {
                PackBase pack = gamePropsSys.GetPack(net.EnmBagType.BAG_TYPE_BANK);
                if (pack != null)
                {   //双向查询
                    // The ID is checked both as a prop ID and as a channel ID. An achievement ID
                    // that items carry as their channel therefore also finds those items.
                    if (pack.GetPropsNumByPropsID((uint)id) != 0 || pack.GetPropsNumByChannelID((uint)id) != 0)
                    {
                        return true;
                    }
                }
            }

            return bFind;
        }

        /// <summary>
        /// o is the ID boxed by the message box callback. It is cast back to int and stored in
        /// Warehouse.Choose_itemType once the warehouse tab is open. Only the branch where the UI
        /// already exists sets the dynamic layer itself.
        /// </summary>
        void ToggleWarehouse(object o)
        {
            IUISys iUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (iUISys != null)
            {
                Hero uiHero = iUISys.GetUI<Hero>(UIID.UIID_Hero);

                if (uiHero != null)
                {
                    uiHero.gameObject.SetActive(true);
                    iUISys.SetUILayer(UIID.UIID_Hero, UILayer.UILayer_Dynamic);
                    uiHero.ToggleBagType(EnmBagTabType.Bag);
                    if (uiHero.m_bagScript != null)
                    {
                        uiHero.m_bagScript.OnWarehouseBtn();
                        Warehouse.Choose_itemType = (int)o;
                    }
                }
                else
                {
                    iUISys.ReqLoadUI(UIID.UIID_Hero, delegate (object para, GameObject go)
                    {
                        if (go == null)
                        {
                            return;
                        }
                        uiHero = go.GetComponent<Hero>();
                        if (uiHero != null)
                        {
                            uiHero.ToggleBagType(EnmBagTabType.Bag);
                            if (uiHero.m_bagScript != null)
                            {
                                uiHero.m_bagScript.OnWarehouseBtn();
                                Warehouse.Choose_itemType = (int)o;
                            }
                        }
                    }, null, UILayer.UILayer_Illegal, null, null);
                }
            }


        }
        /// <summary>
        /// color must match a row's quality on the first lookup; the fallback ignores quality. If
        /// the warehouse holds the item, an OK/Cancel box is shown and the method stops; confirming
        /// calls ToggleWarehouse with id. If the warehouse does not hold it, the UI is shown only
        /// when at least one channel entry is positive; otherwise a tip explains that there is no
        /// channel.
        /// </summary>
        public void ShowAchieveChannel(int id, int color = 0)
        {
            if (FindItemInWareHouse(id))
            {
                Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.WAREHOUSE_FIND_TIP, true, new MessageboxCallBack(ToggleWarehouse), id, null, null, false, true, 30, null, null, false, null, true);

                return;
            }

            ClientAchieve clientAchieve = null;
            ClientAchieve clientAchieveParent = null;
            int[] mergedChannels = null;

            // Exact match on both ID and quality. With no such row, mergedChannels stays null and
            // the fallback below decides.
            clientAchieve = clientAchieves.Find(x => x.achieveId == id && x.quality == color);
            if (clientAchieve != null)
            {
                mergedChannels = clientAchieve.channels;
            }

            bool bValidChannels = false;
            if (clientAchieve != null)
            {
                // Only positive entries count as channels; zero marks an empty slot.
                for (int k = 0; k < clientAchieve.channels.Length; ++k)
                {
                    if (clientAchieve.channels[k] > 0)
                    {
                        bValidChannels = true;
                        break;
                    }
                }
            }

            if (!bValidChannels)
            {
                // The fallback merge runs only for IDs with item info. Any other ID goes straight
                // to the generic tip below.
                ClientGoodsBaseInfo kGoodsBaseInfo = Singleton<GamePropsSys>.Instance.GetPropsItemBaseAttrByItemID((uint)id);

                if (kGoodsBaseInfo != null)
                {
                    // Takes the first row for the ID whatever its quality, and clones its channels
                    // so the merge cannot change the loaded row.
                    clientAchieve = clientAchieves.Find(x => x.achieveId == id);
                    if (clientAchieve != null)
                    {
                        mergedChannels = (int[])clientAchieve.channels.Clone();
                    }

                    // The parent row is the achievement whose ID equals the item's Channel field.
                    clientAchieveParent = clientAchieves.Find(x => x.achieveId == kGoodsBaseInfo.Channel);
                    if (clientAchieveParent != null)
                    {
                        if (clientAchieve == null)
                        {
                            clientAchieve = clientAchieveParent;
                        }
                        if (mergedChannels == null)
                        {
                            // Uses the parent row's own array without copying. Nothing later in
                            // this method writes to it.
                            mergedChannels = clientAchieveParent.channels;
                        }
                        else
                        {
                            // Parent channels that are non-zero and not yet present are added to
                            // the copy of the item's list.
                            for (int k = 0; k < clientAchieveParent.channels.Length; ++k)
                            {
                                // Example: the item copy [3,0,0] and parent [1,3,5] give [3,1,5].
                                // With parent [1,3,5,7], the 7 is dropped because no zero slot is
                                // left.
                                if (clientAchieveParent.channels[k] != 0)
                                {
                                    bool bExist = false;
                                    for (int l = 0; l < mergedChannels.Length; ++l)
                                    {
                                        if (mergedChannels[l] == clientAchieveParent.channels[k])
                                        {
                                            bExist = true;
                                            break;
                                        }
                                    }

                                    if (!bExist)
                                    {
                                        for (int l = 0; l < mergedChannels.Length; ++l)
                                        {
                                            if (mergedChannels[l] == 0)
                                            {
                                                // This writes into a copy of the row's channels, so
                                                // the loaded table stays as it was.
                                                mergedChannels[l] = clientAchieveParent.channels[k];
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The tip names the item when neither its rows nor its parent row hold a channel.
                    bValidChannels = mergedChannels != null && Array.Exists(mergedChannels, x => x > 0);
                    if (!bValidChannels)
                    {
                        IGameTextManager szTips = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                        if (szTips != null)
                        {
                            szTips.ShowGameText(ENMGameTextID.TEXTID_NO_CHANNELS_TIPS, new string[] { kGoodsBaseInfo.ItemName });
                            return;
                        }
                    }
                }

                // In practice this is reached for IDs with no item info, so the tip carries no
                // item name.
                if (!bValidChannels)
                {
                    IGameTextManager szTips = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                    if (szTips != null)
                    {
                        szTips.ShowGameText(ENMGameTextID.TEXTID_NO_CHANNELS_TIPS_2);
                        return;
                    }
                }
            }

            if (bValidChannels)
            {
                //check if all channels are invalid, and try to find its parent achieve id
                bool bAllChannelInvalid = true;
                for (int k = 0; k < mergedChannels.Length; ++k)
                {
                    if (mergedChannels[k] != 0)
                    {
                        bAllChannelInvalid = false;
                        break;
                    }
                }
                if (bAllChannelInvalid)
                {
                    // Integer division drops the last two digits, so achieveId 12345 looks for
                    // parent row 123.
                    int parentId = clientAchieve.achieveId / 100;
                    ClientAchieve achieveParent = clientAchieves.Find(x => x.achieveId == parentId);
                    if (achieveParent != null)
                    {
                        clientAchieve = achieveParent;
                        mergedChannels = clientAchieve.channels;
                    }
                }

                // Without the UI service, nothing is shown and nothing is reported.
                IUISys iUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
                if (iUISys == null)
                    return;

                // The chosen row and channel list travel as the UI load parameter and are passed
                // to the UI in OnUILoadSucc.
                ShowAchieveChannelPara para = new ShowAchieveChannelPara();
                para.clientAchieve = clientAchieve;
                para.mergedChannels = mergedChannels;

                iUISys.ReqLoadUI(UIID.UIID_AchieveChannel, new UILoadOKDelegate(OnUILoadSucc), para, UILayer.UILayer_Illegal);
            }
        }

        /// <summary>
        /// Runs when the achieve channel UI has loaded. para is the ShowAchieveChannelPara built in
        /// ShowAchieveChannel.
        /// </summary>
        private void OnUILoadSucc(object para, GameObject go)
        {
            ShowAchieveChannelPara _para = (ShowAchieveChannelPara)para;
            AchieveChannelUI script = go.GetComponent<AchieveChannelUI>();
            script.Init(_para);
        }

        /// <summary>
        /// Handler for channel type 3. It searches by item name when itemId is a known item.
        /// Otherwise it searches by the row's SearchKey text. With no row or an empty key, it opens
        /// the consignment screen unfiltered. Nothing happens without the consignment service.
        /// </summary>
        private void ShowAction3(int id, int itemId, int goodsID, ClientAchieve cArchieve)
        {
            IConsignmentSys iConsignmentSys = (IConsignmentSys)GameKernel.Get(EServiceType.ConsignmentSys);
            if (iConsignmentSys != null)
            {
                ClientGoodsBaseInfo kGoodsBaseInfo = Singleton<GamePropsSys>.Instance.GetPropsItemBaseAttrByItemID((uint)itemId);
                if (kGoodsBaseInfo != null)
                {
                    iConsignmentSys.SearchInConsignment(kGoodsBaseInfo.ItemName);
                    return;
                }
                else
                {
                    if (cArchieve != null)
                    {
                        // SearchKey is an ID into the string table loaded with the achievement
                        // rows.
                        string query = clientAchievesStringTable.GetStringByID(cArchieve.SearchKey);
                        if (System.String.IsNullOrEmpty(query) || query == System.String.Empty)
                        {
                            iConsignmentSys.OpenConsignor(EN_ConsignmentStatus.EN_ConsignmentStatus_Browse);
                            return;
                        }
                        else
                        {
                            iConsignmentSys.SearchInConsignment(query);
                            return;
                        }
                    }
                    else
                    {
                        iConsignmentSys.OpenConsignor(EN_ConsignmentStatus.EN_ConsignmentStatus_Browse);
                        return;
                    }
                }
            }
        }

        #endregion
    }
}
