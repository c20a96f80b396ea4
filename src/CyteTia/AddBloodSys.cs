/*
 * Keeps a healing pill, a buy-experience feature, level-lag rewards and server-controlled activity
 * buttons in step with server messages. Initialize resolves the kernel services and fetches the
 * prop bag and the hero before it registers network, shop, prop and attribute handlers, because
 * those handlers read these fields. UnInitialize removes the same handlers. Using a pill either
 * consumes one from the bag or, when the cached count is zero, goes through a mall price query, a
 * confirm box, a money check and an instant buy, and then uses it. Incoming notifications are
 * stored or forwarded to subscribers of the four events, then shown in the function list UI when
 * that UI exists.
 */
#define YLM_LOG_ERROR_ON
using System;
using System.Collections.Generic;
using UnityEngine;
using CyteTia;
using CyteTia.Framework;
using net;
using pelnelix;
using tsf4g_tdr_csharp;

namespace CyteTia
{
    public class AddBloodSys : IInitializeable,IAddBloodSys,IActCtrlSys,IBuyExpSys
    {
        /// <summary>
        /// Item ID matched in the bag lookups, the mall price reply, the instant-buy request and
        /// its response. Changing it moves every step of the pill flow together.
        /// </summary>
        public const uint PILL_ID = 110644;
        public const int BINDGOLDSHOP = 220;
        private IGamePropsSys gamePropsSys;
        private IShopSys shopSys;
        private IActorManager kActorMgr;
        private PackBag packBag;
        /// <summary>
        /// Fetched once in Initialize. The heal popup position and the attribute-event registration
        /// both read it, so it has to be set before _RegisterEvents runs.
        /// </summary>
        private SceneActor hero;
        private CombatPopupGenerator m_CombatPopupGenerator;

        /// <summary>
        /// Last activity-control notification, kept so that a later call to InitControlAct can
        /// apply it once the function list exists. It is null until the first notification.
        /// </summary>
        private CSNotifyOperationActCtrlInfo m_controlData;

		protected eServiceState m_eServiceState;
        
        /// <summary>
        /// Its count is refreshed only by GetPillsNum. ConsumePill reads this stored count, not the
        /// bag, so its branch follows the last GetPillsNum call.
        /// </summary>
        private Pill m_pill;
        /// <summary>
        /// Backing delegates for the four public events below. Each one is raised only after a null
        /// check, so with no subscribers nothing is called.
        /// </summary>
        private AddBloodEvent abm;
        private Action<CSNotifyLevelLagAwardData> abn;
        private ResExpDataEvent abo;
        private ResExpIconEvent abp;
        /// <summary>
        /// Starts as a newly constructed instance, so GetLevelPushData has something to return
        /// before the first level-lag notification arrives.
        /// </summary>
        private CSNotifyLevelLagAwardData m_levelPushData = new CSNotifyLevelLagAwardData();
        /// <summary>
        /// Filled by OnLevelPushBinLoaded. Entries are only ever added here.
        /// </summary>
        private List<C_LevelExpPushConf> m_LevelPushConf = new List<C_LevelExpPushConf>();

        public event AddBloodEvent addBloodEvent
        {
            add
            {
                abm += value;
            }
            remove
            {
                abm -= value;
            }
        }

        public event Action<CSNotifyLevelLagAwardData> levelPushRes
        {
            add
            {
                abn += value;
            }
            remove
            {
                abn -= value;
            }
        }

        public event ResExpDataEvent resExpDataEvent
        {
            add
            {
                abo += value;
            }
            remove
            {
                abo -= value;
            }
        }

        public event ResExpIconEvent resExpIconEvent
        {
            add
            {
                abp += value;
            }
            remove
            {
                abp -= value;
            }
        }

        public bool XinYueRedPoint
        {
            get;
            set;
        }
        
        public bool CanBuyExp
        {
            get;
            set;
        }

