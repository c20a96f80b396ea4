/*
 * Drives the hero revive panel. Start reads the server's revive info from the hero logic service
 * and shows the button slot for each offered revive type, using the type as the slot index. It
 * fills each slot's cost, label, destination and countdown, and records the offered types in
 * types. Countdown coroutines either unlock a button when its wait ends or, for slot 0, press it
 * automatically. OnBtnClickRevive sends the revive request, optionally through a money check, and
 * then may use the hide item chosen with the check mark. The static ShowHeroRevive and
 * CloseHeroRevive share one coroutine field, and Update closes the panel once the hero is no
 * longer dead.
 */
using CyteTia;
using CyteTia.Framework;
using pelnelix;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using System;
using System.Collections;

/// <summary>
/// 英雄复活面板
/// </summary>
public class HeroReviveUI : MonoBehaviour, IPointerDownHandler
{
    /// <summary>
    /// Numbered like the m_UIReviveData slots: 3 is the slot that Revive presses when onlyChunGeBtn
    /// is set.
    /// </summary>
    public enum eRebornButtonId
    {
        FangQi = 0,
        FuHuo = 1,
        OnKeyBuy = 2,
        ChunGe = 3,
    }

    /// <summary>
    /// DetectHideItem uses this item ID for the bag count and the icon. It holds the same value
    /// m_hideItemID starts with, so the count display and the buy/use path refer to one item.
    /// </summary>
    private const int m_DaweiwanID = 110736;
    /// <summary>
    /// Fallback seconds for ProcessAutoRevive, used only during family PK when the config entry
    /// can't be read.
    /// </summary>
    private const float AUTO_REVIVE_TIME = 10.0f;
    public Text m_autoRevive;
    public Text m_autoRevive1;
    /// <summary>
    /// Set only after Start has non-null revive info. OnBtnClickRevive ignores every click until
    /// then, so without the hero logic service no revive request is ever sent.
    /// </summary>
    private bool m_bInitSucess = false;
    /// <summary>
    /// Indexed by revive type, not by position in the server list: Start activates and fills
    /// m_UIReviveData[bType], so the inspector order must follow the type numbering.
    /// </summary>
    public UIReviveData[] m_UIReviveData;
    /// <summary>
    /// True only when bLeftYuanDiCnt is 255 and a type-3 entry exists. Revive then presses slot 3
    /// instead of picking at random.
    /// </summary>
    private bool m_bOnlyChunGeBtn = false;
    /// <summary>
    /// Static, so every panel instance shares it. It is non-null from ShowHeroRevive until
    /// CloseHeroRevive clears it.
    /// </summary>
    private static IEnumerator reviveCoroutine;
    public Text m_tips;

    public bool onlyChunGeBtn
    {
        get
        {
            return m_bOnlyChunGeBtn;
        }
    }

    public GameObject HideRevie;
    public GameObject m_CheckMark;
    /// <summary>
    /// Bag entry of the hide item, set by OnClickHide or by a successful purchase. UseHideItem
    /// reads its slot, so it must be set before the check mark can lead to a use.
    /// </summary>
    private GameProps kHidePropsItems;
    private uint m_hideItemID = 110736;

    /// <summary>
    /// Start sets this grid's horizontal spacing from the number of offered revive types.
    /// </summary>
    public GridLayoutGroup gg;
    public Text SpecialText;

    void Start()
    {
        // Returning here leaves m_bInitSucess false, so the panel can't send any revive request.
        if (m_UIReviveData == null)
        {
            return;
        }

        // Stays 0 when there is no hero. ProcessReviveData compares it with each entry's
        // bCountryID to decide whether to prefix a country name.
        byte ucHeroSuperCountryID = 0;
        SceneActor heroActor = ActorUtility.GetHeroSceneActor();
        if (heroActor != null)
        {
            ucHeroSuperCountryID = heroActor.Attribute.GetByteAttribute(EnmActorAttr.Country);
        }

        // 拉取配置
        IHeroLogicSys pHeroLogicSys = (IHeroLogicSys)GameKernel.Get(EServiceType.HeroLogicSys);
        // Without the hero logic service, the buttons keep their prefab state, but the hide
        // section and the scene auto-revive are still set up.
        if (pHeroLogicSys == null)
        {
            DetectHideItem();
            ProcessAutoRevive();
            return;
        }

        // Null revive info returns before DetectHideItem and ProcessAutoRevive, so neither the
        // hide section nor the scene auto-revive is set up.
        net.CSShowReviveInfo stReviveInfo = pHeroLogicSys.StHeroReviveData;
        if (stReviveInfo == null)
        {
            return;
        }

        m_bInitSucess = true;

        // 先隐藏活动按钮
        SetReviveUIActive(0, false);    // 缪尔赛斯之翼
        SetReviveUIActive(1, false);    // 原地复活
        SetReviveUIActive(2, false);    // 免费安全复活
        SetReviveUIActive(3, false);    // 充哥无双

        // Reset before the list is read, so only the branch on bLeftYuanDiCnt below can turn it
        // on.
        m_bOnlyChunGeBtn = false;

        // types is rebuilt from the server list. It feeds ClickableButtonCountExceptHuiCheng,
        // GetAvailableBtnType and Revive.
        types.Clear();
        bool bHasChonggeBtn = false;
        int i;

        // Three buttons use spacing 37 and two use 100; any other count keeps the prefab spacing.
        if (stReviveInfo.bCnt == 3)
        {
            gg.spacing = new Vector2(37, gg.spacing.y);
        }
        else if (stReviveInfo.bCnt == 2)
        {
            gg.spacing = new Vector2(100, gg.spacing.y);
        }

        // 先处理普通的
        for (i = 0; i < stReviveInfo.bCnt && i < m_UIReviveData.Length; i++)
        {
            net.ReviveData stCurReviveData = stReviveInfo.stReviveData[i];

            // During family PK, type-0 entries are skipped, so their slot stays hidden and the
            // type never enters types.
            if((stCurReviveData.bType == 0) && 
                Framework.GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys) != null &&
                Framework.GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys).isInFamilyPK)
            {
                continue;
            }