        public bool NeedOpen
        {
            get;
            set;
        }

        /// <summary>
        /// Keyed by 1-based activity position, so entry i is stored under i+1. It holds the
        /// server's show flag and is written even when no matching button exists in the UI.
        /// </summary>
        public Dictionary<int, bool> m_dicCtrlAct = new Dictionary<int, bool>();

        /// <summary>
        /// Reads the live UI rather than m_dicCtrlAct. It returns true only when the function list
        /// exists and its child named "Button" plus actType is active, so actType 2 checks
        /// "Button2".
        /// </summary>
        public bool isActActive(int actType)
        {
            FunclistUI_Stable t_instance = FunclistUI_Stable.Instance;
            if (t_instance == null) return false;
            Transform t_act = t_instance.m_HuoDongPoint.transform.Find("Button" + actType);
            return (t_act != null && t_act.gameObject.activeSelf);
        }

        public void ReqClickXinYue()
        {
            var t_req = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_CLICK_XINYUE_DOT);
            NetworkSys.Instance.SendCSMsg(ref t_req, eYlmConnectorType.GameSvr);
        }

        public uint uiServiceLevel
        {
            get;
            set;
        }

        /// <summary>
        /// Order matters: the bag and the hero must be set before _RegisterEvents, because the
        /// registered handlers and the hero's attribute event read them.
        /// </summary>
        public void Initialize()
        {
            CanBuyExp = false;
            NeedOpen = false;
            XinYueRedPoint = false;
            kActorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            shopSys = GameKernel.Get<IShopSys>(EServiceType.ShopSystem);
            packBag = gamePropsSys.GetPack<PackBag>(EnmBagType.BAG_TYPE_PROP);
            // The popup generator is only looked up once, here. _OnResponseAddHp shows no heal
            // number when there is no "CombatPopup" object.
            var go = GameObject.Find("CombatPopup");
            if (go != null)
            {
                m_CombatPopupGenerator = go.GetComponent<CombatPopupGenerator>() as CombatPopupGenerator;
            }
            hero = kActorMgr.GetHero();
            m_pill = new Pill();
            m_pill.m_id = PILL_ID;
            _RegisterEvents();
            
            m_eServiceState = eServiceState.Initialized;
        }

        public void UnInitialize()
        {
            _UnRegisterEvents();
            m_eServiceState = eServiceState.Shutdown; 
        }

        private void _RegisterEvents()
        {
            var t_shop = shopSys.GetShop((ShopType)(ShopType.eMall));
            if(t_shop!=null)
            {
                // The shop and prop handlers are removed before being added, so a repeated call
                // leaves only one subscription of each.
                t_shop.eventOnResGetItemPrice -= _ReqPriceSucceed;
                t_shop.eventOnResGetItemPrice += _ReqPriceSucceed;
            }

            NetworkSys.Instance.RegisterMsgHandler((ushort)(net.EnmCmdID.CS_NOTIFY_ITEM_ADD_HP), _OnResponseAddHp);
            NetworkSys.Instance.RegisterMsgHandler((ushort)(EnmCmdID.CS_RSP_INSTANT_BUY_ITEM), _OnResponseBuyItem);
            NetworkSys.Instance.RegisterMsgHandler((ushort)(net.EnmCmdID.CS_NOTIFY_LEVEL_LAG_AWARD_DATA), _OnResponseGetLevelPush);
            // Results arrive through OnLevelPushBinLoaded. Until it adds entries, GetLevelPushConf
            // returns null.
            BinFileLoader.LoadBinFileData<C_LevelExpPushConf>(@"BinFile/levelpush/c_level_push_conf.bin", OnLevelPushBinLoaded);

            gamePropsSys.OnPropsChange.UnregisterHandler(PropsChangeHandle);
            gamePropsSys.OnPropsChange.RegisterHandler(PropsChangeHandle);

            NetworkSys.Instance.RegisterMsgHandler((ushort)(net.EnmCmdID.CS_NOTIFY_BUY_EXP_DATA), _OnResponseBuyExpData);
            NetworkSys.Instance.RegisterMsgHandler((ushort)(EnmCmdID.CS_RES_BUY_EXP_ICON), _OnResponseBuyExpIcon);
            // Every int attribute change of the hero reaches _OnHeroLevelChange, which filters for
            // level.
            hero.Attribute.OnModifyIntAttributeEvent.RegisterHandler(_OnHeroLevelChange);
            NetworkSys.Instance.RegisterMsgHandler((ushort)(EnmCmdID.CS_NOTIFY_OPERATION_ACT_CTRL_INFO), _OnResponseActCtrl);
            NetworkSys.Instance.RegisterMsgHandler((ushort)(net.EnmCmdID.CS_XINYUE_NOTIFY_MARK_DOT), _OnResponseXinYue);
        }

        /// <summary>
        /// Mirrors _RegisterEvents handler for handler. The bin file load is the exception, since
        /// it has no registration to undo.
        /// </summary>
        private void _UnRegisterEvents()
        {
            var t_shop = shopSys.GetShop((ShopType)(ShopType.eMall));
            if(t_shop!=null)
            {
                t_shop.eventOnResGetItemPrice -= _ReqPriceSucceed;
            }
            NetworkSys.Instance.UnRegisterMsgHandler((ushort)(net.EnmCmdID.CS_NOTIFY_ITEM_ADD_HP), _OnResponseAddHp);
            NetworkSys.Instance.UnRegisterMsgHandler((ushort)(EnmCmdID.CS_RSP_INSTANT_BUY_ITEM), _OnResponseBuyItem);
            NetworkSys.Instance.UnRegisterMsgHandler((ushort)(net.EnmCmdID.CS_NOTIFY_LEVEL_LAG_AWARD_DATA), _OnResponseGetLevelPush);
            gamePropsSys.OnPropsChange.UnregisterHandler(PropsChangeHandle);

            NetworkSys.Instance.UnRegisterMsgHandler((ushort)(net.EnmCmdID.CS_NOTIFY_BUY_EXP_DATA), _OnResponseBuyExpData);
            NetworkSys.Instance.UnRegisterMsgHandler((ushort)(EnmCmdID.CS_RES_BUY_EXP_ICON), _OnResponseBuyExpIcon);
            hero.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(_OnHeroLevelChange);
             NetworkSys.Instance.UnRegisterMsgHandler((ushort)(EnmCmdID.CS_NOTIFY_OPERATION_ACT_CTRL_INFO), _OnResponseActCtrl);
            NetworkSys.Instance.UnRegisterMsgHandler((ushort)(net.EnmCmdID.CS_XINYUE_NOTIFY_MARK_DOT), _OnResponseXinYue);
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        /// <summary>
        /// The handlers registered for CS_NOTIFY_BUY_EXP_DATA and CS_RES_BUY_EXP_ICON forward those
        /// messages to subscribers of resExpDataEvent and resExpIconEvent.
        /// </summary>
        public void ReqBuyExpData()
        {
            var t_req = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_BUY_EXP_GET_DATA);
            NetworkSys.Instance.SendCSMsg(ref t_req, eYlmConnectorType.GameSvr);
        }