            SetReviveUIActive(stCurReviveData.bType, true);

            ProcessReviveData(stCurReviveData.bType, stCurReviveData, ucHeroSuperCountryID, stReviveInfo);
            if (stCurReviveData.bType == 3)
            {
                bHasChonggeBtn = true;
            }
            types.Add(stCurReviveData.bType);
        }

        // 再处理充哥复活
        if (stReviveInfo.bLeftYuanDiCnt == 255)
        {
            // With no type-3 entry, the tips label reports counts from stReviveData[1] and [2].
            // These are read by list position, not by bType.
            if (!bHasChonggeBtn)
            {
                ((Behaviour)SpecialText).enabled = false;
                m_bOnlyChunGeBtn = false;
                ((Component)m_tips).gameObject.SetActive(true);

                string strText = String.Empty;
                // If both entries are free, one line gives both free counts. Otherwise each entry
                // adds either its free count or its consecutive count, then a reset hint follows.
                // For example, entry 1 free with iCnt 2 and entry 2 not free with iCnt 3 gives two
                // lines plus the hint.
                if(stReviveInfo.stReviveData[1].bFreeFlag != 0 && stReviveInfo.stReviveData[2].bFreeFlag != 0)
                {
                    strText = string.Format("今日剩餘免費復活次數，原地復活{0:D}次，完美復活{1:D}次", stReviveInfo.stReviveData[1].iCnt, stReviveInfo.stReviveData[2].iCnt);
                }
                else
                {
                    if (stReviveInfo.stReviveData[1].bFreeFlag != 0)
                    {
                        strText += string.Format("今日剩餘免費原地復活次數{0:D}次\n", stReviveInfo.stReviveData[1].iCnt);
                    }
                    if (stReviveInfo.stReviveData[2].bFreeFlag != 0)
                    {
                        strText += string.Format("今日剩餘免費完美復活次數{0:D}次\n", stReviveInfo.stReviveData[2].iCnt);
                    }
                    if (stReviveInfo.stReviveData[1].bFreeFlag == 0)
                    {
                        strText += string.Format("你已經連續【原地復活】了{0:D}次\n", stReviveInfo.stReviveData[1].iCnt);
                    }
                    if (stReviveInfo.stReviveData[2].bFreeFlag == 0)
                    {
                        strText += string.Format("你已經連續【完美復活】了{0:D}次\n", stReviveInfo.stReviveData[2].iCnt);
                    }
                    strText += "連續復活多次將支付高費用，使用【安全復活】可將次數重置為0";
                }
                m_tips.text = strText;
            }
            else
            {
                ((Behaviour)SpecialText).enabled = true;
                // Finds the type-3 entry's description for SpecialText. An empty description keeps
                // the prefab text.
                for (i = 0; i < stReviveInfo.bCnt && i < m_UIReviveData.Length; i++)
                {
                    net.ReviveData stCurReviveData = stReviveInfo.stReviveData[i];
                    if (stCurReviveData.bType == 3)
                    {
                        string strText = StringUtility.UTF8BytesToString(ref stCurReviveData.szDescText);
                        if (!string.IsNullOrEmpty(strText))
                        {
                            SpecialText.text = strText;
                        }
                        break;
                    }
                }
                m_bOnlyChunGeBtn = true;
                ((Component)m_tips).gameObject.SetActive(false);
            }
        }
        else
        {
            // Any other bLeftYuanDiCnt value is shown directly as the remaining count in the tips
            // label.
            string strText = string.Format("當前【原地復活】次數剩餘{0:D}次，【原地復活】次數消耗完後，再次死亡則自動在安全區復活", stReviveInfo.bLeftYuanDiCnt);
            m_bOnlyChunGeBtn = false;
            m_tips.text = strText;
            ((Component)m_tips).gameObject.SetActive(true);
        }

        // Removing the handler before adding it keeps exactly one subscription. OnDestroy removes
        // it again.
        IShop shop = ((IShopSys)GameKernel.Get(EServiceType.ShopSystem)).GetShop(ShopType.eMall);
        if (shop != null)
        {
            shop.eventOnResGetItemPrice -= OnRecvItemPrice;
            shop.eventOnResGetItemPrice += OnRecvItemPrice;
        }
        DetectHideItem();
        ProcessAutoRevive();
    }

    /// <summary>
    /// Revive types in the order the server listed them, excluding type-0 entries skipped during
    /// family PK.
    /// </summary>
    private List<byte> types = new List<byte>();

    /// <summary>
    /// Counts offered types other than 0. Revive uses the same filter when choosing a random
    /// button.
    /// </summary>
    public int ClickableButtonCountExceptHuiCheng()
    {
        int count = 0;
        for (int i = 0; i < types.Count; i++)
        {
            if (types[i] != 0)
                count++;
        }

        return count;
    }

    /// <summary>
    /// Returns the live list, not a copy, so callers see later rebuilds and can change it.
    /// </summary>
    public List<byte> GetAvailableBtnType()
    {
        return types;
    }

    /// <summary>
    /// Detaches the price handler so mall responses no longer reach a destroyed panel.
    /// </summary>
    void OnDestroy()
    {
        IShop shop = ((IShopSys)GameKernel.Get(EServiceType.ShopSystem)).GetShop(ShopType.eMall);
        if (shop != null)
        {
            shop.eventOnResGetItemPrice -= OnRecvItemPrice;
        }
    }

    /// <summary>
    /// Reached after OnClickHide asks the mall for a price. The formatted price goes into custom
    /// string slot 1 for the CONFIRM_HIDE_BUY text, and the OK/Cancel box calls ComfirmBuy. Any
    /// mall price response reaching this handler opens the prompt, whatever itemId it carries.
    /// </summary>
    void OnRecvItemPrice(int itemId, byte moneyType, int price)
    {
        net.EnmMoneyType eMoneyType = (net.EnmMoneyType)moneyType;
        string strMoney = TextUtility.GetPriceStr(eMoneyType, price, true);
        IGameTextManager pGameTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
        pGameTextManager.SetCustomStringData(1, strMoney);
        string strContent = pGameTextManager.GetGameText(ENMGameTextID.CONFIRM_HIDE_BUY);
        Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, strContent, false, ComfirmBuy);
    }

    /// <summary>
    /// If the hide item is in the prop bag, the check mark is toggled. If not, a price request
    /// starts the OnRecvItemPrice → ComfirmBuy purchase chain.
    /// </summary>
    public void OnClickHide()
    {
        IGamePropsSys gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
        if (gamePropsSys != null)
        {
            PackBag pPackProps = gamePropsSys.GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
            if (pPackProps != null)
            {
                kHidePropsItems = pPackProps.GetPropsByPropsID(m_hideItemID);
                if (kHidePropsItems == null)
                {
                    IShop shop = ((IShopSys)GameKernel.Get(EServiceType.ShopSystem)).GetShop(ShopType.eMall);
                    if (shop != null)
                    {
                        shop.ReqItemPrice((int)m_hideItemID);
                    }
                }
                else
                {
                    m_CheckMark.SetActive(!m_CheckMark.activeInHierarchy);
                }
            }
        }
    }

    /// <summary>
    /// The response handler is registered before the request is sent, so the reply can't arrive
    /// unhandled. The handler removes itself when it runs.
    /// </summary>
    void ComfirmBuy(object o)
    {
        // 接收协议回应
        Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RSP_INSTANT_BUY_ITEM, _OnResponseBuyItem);

        //发送指令
        net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_INSTANT_BUY_ITEM, 0);
        net.CSReqInstantBuyItem pReq = msg.stBody.stCSReqInstantBuyItem;
        pReq.iItemID = (int)m_hideItemID;
        pReq.iCount = 1;
        Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg);
    }

    private void _OnResponseBuyItem(CSMsgResult result, net.CSPKG msg)
    {
        // Unregistering first makes the handler one-shot, even when the result is an error.
        Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RSP_INSTANT_BUY_ITEM, _OnResponseBuyItem);
        if (result != CSMsgResult.NoError)
        {
            return;
        }

        net.CSRspInstantBuyItem rsp = msg.stBody.stCSRspInstantBuyItem;
        // Only iResult 0 ticks the check mark and refreshes kHidePropsItems, which UseHideItem
        // needs for the bag slot.
        if (rsp.iResult == 0)
        {
            m_CheckMark.SetActive(true);

            IGamePropsSys gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if (gamePropsSys != null)
            {
                PackBag pPackProps = gamePropsSys.GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
                if (pPackProps != null)
                {
                    kHidePropsItems = pPackProps.GetPropsByPropsID(m_hideItemID);
                    if (kHidePropsItems != null)
                    {
                        m_DaweiwanCount.text = kHidePropsItems.Count + "/1";
                        m_DaweiwanCount.color = Color.green;
                    }
                }
            }
        }
    }

    public Text m_DaweiwanCount;
    public Text m_yinshenhint;
    public IconBox m_DaweiWanSelectBTN;
    /// <summary>
    /// Any nonzero dungeon ID hides the hide section. With no hero, the section keeps its current
    /// state. Otherwise the section is shown only when the map's country and the hero's country are
    /// not allied.
    /// </summary>
    private void DetectHideItem()
    {
        uint uiDungeonID = GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager).GetDungeonID();
        if (uiDungeonID > 0)
        {
            HideRevie.SetActive(false);
            return;
        }
        SceneActor heroActor = ActorUtility.GetHeroSceneActor();
        if (heroActor == null)
        {
            return;
        }
        int iMapCountryID = Framework.GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr).GetSceneCountryID();
        int iHeroCountry = heroActor.Attribute.GetByteAttribute(EnmActorAttr.Country);
        CountryRelation countryRelation = GameKernel.Get<ICountrySys>(EServiceType.CountrySys).GetCountryRelation();
        bool isSameAlliance = countryRelation.IsAlliance((net.ENMCountryID)iMapCountryID, (net.ENMCountryID)iHeroCountry, true);
        if (!isSameAlliance)
        {
            HideRevie.SetActive(true);

            IGamePropsSys gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if (gamePropsSys != null)
            {
                PackBag pPackProps = gamePropsSys.GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
                if (pPackProps != null)
                {
                    // A missing item shows 0/1 in red; otherwise the bag count over 1 is shown in
                    // green.
                    GameProps kItems = pPackProps.GetPropsByPropsID(m_DaweiwanID);
                    if (kItems == null)
                    {
                        m_DaweiwanCount.text = "0/1";
                        m_DaweiwanCount.color = Color.red;
                    }
                    else
                    {
                        m_DaweiwanCount.text = kItems.Count + "/1";
                        m_DaweiwanCount.color = Color.green;
                    }
                }

                // The icon is built from the item template, so it shows even when the bag holds
                // none. It only raises its event and shows tips without buttons.
                GameProps kPropsTemp = gamePropsSys.BuildGameProps((uint)m_DaweiwanID);
                m_DaweiWanSelectBTN.SetProps(kPropsTemp, 67);
                m_DaweiWanSelectBTN.SelectionType = EnmuIconSelectionType.JustInvokeEvent;
                m_DaweiWanSelectBTN.m_eTipsType = EnmuTipsType.IconTips_NoBtn;

                m_yinshenhint.text = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText(ENMGameTextID.HIDE_HINT);
            }
        }
        else
        {
            HideRevie.SetActive(false);
        }
    }

    /// <summary>
    /// Indexes past the array are ignored, and each null part is skipped. All six parts of a slot
    /// are switched together.
    /// </summary>
    void SetReviveUIActive(int index, bool bActived)
    {
        if (index >= m_UIReviveData.Length)
        {
            return;
        }
        if (m_UIReviveData[index].m_BtnRevive != null)
        {
            ((Component)m_UIReviveData[index].m_BtnRevive).gameObject.SetActive(bActived);
        }
        if (m_UIReviveData[index].m_bg != null)
        {
            m_UIReviveData[index].m_bg.SetActive(bActived);
        }
        if (m_UIReviveData[index].m_Revive_ButtonText != null)
        {
            ((Component)m_UIReviveData[index].m_Revive_ButtonText).gameObject.SetActive(bActived);
        }
        if (m_UIReviveData[index].m_Revive_MapText != null)
        {
            ((Component)m_UIReviveData[index].m_Revive_MapText).gameObject.SetActive(bActived);
        }
        if (m_UIReviveData[index].m_Revive_CostText != null)
        {
            ((Component)m_UIReviveData[index].m_Revive_CostText).gameObject.SetActive(bActived);
        }
        if (m_UIReviveData[index].m_Revive_TimeLeft != null)
        {
            ((Component)m_UIReviveData[index].m_Revive_TimeLeft).gameObject.SetActive(bActived);
        }
    }

    /// <summary>
    /// Stores the entry's type, money type and cost in the slot for OnBtnClickRevive. Everything
    /// after the map text runs once per processed entry. With three entries, SetDeathTime is called
    /// three times, and when auto revive is allowed, AutoReviveText is started three times.
    /// </summary>
    void ProcessReviveData(int index, net.ReviveData stCurReviveData, byte iHeroCountryID, net.CSShowReviveInfo stReviveInfo)
    {
        IMiscSettingSys pMiscSettingSys = GameKernel.Get<IMiscSettingSys>(EServiceType.MiscSettingSys);

        m_UIReviveData[index].m_bReviveType = stCurReviveData.bType;
        m_UIReviveData[index].m_moneyType = stCurReviveData.iMoneyType;
        m_UIReviveData[index].m_silver = stCurReviveData.iSilver;

        if (m_UIReviveData[index].m_Revive_CostText != null)
        {
            // A zero cost shows the fixed free label instead of a formatted price.
            if (stCurReviveData.iSilver != 0)
            {
                string str = TextUtility.GetPriceStr((net.EnmMoneyType)stCurReviveData.iMoneyType, (int)stCurReviveData.iSilver, true);
                m_UIReviveData[index].m_Revive_CostText.text = str;

                if (stCurReviveData.iMoneyType == 3)
                {
                    SceneActor heroActor = GameKernel.Get<IActorManager>(EServiceType.ActorManager) == null ? null :
                        GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
                    long t = heroActor == null ? 0 : heroActor.Attribute.GetLongAttribute(EnmActorAttr.Gold);
                    if (t < stCurReviveData.iSilver)
                    {
                    }
                }
                else if (stCurReviveData.iMoneyType == 4)
                {
                    SceneActor heroActor = GameKernel.Get<IActorManager>(EServiceType.ActorManager) == null ? null :
                        GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
                    long t = heroActor == null ? 0 : heroActor.Attribute.GetLongAttribute(EnmActorAttr.Silver);
                    if (t < stCurReviveData.iSilver)
                    {
                    }
                }
            }
            else
            {
                m_UIReviveData[index].m_Revive_CostText.text = "免費";
            }
        }

        if (m_UIReviveData[index].m_Revive_ButtonText != null)
        {
            // The button label is replaced only when the server text decodes to a non-empty
            // string; otherwise the prefab text stays.
            if (stCurReviveData.szText != null && stCurReviveData.szText.Length > 0)
            {
                string strText = StringUtility.UTF8BytesToString(ref stCurReviveData.szText);
                if (!string.IsNullOrEmpty(strText))
                {
                    m_UIReviveData[index].m_Revive_ButtonText.text = strText;
                }
            }
        }

        if (m_UIReviveData[index].m_Revive_MapText != null)
        {
            // The map name comes from the MapConf string table, or is empty when the map ID has no
            // config.
            MapConf stMapConf = (MapConf)GameKernel.Get<IDataCenter>(EServiceType.DataCenter).GetTableData<MapConf>(stCurReviveData.iMapID);
            BinStringTable stringTable = GameKernel.Get<IDataCenter>(EServiceType.DataCenter).GetBinStringTable<MapConf>();
            string sMapName = (stMapConf != null) ? stringTable.GetStringByID(stMapConf.szMapName) : string.Empty;

            ISceneMgr pSceneManger = GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr;
            if (pSceneManger != null)
            {
                int iCurSceneID = pSceneManger.GetCurrentSceneID();
                // When the revive map is the current scene and a dungeon is active, the dungeon
                // name replaces the map name.
                if (iCurSceneID == stCurReviveData.iMapID)
                {
                    IDungeonManager dungeonManager = GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager);
                    if (dungeonManager != null)
                    {
                        uint uiDungeonID = dungeonManager.GetDungeonID();
                        if (uiDungeonID > 0)
                        {
                            sMapName = dungeonManager.GetDungeonName(uiDungeonID);
                        }
                    }
                }
            }


            // The same country gets a fixed prefix before the map name; another country gets its
            // country name prefixed instead.
            if (iHeroCountryID == stCurReviveData.bCountryID)
            {
                m_UIReviveData[index].m_Revive_MapText.text = "至" + sMapName;
            }
            else
            {
                string sCountryName = CountrySys.GetCountryNameByID((net.ENMCountryID)stCurReviveData.bCountryID);
                m_UIReviveData[index].m_Revive_MapText.text = sCountryName + sMapName;
            }
        }

        IAISys pAiSys = GameKernel.Get<IAISys>(EServiceType.AISys);
        IHeroLogicSys pHeroLogicSys = (IHeroLogicSys)GameKernel.Get(EServiceType.HeroLogicSys);
        // Both auto-revive labels are hidden first. One is shown only with auto combat on, auto
        // revive not run out, and the client setting equal to 1.
        m_autoRevive.gameObject.SetActive(false);
        m_autoRevive1.gameObject.SetActive(false);
        pAiSys.SetDeathTime();
        if (pAiSys.IsAutoCombatEnabled() && !pAiSys.IsAutoReviveRunOut() && pMiscSettingSys.GetClientSetting(MiscSettingInfo.MISC_SETTING_HAS_AUTO_RE) == 1)// 自动战斗
        {
            // A single offered entry uses m_autoRevive1; more entries use m_autoRevive.
            if (pHeroLogicSys.StHeroReviveData.bCnt == 1)
            {
                m_autoRevive1.gameObject.SetActive(true);
            }
            else
            {
                m_autoRevive.gameObject.SetActive(true);
            }
            // OK starts the countdown with the configured seconds. The two AROUND results show a
            // message instead, so no auto revive countdown runs.
            eAutoReviveRet retCode = pAiSys.CanUseAutoRevive();
            if (retCode == eAutoReviveRet.OK)
            {
                StartCoroutine(AutoReviveText(pMiscSettingSys.GetClientSetting(MiscSettingInfo.MISC_SETTING_AUTO_RE_TIME)));
            }
            else if (retCode == eAutoReviveRet.AROUND_HUGUOSI)
            {
                IGameTextManager textManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (textManager != null)
                {
                    string str = textManager.GetGameText(ENMGameTextID.TEXTID_NO_AUTOREVIVE_AROUND_HUGUOSI);
                    if (pHeroLogicSys.StHeroReviveData.bCnt == 1)
                    {
                        m_autoRevive1.text = str;
                        m_autoRevive1.color = Color.green;
                    }
                    else
                    {
                        m_autoRevive.text = str;
                        m_autoRevive.color = Color.green;
                    }
                }
            }
            else if (retCode == eAutoReviveRet.AROUND_PIG)
            {
                IGameTextManager textManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (textManager != null)
                {
                    string str = textManager.GetGameText(ENMGameTextID.TEXTID_NO_AUTOREVIVE_AROUND_PIG);
                    m_autoRevive.text = str;
                }
            }
        }

        // Slot 0 gets a countdown that presses button 0 when the server's iLeftTime runs out.
        // Other slots with a nonzero iLastTime stay locked until that many seconds pass.
        if (index == 0)
        {
            StartCoroutine(AutoReviveWhenTimeUp(0, m_UIReviveData[index].m_Revive_TimeLeft, (uint)stReviveInfo.iLeftTime));
        }
        else
        {
            if (stCurReviveData.iLastTime == 0)
            {
                if (m_UIReviveData[index].m_Revive_TimeLeft != null)
                    ((Component)m_UIReviveData[index].m_Revive_TimeLeft).gameObject.SetActive(false);
            }
            else
            {
                if (m_UIReviveData[index].m_Revive_TimeLeft != null)
                    ((Component)m_UIReviveData[index].m_Revive_TimeLeft).gameObject.SetActive(true);
                StartCoroutine(EnableBtnWhenTimeUp(m_UIReviveData[index].m_BtnRevive, m_UIReviveData[index].m_Revive_TimeLeft, stCurReviveData.iLastTime));
            }
        }
    }

    public Text m_FamilyPKReviveText;
    /// <summary>
    /// 自动复活
    /// </summary>
    /// <param name="autoReviveTime"></param>
    /// <returns></returns>
    IEnumerator AutoReviveText(int autoReviveTime)
    {
        // Each second stores the remaining time in yuandiTime and compares it with SafeTime, the
        // safe countdown's remaining time, so only the sooner countdown is shown. For example,
        // with auto 10 and safe 30, after one second 9 ≤ 29 enables these labels, while the safe
        // label stays hidden. A visible SpecialText keeps them hidden.
        m_autoRevive1.enabled = false;
        m_autoRevive.enabled = false;
        while (autoReviveTime > 0)
        {
            m_autoRevive.text = m_autoRevive1.text = autoReviveTime + "秒後自動復活";

            yield return new WaitForSeconds(1.0f);
            autoReviveTime--;

            yuandiTime = autoReviveTime;
            if (yuandiTime > SafeTime)
            {
                m_autoRevive1.enabled = false;
                m_autoRevive.enabled = false;
            }
            else
            {
                if (SpecialText.enabled && SpecialText.gameObject.activeInHierarchy)
                {
                }
                else
                {
                    m_autoRevive1.enabled = true;
                    m_autoRevive.enabled = true;
                }
            }
        }
    }

    /// <summary>
    /// Both start at 99999, so a countdown that never runs always loses the comparison. Without
    /// auto revive, yuandiTime stays 99999 and the safe label is shown.
    /// </summary>
    int yuandiTime = 99999;
    int SafeTime = 99999;
    /// <summary>
    /// SafeTime is stored before each wait, and the label is shown only while that pre-decrement
    /// value is not above yuandiTime. When uiTime reaches zero, or starts at zero, the button at
    /// iBtnIndex is pressed, which still goes through the family PK check.
    /// </summary>
    IEnumerator AutoReviveWhenTimeUp(int iBtnIndex, Text timeText, uint uiTime)
    {
        timeText.enabled = false;

        while (uiTime > 0)
        {
            SafeTime = (int)uiTime;
            yield return new WaitForSeconds(1.0f);
            uiTime--;
            if(SafeTime > yuandiTime)
            {
                timeText.enabled = false;
            }
            else
            {
                timeText.enabled = true;
            }
            if(timeText != null)
                timeText.text = uiTime + "秒後自動安全復活";
        }

        OnBtnClickRevive(iBtnIndex);
    }

    /// <summary>
    /// 检测点击商城
    /// </summary>
    /// <param name="eventData"></param>
    public void OnPointerDown(PointerEventData eventData)
    {
        // For each raycast hit in order, a Button_ShangCheng hit with a FunclistUI_Stable parent
        // opens the mall. Otherwise, a hit under ChatUI_Stable opens the chat. The loop stops at
        // the first match, so clicks reach those panels through this one.
        List<RaycastResult> results = new List<RaycastResult>();
        EventSystem.current.RaycastAll(eventData, results);
        for (int i = 0; i < results.Count; i++)
        {
            if (results[i].gameObject.name == "Button_ShangCheng")
            {
                FunclistUI_Stable utl = results[i].gameObject.transform.GetComponentInParent<FunclistUI_Stable>();
                if (utl != null)
                {
                    utl.OnClickMall();
                    break;
                }
            }
            ChatUI_Stable ut3 = results[i].gameObject.transform.GetComponentInParent<ChatUI_Stable>();
            if (ut3 != null)
            {
                ut3.OnClickOpenChatPanel();
                break;
            }
        }
    }

    /// <summary>
    /// 检测点击界面BG
    /// </summary>
    /// <param name="eventData"></param>
    public bool IsPointerOnBG(PointerEventData eventData)
    {
        // True only when exactly one object is hit and it is the BG child found by a recursive
        // name search.
        List<RaycastResult> results = new List<RaycastResult>();
        EventSystem.current.RaycastAll(eventData, results);
        if (results.Count == 1)
        {
            Transform targetBg = TreeTool.GetChildByName(gameObject, "BG", true);
            if(targetBg != null)
            {
                if (results[0].gameObject.transform == targetBg)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// The button stays grey and non-interactable while the label counts down once a second. A null
    /// button does nothing, and a zero time re-enables the button in the same frame.
    /// </summary>
    IEnumerator EnableBtnWhenTimeUp(Button btn, Text timeText, uint uiTime)
    {
        if (btn != null)
        {
            btn.interactable = false;
            UI_Utl.SetButtonGrey(btn.gameObject);

            if (timeText != null)
            {
                timeText.gameObject.SetActive(true);
            }

            while (uiTime > 0)
            {
                if (timeText != null)
                {
                    timeText.text = "剩餘時間:" + uiTime + "秒";
                }

                yield return new WaitForSeconds(1.0f);
                uiTime--;
            }

            btn.interactable = true;
            UI_Utl.SetButtonGrey(btn.gameObject, false);

            if (timeText != null)
            {
                timeText.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Checked every frame: once the hero is alive, the panel destroys itself through
    /// CloseHeroRevive.
    /// </summary>
    void Update()
    {
        SceneActor actor = ActorUtility.GetHeroSceneActor();
        if(actor != null && !actor.DeadStatus)
        {
            CloseHeroRevive();
        }
    }

    /// <summary>
    /// iBtnIndex is a slot index, which equals the revive type. Slot 0 is refused during family PK,
    /// including the automatic press from AutoReviveWhenTimeUp.
    /// </summary>
    public void OnBtnClickRevive(int iBtnIndex)
    {
        if (iBtnIndex == 0 && GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys) != null && 
            GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys).isInFamilyPK)
        {
            return;
        }

        SceneActor actor = ActorUtility.GetHeroSceneActor();
        if(actor != null && !actor.DeadStatus)
        {
            CloseHeroRevive();
        }

        if (m_UIReviveData == null)
        {
            return;
        }

        // Out-of-range indexes are ignored, including the type bytes that Revive passes in.
        if (iBtnIndex < 0 || iBtnIndex >= m_UIReviveData.Length)
        {
            return;
        }

        if (!m_bInitSucess)
        {
            return;
        }

        // The type is copied before the lambda, so the callback sends the value read at click
        // time.
        byte bReviveType = m_UIReviveData[iBtnIndex].m_bReviveType;

        // A nonzero money type wraps both the request and the hide item use in the callback passed
        // to CheckMoneyIsEnough. Type 0 sends them at once.
        if (m_UIReviveData[iBtnIndex].m_moneyType != 0)
        {
            Framework.Singleton<MoneyManager>.Instance.CheckMoneyIsEnough
                ((net.EnmMoneyType)m_UIReviveData[iBtnIndex].m_moneyType,
                m_UIReviveData[iBtnIndex].m_silver, () =>
                {
                    net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_HERO_REVIVE, 0);
                    msg.stBody.stCSReqHeroRevive.bReviveType = bReviveType;
                    Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg);
                    UseHideItem(iBtnIndex);
                });
        }
        else
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_HERO_REVIVE, 0);
            msg.stBody.stCSReqHeroRevive.bReviveType = bReviveType;
            Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg);
            UseHideItem(iBtnIndex);
        }
    }

    /// <summary>
    /// Runs only when the check mark is visible and the slot isn't 0. It uses the bag slot of
    /// kHidePropsItems and then turns off the player AI.
    /// </summary>
    private void UseHideItem(int iBtnIndex)
    {
        // 使用隐身
        if (m_CheckMark.activeInHierarchy && iBtnIndex != 0)
        {
            IGamePropsSys gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if (gamePropsSys != null)
            {
                PackBag pPackProps = gamePropsSys.GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
                if (pPackProps != null)
                {
                    gamePropsSys.OnReqUseItem(net.EnmBagType.BAG_TYPE_PROP,
                        (short)pPackProps.GetSlot(kHidePropsItems), 0);

                    IAISys iAISys = GameKernel.Get<IAISys>(EServiceType.AISys);
                    if (iAISys != null)
                    {
                        iAISys.DisablePlayerAI();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Waits two seconds after the call before asking the UI system to load the panel.
    /// </summary>
    static IEnumerator RealShowReviveDlg()
    {
        yield return new WaitForSeconds(2.0f);

        IUISys pUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (pUISys != null)
        {
            pUISys.ReqLoadUI(UIID.UIID_HeroRevive);
        }
        yield return null;
    }

    /// <summary>
    /// reviveCoroutine stays set after the load finishes, so later calls do nothing until
    /// CloseHeroRevive clears it.
    /// </summary>
    public static void ShowHeroRevive()
    {
        if (reviveCoroutine == null)
        {
            reviveCoroutine = RealShowReviveDlg();
            GameKernel.StartMonoCoroutine(reviveCoroutine);
        }
    }

    /// <summary>
    /// Stops any pending delayed load and destroys the panel, whether or not a load is pending.
    /// </summary>
    public static void CloseHeroRevive()
    {
        if (reviveCoroutine != null)
        {
            GameKernel.StopMonoCoroutine(reviveCoroutine);
            reviveCoroutine = null;
        }
        IUISys iUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (iUISys != null)
        {
            iUISys.DestroyUI(UIID.UIID_HeroRevive);
        }
    }

    /// <summary>
    /// Null without the UI system; otherwise it returns whatever GetUI finds for the revive panel.
    /// </summary>
    public static HeroReviveUI GetInstance()
    {
        IUISys iUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (iUISys != null)
        {
            return iUISys.GetUI<HeroReviveUI>(UIID.UIID_HeroRevive);
        }

        return null;
    }

    /// <summary>
    /// Family PK takes precedence: its time comes from a game config entry, or AUTO_REVIVE_TIME if
    /// that entry is missing, and Lua is not queried. Otherwise the Lua war battle system decides
    /// whether auto revive is needed and for how long.
    /// </summary>
    void ProcessAutoRevive()
    {
        float time = AUTO_REVIVE_TIME;
        bool isNeed = false;
        IFamilyPKSys pFamilyPKSys = Framework.GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys);
        if(pFamilyPKSys != null && pFamilyPKSys.isInFamilyPK)
        {
            isNeed = true;
            bralevan.GameBaseConfData baseConfig = SysUtl.GetGameConfData(19u);
            if (baseConfig != null)
            {
                time = baseConfig.value;
            }
        }
        if (!isNeed)
        {
            isNeed = LuaScriptMgr.Instance.InvokeFunc<bool, string, string>("CalrinorCallSysFunc", false, "CalrinorWarBattleSystem", "IsNeedAutoRevive");
            if (isNeed)
            {
                time = (float)LuaScriptMgr.Instance.InvokeFunc<double, string, string>("CalrinorCallSysFunc", false, "CalrinorWarBattleSystem", "GetAutoReviveTime");
            }
        }
        if (isNeed)
        {
            StartCoroutine(StartToRevive(time));
        }
    }

    /// <summary>
    /// 死亡进行自动复活
    /// </summary>
    /// <returns></returns>
    IEnumerator StartToRevive(float remainReviveTime)
    {
        m_FamilyPKReviveText.gameObject.SetActive(true);
        while (remainReviveTime > 0)
        {
            m_FamilyPKReviveText.text = Mathf.RoundToInt(remainReviveTime) + "秒內自動場內復活";
            yield return new WaitForSeconds(1.0f);
            remainReviveTime--;
        }
        Revive();
    }

    /// <summary>
    /// Passes a type byte as the button index, which matches because slots are indexed by type.
    /// With no offered type other than 0, nothing is pressed.
    /// </summary>
    public void Revive()
    {
        if (onlyChunGeBtn)
        {
            OnBtnClickRevive(3);
        }
        else
        {
            List<byte> canClickTypes = GetAvailableBtnType();
            if (canClickTypes == null)
            {
                return;
            }
            List<byte> clickList = new List<byte>();
            for (int i = 0; i < canClickTypes.Count; ++i)
            {
                if (canClickTypes[i] != 0)
                {
                    clickList.Add(canClickTypes[i]);
                }
            }
            int iCanClickBtnCount = clickList.Count;
            if (iCanClickBtnCount <= 0)
            {
                return;
            }
            // The upper bound is exclusive, so each non-zero type has an equal chance.
            int iTargetIndex = UnityEngine.Random.Range(0, clickList.Count);
            byte bTargetType = clickList[iTargetIndex];

            OnBtnClickRevive(bTargetType);
        }
    }
}