        public void ReqReleaseBuyExp(EnmBuyExpType type)
        {
            var t_req = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_BUY_EXP_RELEASE);
            // The enum value is sent as its int value.
            t_req.stBody.stCSReqBuyExpRelease.iType = (int)type;
            NetworkSys.Instance.SendCSMsg(ref t_req, eYlmConnectorType.GameSvr);

        }

        public void ReqCompleteBuyExp(EnmBuyExpType type, int needPay)
        {
            var t_req = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_BUY_EXP_COMPLETE);
            t_req.stBody.stCSReqBuyExpComplete.iType = (int)type;
            t_req.stBody.stCSReqBuyExpComplete.iNeedPay = needPay;
            NetworkSys.Instance.SendCSMsg(ref t_req, eYlmConnectorType.GameSvr);

        }

        public void ReqExpIcon()
        {
            var t_req = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_BUY_EXP_ICON);
            NetworkSys.Instance.SendCSMsg(ref t_req, eYlmConnectorType.GameSvr);

        }

        public void ReqLevelPushReward(int actID)
        {
            var t_req = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_RECEIVE_LEVEL_LAG_AWARD);
            t_req.stBody.stCSReqGetLevelLagAward.iActID = actID;
            NetworkSys.Instance.SendCSMsg(ref t_req, eYlmConnectorType.GameSvr);
        }

        public void ReqLevelPushIcon()
        {
            var t_req = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_LEVEL_LAG_AWARD_DATA);
            NetworkSys.Instance.SendCSMsg(ref t_req, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// Reads the bag count for PILL_ID and caches it in m_pill. ConsumePill then uses that
        /// cached count to choose between using a pill and buying one.
        /// </summary>
        public int GetPillsNum()
        {
            m_pill.m_num = packBag.GetPropsNumByPropsID(m_pill.m_id);
            return m_pill.m_num;
        }

        public void ConsumePill()
        {
            // With a cached count above zero the pill is used at once. Otherwise the mall is asked
            // for the price and _ReqPriceSucceed continues the purchase; if the mall shop is
            // missing, nothing happens.
            if (m_pill.m_num > 0)
            {
                ReqUsePill();
            }
            else
            {
                var t_shopSys = (IShopSys)GameKernel.Get(EServiceType.ShopSystem);
                var t_shop = t_shopSys.GetShop((ShopType)(ShopType.eMall));
                if(t_shop!=null)
                {
                    t_shop.ReqItemPrice((int)(PILL_ID));
                }
            }
        }

        private void ReqUsePill()
        {
            GameProps t_props = packBag.GetPropsByPropsID(m_pill.m_id);
            // The slot number from GetSlot is narrowed to short for OnReqUseItem.
            short index = (short)packBag.GetSlot(t_props);
            gamePropsSys.OnReqUseItem(EnmBagType.BAG_TYPE_PROP, index, 0, null);
            // addBloodEvent is raised right after the use request is sent, without waiting for a
            // server reply.
            if(abm!=null)
                abm();
        }

        private void _ReqPriceSucceed(int itemId, byte moneyType, int price)
        {
            // The mall's price event carries replies for every item price query, so replies for
            // other items are ignored here.
            if (itemId == PILL_ID)
            {
                ClientGoodsBaseInfo t_clientGoods = ((IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys)).GetPropsItemBaseAttrByItemID ((uint)itemId);
                string t_itemName = t_clientGoods.ItemName;

                // Custom string slots 1 to 3 receive the formatted price, the count "1" and the
                // item name. They are set before the tip text is fetched.
                string t_cost = TextUtility.GetPriceStr((EnmMoneyType)moneyType, price, true);
                ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager)).SetCustomStringData(1, t_cost);
                ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager)).SetCustomStringData(2, "1");
                ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager)).SetCustomStringData(3, t_itemName);

                string t_costWay = ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager)).GetGameText(ENMGameTextID.GT_SHOP_PROP_PAY_MONEY_TIP);
                ((IUISys)(GameKernel.Get(EServiceType.UISys))).NotifyMessage(ENMMessageBoxType.OK_CANCEL, t_costWay, true, (para) =>
                {
                    IMoneyManager kMoneyMgr = GameKernel.Get<IMoneyManager>(EServiceType.MoneyManager);
                    if (kMoneyMgr != null)
                    {
                        kMoneyMgr.CheckMoneyIsEnough((EnmMoneyType)moneyType, price, _CheckMonrySuccAddBlood);
                    }
                }, null);
            }
        }

        private void _CheckMonrySuccAddBlood()
        {
            // Buys exactly one pill. _OnResponseBuyItem uses it when the response reports success
            // for PILL_ID.
            var t_req = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_INSTANT_BUY_ITEM);
            CSReqInstantBuyItem t_ritem = t_req.stBody.stCSReqInstantBuyItem;
            t_ritem.iItemID = (int)PILL_ID;
            t_ritem.iCount = 1;
            NetworkSys.Instance.SendCSMsg(ref t_req, eYlmConnectorType.GameSvr);
        }

        void _OnResponseBuyItem(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError) return;
            CSRspInstantBuyItem t_rBuyItem = msg.stBody.stCSRspInstantBuyItem;
            // A zero iResult counts as success, and the item check keeps purchases of other items
            // from triggering a pill use.
            if(t_rBuyItem.iResult == 0 && t_rBuyItem.iItemID == PILL_ID)
            {
                ReqUsePill();
            }
        }

        void _OnResponseGetLevelPush(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError) return;
            // The stored result is what GetLevelPushData returns from now on, and it is what
            // levelPushRes subscribers receive.
            m_levelPushData = SysUtl.Clone(ref msg.stBody.stCSNotifyLevelLagAwardData, CSNotifyLevelLagAwardData.CURRVERSION);
            if (abn != null)
            {
                abn(m_levelPushData);
            }
            FunclistUI_Stable t_instance = FunclistUI_Stable.GetFunclistUI();
            if(t_instance!=null)
            {
                // The button shows while bIsDuringAct is nonzero. The loop looks only at the first
                // iAwardCnt nodes and stops at the first one marked LEVELAWARD_CAN_GET; for
                // example, with an unclaimable node followed by a claimable one, it stops on the
                // second and the red dot is shown.
                bool t_needShow = (m_levelPushData.bIsDuringAct == 0 ? false : true);
                bool t_needReddot = false;
                for (int i = 0; i < m_levelPushData.iAwardCnt; ++i)
                {
                    if (m_levelPushData.astAwardNode[i].bStatus == (byte)EnmCanGetFlag.LEVELAWARD_CAN_GET)
                    {
                        t_needReddot = true;
                        break;
                    }
                }
                t_instance.ShowLevelPushBtn(t_needShow);
                UI_Utl.ShowRedPoint(t_instance.m_objLevelPush, t_needReddot, 10f, 13f);
            }
        }

        private void OnLevelPushBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            // Load errors are logged and leave the list unchanged. Loaded entries of any other
            // type are skipped.
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            if (listLoadedBinData == null) return;

            for(int i=0;i<listLoadedBinData.Count;++i)
            {
                C_LevelExpPushConf t_levelPush = listLoadedBinData[i] as C_LevelExpPushConf;
                if (t_levelPush == null)
                    continue;
                m_LevelPushConf.Add(t_levelPush);
            }
        }

        public List<C_LevelExpPushConf> GetLevelPushConf()
        {
            // Returns null rather than an empty list while nothing has loaded, so callers have to
            // check for null.
            if (m_LevelPushConf.Count == 0) return null;
            return m_LevelPushConf;
        }

        public CSNotifyLevelLagAwardData GetLevelPushData()
        {
            return m_levelPushData;
        }

        private void PropsChangeHandle(EnmBagType type, Int32 igrid)
        {
            // Only prop-bag changes matter. The event is raised when the changed slot holds the
            // pill or is now empty, since an empty slot gives no item ID to check; changes to
            // other items return early.
            if (type != EnmBagType.BAG_TYPE_PROP) return;
            GameProps t_props = packBag.GetProps(igrid);
            if (t_props != null && t_props.ItemConfigID != PILL_ID) return;
            if(abm!=null)
                abm();
        }

        void _OnResponseAddHp(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError) return;
            CSNotifyItemAddHP cp = msg.stBody.stCSNotifyItemAddHP;

            // The healed amount iHP is shown as a green heal popup three units above the hero.
            // Without a popup generator, the notification has no visible effect.
            Vector3 showpos3 =hero.gameObject.transform.position + new Vector3(0, 3, 0);
            Int32 instanceID = hero.gameObject.GetInstanceID();
            Color mycolor = Color.green;
            if (m_CombatPopupGenerator != null)
                m_CombatPopupGenerator.CreateCombatPopup(true, instanceID, showpos3, CombatPopupGenerator.CombatPopupType.Heal, cp.iHP, mycolor);
        }

        

        private void _OnHeroLevelChange(int iType, int oldValue, int newValue)
        {
            // Each hero level change requests the buy-exp icon state again, and
            // _OnResponseBuyExpIcon handles the reply.
            if (iType == ePropID.level)
            {
                ReqExpIcon();
            }
        }

        private void _OnResponseBuyExpData(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError) return;
            var t_res = msg.stBody.stCSNotifyBuyExpData;
            if (abo != null)
            {
                abo(t_res);
            }
        }

        private void _OnResponseBuyExpIcon(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError) return;
            var t_res = msg.stBody.stCSResBuyExpIcon;
            // Subscribers are notified first. CanBuyExp is updated only when the function list UI
            // exists; without the UI, the property keeps its previous value.
            if(abp!=null)
            {
                abp(t_res);
            }

            FunclistUI_Stable t_instance = FunclistUI_Stable.GetFunclistUI();
            if (t_instance != null)
            {
                CanBuyExp = (t_res.bIsVisable == 0 ? false : true);
                t_instance.ShowBuyExpBtn(CanBuyExp);
                UI_Utl.ShowRedPoint(t_instance.m_objBuyExp, t_res.bIsRed != 0, 10f, 13f);
            }
        }

        private void _OnResponseXinYue(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError) return;
            // The flag is set even when no function list exists, so it is kept for a later UI
            // refresh.
            XinYueRedPoint = true;
            FunclistUI_Stable t_instance = FunclistUI_Stable.Instance;
            if(t_instance!=null)
            {
                t_instance.UpdateXinYueRedPoint();
            }
        }

        private void _OnResponseActCtrl(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError) return;
            var t_data = msg.stBody.stCSNotifyOperationActCtrlInfo;
            // The data is stored before being applied, so InitControlAct can apply it again later.
            m_controlData = t_data;
            InitControlAct();
        }

        public void InitControlAct()
        {
            FunclistUI_Stable t_instance = FunclistUI_Stable.Instance;
            // Does nothing until both the function list and a control notification exist.
            if (t_instance == null || m_controlData == null) return;
            
            bool t_show = false;
            int t_order = 0;
            for (int i = 0; i < m_controlData.iActTypeNum; ++i )
            {
                t_show = (m_controlData.astActCtrlInfo[i].bShow == 0 ? false : true);
                t_order = m_controlData.astActCtrlInfo[i].iSortIndex;

                // Entry i is written under key i+1 and targets "Button"+(i+1). For example, entry
                // 0 with bShow 1 records m_dicCtrlAct[1] = true and activates "Button1".
                int t_index = i + 1;
                m_dicCtrlAct[t_index] = t_show;

                Transform t_act = t_instance.m_HuoDongPoint.transform.Find("Button" + t_index);
                if (t_act == null) continue;
                t_act.gameObject.SetActive(t_show);
                // iSortIndex is 1-based here; an entry with iSortIndex 3 becomes sibling index 2.
                // Find returns null when no such child exists, and that entry is then skipped.
                t_act.SetSiblingIndex(t_order - 1);
                
            }
            // The activity red point is refreshed once, after all buttons have been shown, hidden
            // and reordered.
            t_instance.UpdateHuoDongRedPoint();
        }

    }
}
