/*
 * Drives a Unity panel where the player picks a BloodWen item by level and color, exchanges to it,
 * and fosters the one worn in equipment bag slot 11. Awake loads services, level and item configs,
 * and calls setDefaultPage, which uses getLevelList to find the worn item's level index. Start
 * builds the combo-box labels and selects that index. OnSelectLevel then fills the item slots and
 * calls OnClickBloodWenItem, which runs refreshUIDate, refreshState and refreshBloodItemState.
 * Those methods share curLevel, curID, curItemConf, curProps and the needNum fields with the click
 * handlers. Button clicks check materials and then money before sending requests through equipSys,
 * and the OnExchanged and OnFostered events re-run the same refresh methods.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using pelnelix;
using UnityEngine.UI;
using net;
using DG.Tweening;
using CyteTia;
using CyteTia.Framework;

/// <summary>
/// Public fields are Unity-serialized references assigned on the prefab; OnDestroy clears them all
/// after unsubscribing.
/// </summary>
public class BloodWen : MonoBehaviour
{
    /// <summary>
    /// Level selector whose click and show-item events are wired in RegisterEvent; its item index
    /// is the index into LstLevel.
    /// </summary>
    public ComboBox m_melbeRex;
    public GameObject m_btnDown;
    public GameObject m_btnOnce;
    public GameObject m_btnFifth;
    /// <summary>
    /// One label per LstLevel entry, built in Start; entries after the first level above the seal
    /// limit stay null.
    /// </summary>
    public string[] ms_comboLevelStr;

    //UI
    public Text m_tips;
    public IconBox m_mainIcon;
    public GameObject m_bloodWenEffect;
    public GameObject m_goFosterMax;
    public GameObject m_goFosterBase;
    public Text m_name;
    public Text m_desc;
    public Text m_fightValue;
    public Text m_txExchange;
    public GameObject m_goBase;
    public GameObject m_goFoster;
    public GameObject m_goBaseDown;
    public GameObject m_goFosterDown;
    public GameObject m_goOnce;
    public GameObject m_goFifth;
    public Toggle toggle_base;
    public Toggle toggle_foster;
    /// <summary>
    /// attrs_base_name, attrs_value_base, attrs_value_add and fosterItems are parallel arrays
    /// indexed by attribute position i; refreshUIDate loops over attrs_base_name.Length and uses
    /// the same i in curItemConf.Attrs and the base attribute array, so their lengths must agree.
    /// </summary>
    public Text[] attrs_base_name;
    public Text[] attrs_value_base;
    public Text[] attrs_value_add;
    /// <summary>
    /// Each item keeps attrKey, set in refreshUIDate, and attrVal, the last shown foster value;
    /// OnFostered computes increments as new value minus attrVal.
    /// </summary>
    public BloodWenFosterItem[] fosterItems;
    /// <summary>
    /// Fixed pool of slots; InitBloodList activates the first lstItemByLevel.Count of them in order
    /// and hides the rest.
    /// </summary>
    public BloodWenItem[] bloodWenItems;
    public GameObject m_matExchange0;
    public GameObject m_matExchange1;
    public GameObject m_matFoster0;
    public GameObject m_matFoster1;
    /// <summary>
    /// Index 0 shows the single-foster cost and index 1 the five-times cost; exchange has a single
    /// cost display.
    /// </summary>
    public CyteTia.CurrencyUnit m_costExchange;
    public CyteTia.CurrencyUnit m_costFoster0;
    public CyteTia.CurrencyUnit m_costFoster1;
    /// <summary>
    /// Result effects that OnEnable hides; OnFostered toggles go_baoji or go_chenggong, and
    /// OnExchanged shows go_duihuang.
    /// </summary>
    public GameObject go_baoji;
    public GameObject go_chenggong;
    public GameObject go_fucous;
    public GameObject go_duihuang;

    private IEquipmentSys equipSys;
    private GamePropsSys propSys;
    /// <summary>
    /// Hero level, read once in Awake, which getLevelList uses to choose recommendLevel.
    /// </summary>
    private int myLevel;
    /// <summary>
    /// Static and written by every getLevelList call, so it is shared by all instances; it is 0
    /// when the hero is below the first BloodWen level, which makes every level count as above the
    /// recommendation.
    /// </summary>
    public static int recommendLevel;
    /// <summary>
    /// curLevel holds the level value, while curLevelIndex is its position in LstLevel and in the
    /// combo box.
    /// </summary>
    private int curLevel;
    public int curLevelIndex;
    /// <summary>
    /// Starts as the worn item's color from setDefaultPage so the first OnSelectLevel can reselect
    /// it; later it holds curProps.Color.
    /// </summary>
    public int curColor;
    /// <summary>
    /// Position in lstItemByLevel and bloodWenItems of the selected item.
    /// </summary>
    private int curColIndex;
    private int curID;
    private GamePropsEquip curProps;

    /// <summary>
    /// Every item config, used to look up items by level and to find the worn item's exchange
    /// counts.
    /// </summary>
    private List<C_BloodWenItemConf> lstItemConf;
    private C_BloodWenFosterConf fosterConf;
    private C_BloodWenItemConf curItemConf;
    /// <summary>
    /// Level list from getLevelList captured in Start; OnSelectLevel maps combo indices through it.
    /// </summary>
    private List<int> LstLevel;
    /// <summary>
    /// Configs for curLevel sorted by ascending Color, aligned slot for slot with bloodWenItems.
    /// </summary>
    private List<C_BloodWenItemConf> lstItemByLevel;
    /// <summary>
    /// Static flag that makes Start show a red point and focus on the exchange button; OnShowItems
    /// clears it.
    /// </summary>
    public static bool canExchangeBloodWen = false;
    /// <summary>
    /// Static foster hint: 1 marks the once button and 5 marks the five-times button, and 0 means
    /// no hint; clicking the matching button resets it to 0.
    /// </summary>
    public static int canFosterBloodWen = 0;
    /// <summary>
    /// Counts OnShowItems calls; the exchange hint is cleared only from the third call on (counts 0
    /// and 1 pass, count 2 clears).
    /// </summary>
    private int openCount;
    /// <summary>
    /// Ascending BloodWen level thresholds; getLevelList relies on that order when comparing
    /// neighbours i and i+1.
    /// </summary>
    private List<int> bloodWenLevels = new List<int>();

    private string str_basic;
    private string str_foster;

    /// <summary>
    /// Increment text colors: green for an ordinary foster rise, purple for attributes listed in
    /// the response's aiBaoJiAttr.
    /// </summary>
    private Color green = new Color(0, 1, 41f / 255f);
    private Color purple = new Color(216f / 255f, 19 / 255f, 232f / 255f);

    /// <summary>
    /// True only until the first OnSelectLevel, which restores the worn color and the tab chosen by
    /// m_bBasicTab; later selections reset to the base tab.
    /// </summary>
    private bool m_bAutoOpen = true;
    public bool m_bBasicTab = true;
    private string fight_pre = "戰鬥力加成:";

    /// <summary>
    /// Clip lengths read in Start by GetEffectTime; 0 when the effect object has no Animator clip.
    /// </summary>
    private float m_fEffectTime_succ;
    private float m_fEffectTime_baoji;

    private IMoneyManager monmgr;
    /// <summary>
    /// needNum0 and needNum1 are the target's exchange counts minus the worn item's counts and can
    /// be negative, which routes the exchange through CheckRefund; needNum_foster is the per-foster
    /// material count.
    /// </summary>
    private int needNum0, needNum1, needNum_foster;

    /// <summary>
    /// Display props built in refreshUIDate and UpdateStableInfo; refreshMatNum reuses them after a
    /// bag refresh, so each stays null until first built.
    /// </summary>
    private GameProps ex_prop0, ex_prop1, foster_prop;

    /// <summary>
    /// Must run before Start because setDefaultPage calls getLevelList, which needs bloodWenLevels
    /// and myLevel and also sets recommendLevel.
    /// </summary>
    void Awake()
    {
        str_basic = CyteTia.Framework.Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.BloodWen_Basic);
        str_foster = CyteTia.Framework.Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.BloodWen_Foster);
        m_tips.text = str_basic;

        equipSys = GameKernel.Get<IEquipmentSys>(EServiceType.EquipmentSys);
        propSys = CyteTia.Framework.Singleton<GamePropsSys>.Instance;
        IActorManager actorSys = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
        monmgr = (IMoneyManager)GameKernel.Get(EServiceType.MoneyManager);
        myLevel = ActorUtility.GetHeroLevel();
        bloodWenLevels = equipSys.GetBloodWenLevels();
        lstItemConf = equipSys.GetBloodWenItemList();
        fosterConf = equipSys.GetBloodWenFosterConf();
        setDefaultPage();

        // Keeps material counts current while the panel lives; OnDestroy removes the handler.
        if (propSys != null)
            propSys.OnRefreshBag += refreshMatNum;
    }

    /// <summary>
    /// Redraws owned/needed counts with the cached need values, skipping props not built yet; the
    /// five-times icon uses needNum_foster * 5, so FosterNum 3 shows a need of 15.
    /// </summary>
    void refreshMatNum()
    {
        if (ex_prop0 != null)
            EquipUpgrade.ShowMaterialIconNum(m_matExchange0.gameObject, ex_prop0, (uint)needNum0, true);
        if (ex_prop1 != null)
            EquipUpgrade.ShowMaterialIconNum(m_matExchange1.gameObject, ex_prop1, (uint)needNum1, true);
        if (foster_prop != null)
        {
            EquipUpgrade.ShowMaterialIconNum(m_matFoster0.gameObject, foster_prop, (uint)needNum_foster, true);
            EquipUpgrade.ShowMaterialIconNum(m_matFoster1.gameObject, foster_prop, (uint)needNum_foster * 5, true);
        }
    }

    /// <summary>
    /// Finds the worn item's level in the level list, e.g. list [40,50,60] with worn level 50 gives
    /// curLevel 50 and curLevelIndex 1. With nothing worn, or a level not in the list, the index
    /// and level stay at their current values.
    /// </summary>
    void setDefaultPage()
    {
        GameProps bloodWen = GetMyBloodWen();
        if (bloodWen == null)
            return;
        List<int> lst = getLevelList();
        if (lst != null && lst.Count > 0)
            for (int i = 0; i < lst.Count; i++)
            {
                if (lst[i] == bloodWen.PropsUseLevel)
                {
                    curLevel = bloodWen.PropsUseLevel;
                    curLevelIndex = i;
                }
            }
        curColor = bloodWen.Color;
    }

    /// <summary>
    /// unRegisterEvent reads m_melbeRex and equipSys, so it has to run before those references are
    /// cleared below.
    /// </summary>
    void OnDestroy()
    {
        if (propSys != null)
            propSys.OnRefreshBag -= refreshMatNum;
        unRegisterEvent();
        m_melbeRex = null;
        m_btnDown = null;
        m_btnOnce = null;
        m_btnFifth = null;
        m_tips = null;
        m_mainIcon = null;
        m_bloodWenEffect = null;
        m_goFosterMax = null;
        m_goFosterBase = null;
        m_name = null;
        m_desc = null;
        m_fightValue = null;
        m_txExchange = null;
        m_goBase = null;
        m_goFoster = null;
        m_goBaseDown = null;
        m_goFosterDown = null;
        m_goOnce = null;
        m_goFifth = null;

        toggle_base = null;
        toggle_foster = null;

        if (attrs_base_name != null)
        {
            for (int i = 0; i < attrs_base_name.Length; ++i)
                attrs_base_name[i] = null;
            attrs_base_name = null;
        }
        if (attrs_value_base != null)
        {
            for (int i = 0; i < attrs_value_base.Length; ++i)
                attrs_value_base[i] = null;
            attrs_value_base = null;
        }
        if (attrs_value_add != null)
        {
            for (int i = 0; i < attrs_value_add.Length; ++i)
                attrs_value_add[i] = null;
            attrs_value_add = null;
        }
        if (fosterItems != null)
        {
            for (int i = 0; i < fosterItems.Length; ++i)
                fosterItems[i] = null;
            fosterItems = null;
        }
        if (bloodWenItems != null)
        {
            for (int i = 0; i < bloodWenItems.Length; ++i)
                bloodWenItems[i] = null;
            bloodWenItems = null;
        }
        m_matExchange0 = null;
        m_matExchange1 = null;
        m_matFoster0 = null;
        m_matFoster1 = null;

        m_costExchange = null;
        m_costFoster0 = null;
        m_costFoster1 = null;
        go_baoji = null;
        go_chenggong = null;
        go_fucous = null;
        go_duihuang = null;
    }

    /// <summary>
    /// Each time the panel is shown, old result effects are hidden and both foster buttons are
    /// re-enabled; StopAllCoroutines ends coroutines this component started with StartCoroutine,
    /// such as AutoDeActive.
    /// </summary>
    void OnEnable()
    {
        if (go_baoji != null)
            go_baoji.SetActive(false);
        if (go_chenggong != null)
            go_chenggong.SetActive(false);
        if (go_duihuang != null)
            go_duihuang.SetActive(false);

        UI_Utl.SetButtonGrey(m_btnOnce, false);
        UI_Utl.SetButtonGrey(m_btnFifth, false);

        StopAllCoroutines();
    }

    // Use this for initialization
    void Start()
    {
        // Handlers are attached before the combo box is initialised so its selection events reach
        // OnSelectLevel and OnShowItems.
        RegisterEvent();
        GameProps myBloodwen = GetMyBloodWen();
        // Worn level, or 0 with nothing worn; it suppresses the recommendation mark when the worn
        // item already sits at recommendLevel.
        int level = myBloodwen != null ? myBloodwen.PropsUseLevel : 0;

        // Recomputed here and kept for index lookups; this call also refreshes recommendLevel.
        LstLevel = getLevelList();
        var destinySys = GameKernel.Get<IDestinySys>(EServiceType.DestinySys);
        // Defaults to 0 when there is no destiny service; levels above this value end the label
        // loop.
        var limitSealLevel = 0;
        if (destinySys != null)
            limitSealLevel = destinySys.LevelSealInfo.iLevel;
        if (LstLevel != null)
        {
            var m_iLevel = LstLevel.Count;
            ms_comboLevelStr = new string[m_iLevel];
            for (int i = 0; i < m_iLevel; i++)
            {
                // For LstLevel [40,50,60] and seal level 50, labels are built for 40 and 50, and
                // the entry for 60 stays null.
                if (LstLevel[i] > limitSealLevel)
                    break;
                ms_comboLevelStr[i] = LstLevel[i] + "級";
                if (LstLevel[i] == recommendLevel && level != recommendLevel)
                    ms_comboLevelStr[i] += "<color=#00ff00>(建議)</color>";
            }
        }

        if (m_melbeRex != null)
        {
            m_melbeRex.InitComboBoxList(ms_comboLevelStr);
            // Selects the index found by setDefaultPage, 0 when none matched.
            m_melbeRex.OnClickItem(curLevelIndex);
        }
        UpdateStableInfo();

        if (m_btnDown != null && canExchangeBloodWen)
        {
            UI_Utl.ShowRedPoint(m_btnDown, true, 58, 13);
            go_fucous.SetActive(true);
        }
        // Durations are read once here; OnFostered passes the success duration to
        // AutoActiveButton.
        m_fEffectTime_succ = GetEffectTime(go_chenggong);
        m_fEffectTime_baoji = GetEffectTime(go_baoji);
    }

    /// <summary>
    /// Removing each handler before adding it keeps exactly one subscription if this is called more
    /// than once.
    /// </summary>
    void RegisterEvent()
    {
        if (m_melbeRex != null)
        {
            m_melbeRex.ComboBoxClickEvent -= OnSelectLevel;
            m_melbeRex.ComboBoxClickEvent += OnSelectLevel;
            m_melbeRex.onShowItemEvent -= OnShowItems;
            m_melbeRex.onShowItemEvent += OnShowItems;
        }

        // Server replies to exchange and foster requests arrive through these equipSys events.
        equipSys.OnBloodWenExchange -= OnExchanged;
        equipSys.OnBloodWenExchange += OnExchanged;

        equipSys.OnBloodWenFoster -= OnFostered;
        equipSys.OnBloodWenFoster += OnFostered;
    }

    void unRegisterEvent()
    {
        if (m_melbeRex != null)
        {
            m_melbeRex.onShowItemEvent -= OnShowItems;
            m_melbeRex.ComboBoxClickEvent -= OnSelectLevel;
        }


        equipSys.OnBloodWenExchange -= OnExchanged;
        equipSys.OnBloodWenFoster -= OnFostered;
    }

    /// <summary>
    /// Fills the foster cost widgets from fosterConf and colors the two price texts by comparing
    /// against the bind-silver balance. With a cost of 100, a balance of 300 leaves both white, 250
    /// turns only the five-times price red, and 50 turns both red.
    /// </summary>
    void UpdateStableInfo()
    {
        if (fosterConf != null)
        {
            // cost info
            foster_prop = propSys.BuildGameProps((uint)fosterConf.FosterItemID);
            foster_prop.SetBindStatus(0);
            needNum_foster = fosterConf.FosterNum;
            int cost = fosterConf.FosterCost;
            EquipUpgrade.ShowMaterialIconNum(m_matFoster0.gameObject, foster_prop, (uint)needNum_foster, true);
            EquipUpgrade.ShowMaterialIconNum(m_matFoster1.gameObject, foster_prop, (uint)needNum_foster * 5, true);
            m_costFoster0.UpdateCurrencyUnit((EnmMoneyType)fosterConf.FosterCostType, cost);
            m_costFoster1.UpdateCurrencyUnit((EnmMoneyType)fosterConf.FosterCostType, cost * 5);
            long moneyCount = monmgr.GetPlayerMoneyCount(EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER);
            if (cost > moneyCount)
            {
                m_costFoster0.moneyValue.color = Color.red;
                m_costFoster1.moneyValue.color = Color.red;
            }
            else if (cost * 5 > moneyCount)
            {
                m_costFoster0.moneyValue.color = Color.white;
                m_costFoster1.moneyValue.color = Color.red;
            }
            else
            {
                m_costFoster0.moneyValue.color = Color.white;
                m_costFoster1.moneyValue.color = Color.white;
            }
        }
    }

    /// <summary>
    /// Builds a one-count equip per config at curLevel for each slot; configs beyond
    /// bloodWenItems.Length get no slot.
    /// </summary>
    void InitBloodList()
    {
        lstItemByLevel = GetItemListByLevel(curLevel);
        for (int i = 0; i < bloodWenItems.Length; i++)
        {
            BloodWenItem item = bloodWenItems[i];
            if (i < lstItemByLevel.Count)
            {
                GamePropsEquip equip = propSys.BuildGameEquip((uint)lstItemByLevel[i].ItemID, 1, 1);
                item.gameObject.SetActive(true);
                item.InitBloodWenItem(equip);
            }
            else
                item.gameObject.SetActive(false);
        }
    }

    //===============================Event
    public void OnShowItems(int iIndex, string content)
    {
        if (openCount > 1)
        {
            if (m_btnDown != null)
            {
                UI_Utl.ShowRedPoint(m_btnDown, false, 10, 13);
                go_fucous.SetActive(false);
            }
            canExchangeBloodWen = false;
            equipSys.CalcBloodWenState();
        }
        openCount++;
    }

    /// <summary>
    /// The first call reselects the item matching the worn color and restores the remembered tab.
    /// Later calls select the slot matching the worn item's color, or slot 0 when none is worn or
    /// none matches, and switch to the base tab.
    /// </summary>
    public void OnSelectLevel(int iIndex, string content)
    {
        Framework.Singleton<AudioManager>.Instance.PlayEvent(4);

        curLevelIndex = iIndex;
        curLevel = LstLevel[iIndex];
        InitBloodList();
        if (m_bAutoOpen)
        {
            m_bAutoOpen = false;
            // With no color match, curColIndex keeps its previous value, 0 on first open.
            if (curColor != 0 && lstItemByLevel != null)
                for (int i = 0; i < lstItemByLevel.Count; i++)
                {
                    if (lstItemByLevel[i].Color == curColor)
                    {
                        curColIndex = i;
                        break;
                    }
                }
            OnClickBloodWenItem(curColIndex);
            if (m_bBasicTab)
            {
                toggle_base.isOn = true;
            }
            else
            {
                toggle_foster.isOn = true;
            }
        }
        else
        {
            GameProps bw = GetMyBloodWen();
            if (bw != null)
            {
                curColIndex = 0;
                if (lstItemByLevel != null)
                    for (int i = 0; i < lstItemByLevel.Count; i++)
                    {
                        if (lstItemByLevel[i].Color == bw.Color)
                        {
                            curColIndex = i;
                            break;
                        }
                    }
                OnClickBloodWenItem(curColIndex);
            }
            else
                OnClickBloodWenItem(0);
            toggle_base.isOn = true;
        }
    }

    /// <summary>
    /// Selects slot index in lstItemByLevel. When the worn item has the same config ID, its real
    /// props are used so foster and fight data are shown; otherwise a fresh equip is built. It then
    /// refreshes the details, buttons and slot marks, and warns if this is a lower color at the
    /// worn level.
    /// </summary>
    public void OnClickBloodWenItem(int index)
    {
        if (lstItemByLevel == null)
            return;
        curItemConf = lstItemByLevel[index];
        curID = curItemConf.ItemID;
        curProps = propSys.GetProps(EnmBagType.BAG_TYPE_EQUIP, 11) as GamePropsEquip;
        if (curProps == null || curProps.ItemConfigID != curID)
            curProps = propSys.BuildGameEquip((uint)curID, 1, 1);
        curColIndex = index;
        curColor = curProps.Color;
        bloodWenItems[index].Select();
        refreshUIDate();
        refreshState();
        refreshBloodItemState();

        GameProps bw = GetMyBloodWen();
        if (bw != null && curLevel == bw.PropsUseLevel && curColor < bw.Color)
        {
            Framework.Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.SWITCH_LOWLEVEL_BLOODWEN);
        }
    }

    /// <summary>
    /// Clears the once-button hint, and the foster-tab hint if it pointed at this button. Too few
    /// foster items opens the item-source view; otherwise the money check runs fosterOnceOk when
    /// the cost is affordable.
    /// </summary>
    public void OnClickFosterOnce()
    {
        UI_Utl.ShowRedPoint(m_btnOnce, false, 10, 13);
        if (canFosterBloodWen == 1)
        {
            UI_Utl.ShowRedPoint(toggle_foster.gameObject, false, 10, 13);
            canFosterBloodWen = 0;
            equipSys.CalcBloodWenState();
        }
        if (propSys.GetItemNum((uint)fosterConf.FosterItemID) < fosterConf.FosterNum)
        {
            Framework.Singleton<AchieveChannelSys>.Instance.ShowAchieveChannel(fosterConf.FosterItemID);
        }
        else
            Framework.Singleton<MoneyManager>.Instance.CheckMoneyIsEnough((EnmMoneyType)fosterConf.FosterCostType, fosterConf.FosterCost, fosterOnceOk);
    }

    /// <summary>
    /// Requests one foster of the worn item and greys both buttons; AutoActiveButton, started from
    /// OnFostered, re-enables them.
    /// </summary>
    void fosterOnceOk()
    {
        GameProps myBloodwen = GetMyBloodWen();
        UInt64 wenId = myBloodwen.PropsID;
        if (wenId != 0)
            equipSys.ReqFosterBloodWen(wenId, 1);
        UI_Utl.SetButtonGrey(m_btnOnce, true);
        UI_Utl.SetButtonGrey(m_btnFifth, true);
    }

    /// <summary>
    /// Same flow as OnClickFosterOnce with five times the item count and cost, finishing in
    /// fosterFifthOk.
    /// </summary>
    public void OnClickFosterFifth()
    {
        UI_Utl.ShowRedPoint(m_btnFifth, false, 10, 13);
        if (canFosterBloodWen == 5)
        {
            UI_Utl.ShowRedPoint(toggle_foster.gameObject, false, 10, 13);
            canFosterBloodWen = 0;
            equipSys.CalcBloodWenState();
        }

        if (propSys.GetItemNum((uint)fosterConf.FosterItemID) < fosterConf.FosterNum * 5)
        {
            Framework.Singleton<AchieveChannelSys>.Instance.ShowAchieveChannel(fosterConf.FosterItemID);
        }
        else
            Framework.Singleton<MoneyManager>.Instance.CheckMoneyIsEnough((EnmMoneyType)fosterConf.FosterCostType, fosterConf.FosterCost * 5, fosterFifthOk);
    }
    /// <summary>
    /// Requests five fosters of the worn item and greys both buttons until a foster reply arrives.
    /// </summary>
    void fosterFifthOk()
    {
        GameProps myBloodwen = GetMyBloodWen();
        UInt64 wenId = myBloodwen.PropsID;
        if (wenId != 0)
            equipSys.ReqFosterBloodWen(wenId, 5);
        UI_Utl.SetButtonGrey(m_btnOnce, true);
        UI_Utl.SetButtonGrey(m_btnFifth, true);
    }

    /// <summary>
    /// Checks each material against the need values set by refreshUIDate, stopping at the first
    /// shortfall to show where to get it. A zero or negative need always passes, then the money
    /// check calls ExchangeOk.
    /// </summary>
    public void OnClickExchange()
    {
        UInt32 costItemId0 = (uint)curItemConf.ExchangeItemID1;
        UInt32 costItemId1 = (uint)curItemConf.ExchangeItemID2;
        if (propSys.GetItemNum(costItemId0) < needNum0)
        {
            Framework.Singleton<AchieveChannelSys>.Instance.ShowAchieveChannel((int)costItemId0);
            return;
        }
        if (propSys.GetItemNum(costItemId1) < needNum1)
        {
            Framework.Singleton<AchieveChannelSys>.Instance.ShowAchieveChannel((int)costItemId1);
            return;
        }
        Framework.Singleton<MoneyManager>.Instance.CheckMoneyIsEnough(
            (EnmMoneyType)curItemConf.ExchangeCostType, curItemConf.ExchangeCost, ExchangeOk);
    }

    /// <summary>
    /// Exchanging with nothing worn goes straight to the request. Otherwise a confirmation is
    /// shown, using the second text when IsExchangeUnWise finds foster values above the target's
    /// caps. If either need is negative, confirming leads to CheckRefund for a second prompt
    /// instead of the request.
    /// </summary>
    private void ExchangeOk()
    {
        if (GetMyBloodWen() != null)
        {
            ENMGameTextID textId;
            if (IsExchangeUnWise())
            {
                textId = ENMGameTextID.Unwise_Exchange_BloodWen;
            }
            else
            {
                textId = ENMGameTextID.Normal_Exchange_BloodWen;
            }
            var title = Framework.Singleton<GameTextManager>.Instance.GetGameText(textId);

            if (needNum0 < 0 || needNum1 < 0)
            {
                Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL,
                    title, true, CheckRefund, null);
            }
            else
            {
                Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL,
               title, true, OnConfirmExchange, null);
            }
        }
        else
            OnConfirmExchange(null);
    }

    /// <summary>
    /// Sends the selected config ID; the result comes back through OnExchanged.
    /// </summary>
    private void OnConfirmExchange(object o)
    {
        equipSys.ReqExchangeBloodWen(curID);
    }

    /// <summary>
    /// Builds the refund message from the negated need counts, e.g. needNum0 of -3 reads as 3 of
    /// ex_prop0; when both are negative the two-item text is used. Confirming sends the exchange
    /// request.
    /// </summary>
    private void CheckRefund(object o)
    {
        string m_strTextID0 = string.Empty;
        if (needNum0 < 0 && needNum1 < 0)
        {
            m_strTextID0 = Framework.Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.BloodWen_Refund_Two, (-needNum0).ToString(), ex_prop0.PropsName, (-needNum1).ToString(), ex_prop1.PropsName);
        }
        else if (needNum0 < 0)
        {
            m_strTextID0 = Framework.Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.BloodWen_Refund_One, (-needNum0).ToString(), ex_prop0.PropsName);
        }
        else if (needNum1 < 0)
        {
            m_strTextID0 = Framework.Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.BloodWen_Refund_One, (-needNum1).ToString(), ex_prop1.PropsName);
        }
        else
            return;

        Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL,
            m_strTextID0, true, OnConfirmExchange, null);
    }
    //==============================================前端表现=======================================================

    //tab切换
    public void OnMainTabChanged(bool isOn)
    {
        if (isOn)
        {
            m_tips.text = str_basic;
            m_goBase.SetActive(true);
            m_goFoster.SetActive(false);
        }
        else
        {
            m_tips.text = str_foster;
            m_goBase.SetActive(false);
            m_goFoster.SetActive(true);
        }
    }

    public void OnBloodWenChanged(bool isOn)
    {

    }

    /// <summary>
    /// Rebuilds the detail view for curProps: icon marks, effect, name, description, fight value,
    /// base and added attributes, exchange costs and, unless fostering is maxed, the foster bars.
    /// It returns at once if no item is selected.
    /// </summary>
    void refreshUIDate()
    {
        if (curProps == null)
            return;
        GameProps bloodwen = GetMyBloodWen();
        bool isMyBloodWen = bloodwen != null;
        bool isCurWearing = isMyBloodWen && curID == bloodwen.ItemConfigID;
        CSNotifyBreedXueWenAttr fosterInfo = propSys.GetBloodWenFosterInfo();
        XueWenBreedAttr fosterAttr = fosterInfo != null ? fosterInfo.stBreedAttr : null;
        string keyStr = string.Empty;
        string valueStr = string.Empty;
        int myFosterNum1 = 0;
        int myFosterNum2 = 0;
        // Re-reads the config by curID so later lookups match the props being shown.
        curItemConf = lstItemConf.Find(x => x.ItemID == curID);

        // The worn item's exchange counts are subtracted from the target's below, so switching
        // items only asks for the difference.
        if (isMyBloodWen)
        {
            for (int i = 0; i < lstItemConf.Count; i++)
            {
                if (lstItemConf[i].ItemID == bloodwen.ItemConfigID)
                {
                    myFosterNum1 = lstItemConf[i].ExchangeNum1;
                    myFosterNum2 = lstItemConf[i].ExchangeNum2;
                    break;
                }
            }
        }
        m_mainIcon.SetProps(curProps, 12367);

        // Levels above the recommendation get the red mask layer and no arrow; others show an up
        // arrow when the target's fight value beats the worn one.
        if (curLevel > recommendLevel)
        {
            var sp = (Sprite)null;
            m_mainIcon.SetIconImage(EnumIconBoxLayer.RedMask_Layer, sp);
            m_mainIcon.ClearLayer(EnumIconBoxLayer.Arrow_Layer);
        }
        else
        {
            m_mainIcon.ClearLayer(EnumIconBoxLayer.RedMask_Layer);
            int tarFightValue = equipSys.GetBloodWenFightValueByID(curProps);
            int myFightVlaue = equipSys.GetMyBloodWenFightValue();
            if (tarFightValue > myFightVlaue)
                m_mainIcon.SetIconImage(EnumIconBoxLayer.Arrow_Layer, "UpArrow_RGB");
            else
                m_mainIcon.ClearLayer(EnumIconBoxLayer.Arrow_Layer);
        }

        // Removes the previous color effect before loading the prefab for this color.
        ClearBloodWenEffect();
        var effectName = GetBloodWenEffectName(curProps.Color);
        // The load completes through a callback; a null result is ignored, and moving
        // m_bloodWenEffect to last sibling draws it over the other children in Unity UI.
        UI_Utl.AttachPrefabToUIObj(effectName, m_bloodWenEffect, delegate(GameObject attachedObj)
        {
            if (attachedObj == null)
                return;
            attachedObj.transform.localScale = Vector2.one;
            attachedObj.transform.localPosition = Vector3.zero;
            m_bloodWenEffect.transform.SetAsLastSibling();
        });
        // 名称
        m_name.text = curProps.PropsName;
        m_name.color = GamePropsTipsHepler.GetTipsColor((EnmPropsColorType)curColor);
        // 描述
        m_desc.text = curProps.PropsDesc;
        // Only the worn item shows the foster hints and its own fight power; other items hide the
        // fight text and the foster-tab hint.
        if (isCurWearing)
        {
            if (canFosterBloodWen == 1)
            {
                UI_Utl.ShowRedPoint(m_btnOnce, true, 10, 13);
                UI_Utl.ShowRedPoint(toggle_foster.gameObject, true, 10, 13);
            }
            else if (canFosterBloodWen == 5)
            {
                UI_Utl.ShowRedPoint(m_btnFifth, true, 10, 13);
                UI_Utl.ShowRedPoint(toggle_foster.gameObject, true, 10, 13);
            }
            GamePropsEquip bw = bloodwen as GamePropsEquip;
            m_fightValue.gameObject.SetActive(true);
            m_fightValue.text = fight_pre + bw.FightPower.ToString();
        }
        else
        {
            UI_Utl.ShowRedPoint(toggle_foster.gameObject, false, 10, 13);
            m_fightValue.gameObject.SetActive(false);
        }

        // base attrs
        for (int i = 0; i < attrs_base_name.Length; ++i)
        {
            // Config attribute IDs are mapped to server IDs before matching against the props'
            // base attributes.
            int serverAttrValue = propSys.GetServerAttrIDFromConfAttrID((EnmResActorAttrType)curItemConf.Attrs[i].AttrID);
            keyStr = ActorUtility.GetAttrNameByAttrID(serverAttrValue);
            for (int j = 0; j < curProps.m_kEquipBaseAttr.bAttrNum; j++)
            {
                if (curProps.m_kEquipBaseAttr.astAttr[j].iAttrId == serverAttrValue)
                {
                    valueStr = curProps.m_kEquipBaseAttr.astAttr[j].iValue.ToString();
                    break;
                }
            }
            attrs_base_name[i].text = keyStr;
            attrs_value_base[i].text = valueStr;

            fosterItems[i].tx_foster_name.text = keyStr;
            // attrKey is taken from the base attribute at the same position i, and OnFostered
            // matches reply attributes by this key.
            fosterItems[i].attrKey = curProps.m_kEquipBaseAttr.astAttr[i].iAttrId;

            // Added values appear only on the worn item with foster data, as raw foster value
            // passed through GetConvertValue.
            if (isCurWearing && fosterAttr != null)
            {
                int fosterValue = 0;
                for (int j = 0; j < fosterAttr.bAttrNum; j++)
                {
                    if (fosterAttr.astAttr[j].iAttrId == curProps.m_kEquipBaseAttr.astAttr[i].iAttrId)
                    {
                        fosterValue = fosterAttr.astAttr[j].iValue;
                        break;
                    }
                }
                if (fosterValue != 0)
                {
                    attrs_value_add[i].text = "+" + GetConvertValue(fosterValue, i).ToString();
                }
                else
                    attrs_value_add[i].text = string.Empty;
            }
            else
                attrs_value_add[i].text = string.Empty;
        }

        // cost
        ex_prop0 = propSys.BuildGameProps((uint)curItemConf.ExchangeItemID1);
        ex_prop0.SetBindStatus(0);
        ex_prop1 = propSys.BuildGameProps((uint)curItemConf.ExchangeItemID2);
        ex_prop1.SetBindStatus(0);

        // E.g. target ExchangeNum1 20 with worn item count 12 gives 8 shown; worn count 25 gives
        // -5, hiding the icon and sending ExchangeOk through CheckRefund.
        needNum0 = curItemConf.ExchangeNum1 - myFosterNum1;
        needNum1 = curItemConf.ExchangeNum2 - myFosterNum2;
        if (needNum0 <= 0)
        {
            m_matExchange0.SetActive(false);
        }
        else
        {
            m_matExchange0.SetActive(true);
            EquipUpgrade.ShowMaterialIconNum(m_matExchange0.gameObject, ex_prop0, (uint)needNum0, true);
        }
        if (needNum1 <= 0)
        {
            m_matExchange1.SetActive(false);
        }
        else
        {
            m_matExchange1.SetActive(true);
            EquipUpgrade.ShowMaterialIconNum(m_matExchange1.gameObject, ex_prop1, (uint)needNum1, true);
        }
        m_costExchange.UpdateCurrencyUnit((EnmMoneyType)curItemConf.ExchangeCostType, curItemConf.ExchangeCost);
        long moneyCount = monmgr.GetPlayerMoneyCount(EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER);
        // Compared against bind silver whatever ExchangeCostType is.
        if (curItemConf.ExchangeCost > moneyCount)
            m_costExchange.moneyValue.color = Color.red;
        else
            m_costExchange.moneyValue.color = Color.white;

        // When maxed, the foster bars and UpdateStableInfo are skipped by the early return.
        if (IsFosterMax())
        {
            m_goFosterMax.SetActive(true);
            m_goFosterBase.SetActive(false);
            return;
        }
        else
        {
            m_goFosterMax.SetActive(false);
            m_goFosterBase.SetActive(true);
        }

        //foster
        if (isCurWearing && fosterAttr != null)
        {
            for (int i = 0; i < fosterItems.Length; i++)
            {
                int fosterValue = 0;
                for (int j = 0; j < fosterAttr.bAttrNum; j++)
                {
                    if (fosterAttr.astAttr[j].iAttrId == propSys.GetServerAttrIDFromConfAttrID((EnmResActorAttrType)curItemConf.Attrs[i].AttrID))
                    {
                        fosterValue = fosterAttr.astAttr[j].iValue;
                        break;
                    }
                }
                fosterValue = GetConvertValue(fosterValue, i);
                fosterItems[i].tx_value.text = fosterValue.ToString();
                fosterItems[i].slider_attr.value = (float)fosterValue / (float)curItemConf.Attrs[i].AttrMax;
                fosterItems[i].tx_proc.text = fosterValue + "/" + curItemConf.Attrs[i].AttrMax;

                fosterItems[i].attrVal = fosterValue;
            }
        }
        else
        {
            // Items not worn, or without foster data, show empty bars but keep the cap text.
            for (int i = 0; i < fosterItems.Length; i++)
            {
                fosterItems[i].tx_value.text = "0";
                fosterItems[i].slider_attr.value = 0f;
                fosterItems[i].tx_proc.text = "0/" + curItemConf.Attrs[i].AttrMax;
            }
        }
        UpdateStableInfo();
    }

    /// <summary>
    /// Unity's Destroy removes objects at the end of the frame, so childCount stays stable while
    /// this loop runs.
    /// </summary>
    private void ClearBloodWenEffect()
    {
        for (int i = 0; i < m_bloodWenEffect.transform.childCount; i++)
        {
            var child = m_bloodWenEffect.transform.GetChild(i).gameObject;
            Destroy(child);
        }
    }

    /// <summary>
    /// Marks the worn slot as in use and the selected, unworn slot with goNoHaving. The loop stops
    /// at the first inactive slot, relying on InitBloodList activating a prefix. Slots at or below
    /// recommendLevel get an up arrow when their fight value beats the worn item.
    /// </summary>
    void refreshBloodItemState()
    {
        GameProps bw = GetMyBloodWen();
        int wenItemId = bw != null ? (int)bw.ItemConfigID : -1;
        for (int i = 0; i < bloodWenItems.Length; ++i)
        {
            BloodWenItem item = bloodWenItems[i];
            if (!item.gameObject.activeSelf)
                break;
            if (wenItemId == (int)item.ItemID)
            {
                item.goUsing.gameObject.SetActive(true);
                item.goNoHaving.gameObject.SetActive(false);
            }
            else if (item.ItemID == curID && curID != wenItemId)
            {
                item.goUsing.gameObject.SetActive(false);
                item.goNoHaving.gameObject.SetActive(true);
            }
            else
            {
                item.goUsing.gameObject.SetActive(false);
                item.goNoHaving.gameObject.SetActive(false);
            }

            if (item.level <= recommendLevel)
            {
                int tarFightValue = equipSys.GetBloodWenFightValueByID(item.props);
                int myFightVlaue = equipSys.GetMyBloodWenFightValue();
                if (tarFightValue > myFightVlaue)
                    item.Icon.SetIconImage(EnumIconBoxLayer.Arrow_Layer, "UpArrow_RGB");
                else
                    item.Icon.ClearLayer(EnumIconBoxLayer.Arrow_Layer);
            }
        }
    }

    /// <summary>
    /// Chooses between the exchange and foster buttons and the exchange label. Selecting the worn
    /// item shows only the foster button. Otherwise the exchange button hides above recommendLevel,
    /// below the worn level, or at the worn level with a lower color; e.g. worn level 50 color 3
    /// and target level 50 color 4 picks the second label and stays visible when 50 is within the
    /// recommendation.
    /// </summary>
    void refreshState()
    {
        //btn state
        GameProps bw = GetMyBloodWen();
        m_goFosterDown.SetActive(false);
        m_goBaseDown.SetActive(true);
        if (bw == null)
        {
            m_txExchange.text = "兌換血紋";
            if (curLevel > recommendLevel)
            {
                m_goBaseDown.SetActive(false);
            }
        }
        else
        {
            if (curID == bw.ItemConfigID)
            {
                m_goBaseDown.SetActive(false);
                m_goFosterDown.SetActive(true);
                return;
            }
            else
            {
                if (curLevel > bw.PropsUseLevel)
                {
                    m_txExchange.text = "提升等級";
                }
                else if (curLevel == bw.PropsUseLevel && curColor > bw.Color)
                {
                    m_txExchange.text = "提升品質";
                }
                else
                {
                    m_txExchange.text = "更換血紋";
                }

                if (curLevel > recommendLevel)
                {
                    m_goBaseDown.SetActive(false);
                }
                if (bw.PropsUseLevel > curLevel)
                {
                    m_goBaseDown.SetActive(false);
                }
                if (bw.PropsUseLevel == curLevel && bw.Color > curColor)
                {
                    m_goBaseDown.SetActive(false);
                }
                return;
            }
        }
    }

    //按颜色排序
    List<C_BloodWenItemConf> GetItemListByLevel(int level)
    {
        List<C_BloodWenItemConf> items = new List<C_BloodWenItemConf>();
        for (int i = 0; i < lstItemConf.Count; i++)
        {
            var item = lstItemConf[i];
            var propEquip = propSys.BuildGameEquip((uint)item.ItemID, 1, 1);
            if (item.IsHide == 1 && propEquip != null && propEquip.PropsUseLevel == level)
                items.Add(item);
        }
        items.Sort((x, y) => x.Color - y.Color);
        return items;
    }

    /// <summary>
    /// Static so other code can read the worn item without this panel; it returns null when slot 11
    /// is empty.
    /// </summary>
    public static GameProps GetMyBloodWen()
    {
        GameProps w = CyteTia.Framework.Singleton<GamePropsSys>.Instance.GetProps(EnmBagType.BAG_TYPE_EQUIP, 11);
        return w;
    }

    /// <summary>
    /// 1.获得当前玩家血纹
    /// /// 1.没有血纹:等级小于第一级,显示前三个等级
    ///     显示落后于推荐等级前两个等级,包含推荐等级
    /// 2.有血纹:等级小于第一级,显示前三个等级
    ///     显示落后于推荐等级前两个等级,包含推荐等级
    ///     显示优于推荐等级的一个等级
    /// </summary>
    /// <returns></returns>
    List<int> getLevelList()
    {
        List<int> lst = new List<int>();
        var myBloodWen = GetMyBloodWen();
        if (bloodWenLevels.Count == 0)
        {
            return lst;
        }
        if (myLevel < bloodWenLevels[0])
        {
            for (int i = 0; i < 3 && i < bloodWenLevels.Count; i++)
            {
                lst.Add(bloodWenLevels[i]);
            }
            recommendLevel = 0;
            return lst;
        }
        // The else-if only fires at the last pair when no range matched, meaning the hero is at or
        // above the top threshold.
        for (int i = 0; i < bloodWenLevels.Count - 1; i++)
        {
            if (bloodWenLevels[i] <= myLevel &&
                bloodWenLevels[i + 1] > myLevel)
            {
                recommendLevel = bloodWenLevels[i];
                break;
            }
            else if (i == bloodWenLevels.Count - 2)
            {
                if (myBloodWen == null)
                {
                    lst.Add(bloodWenLevels[0]);
                }
                else
                {
                    for (int j = 0; j < bloodWenLevels.Count; j++)
                    {
                        if (myBloodWen.PropsUseLevel <= bloodWenLevels[j])
                            lst.Add(bloodWenLevels[j]);
                    }
                }
                recommendLevel = bloodWenLevels[i + 1];
                return lst;
            }
        }
        // A worn level not present in bloodWenLevels adds nothing here, so the list can come back
        // empty.
        if (myBloodWen != null)
        {
            if (recommendLevel == myBloodWen.PropsUseLevel)
            {
                for (int i = 0; i < bloodWenLevels.Count; i++)
                {
                    if (recommendLevel == bloodWenLevels[i])
                    {
                        for (int j = i; j < i + 3 && j < bloodWenLevels.Count; j++)
                        {
                            lst.Add(bloodWenLevels[j]);
                        }
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < bloodWenLevels.Count; i++)
                {
                    if (myBloodWen.PropsUseLevel == bloodWenLevels[i])
                    {
                        // Adds levels from the worn one up to recommendLevel plus the first level
                        // above it, e.g. worn 60 with recommendation 50 gives just [60].
                        for (int j = i; j < bloodWenLevels.Count; j++)
                        {
                            if (bloodWenLevels[j] <= recommendLevel)
                                lst.Add(bloodWenLevels[j]);
                            else
                            {
                                lst.Add(bloodWenLevels[j]);
                                break;
                            }
                        }
                        break;
                    }
                }
            }
        }
        else if (recommendLevel == bloodWenLevels[0])
        {
            for (int i = 0; i < 3 && i < bloodWenLevels.Count; i++)
            {
                lst.Add(bloodWenLevels[i]);
            }
        }
        else
        {
            lst.Add(bloodWenLevels[0]);
            for (int i = 0; i < bloodWenLevels.Count; i++)
            {
                if (recommendLevel == bloodWenLevels[i])
                {
                    for (int j = i; j < i + 2 && j < bloodWenLevels.Count; j++)
                    {
                        lst.Add(bloodWenLevels[j]);
                    }
                    break;
                }
            }
        }
        lst.Sort((x, y) => x - y);
        return lst;
    }

    /// <summary>
    /// Failed replies are ignored. On success the exchange effect shows, curProps is reloaded, now
    /// the worn item when it matches curID, and all three views refresh.
    /// </summary>
    private void OnExchanged(CSResExchangeXueWen info)
    {
        if (info == null || info.iRetCode != 0)
            return;
        if (go_duihuang != null)
            go_duihuang.SetActive(true);

        curProps = propSys.GetProps(EnmBagType.BAG_TYPE_EQUIP, 11) as GamePropsEquip;
        if (curProps == null || curProps.ItemConfigID != curID)
            curProps = propSys.BuildGameEquip((uint)curID, 1, 1);
        refreshUIDate();
        refreshState();
        refreshBloodItemState();
    }

    /// <summary>
    /// Starts the timer that re-enables the foster buttons, then plays go_chenggong when
    /// info.bBaoJiNum is 0 or go_baoji otherwise. Turning an effect off before on re-enables it
    /// even if it was already active.
    /// </summary>
    private void OnFostered(CSResBreedXueWen info)
    {
        if (info == null || info.iRetCode != 0)
            return;
        var baojiAttr = new Dictionary<int, int>();
        GameKernel.StartMonoCoroutine(AutoActiveButton(m_fEffectTime_succ));
        if (info.bBaoJiNum == 0)
        {
            go_baoji.SetActive(false);
            go_chenggong.SetActive(false);
            go_chenggong.SetActive(true);
        }
        else
        {
            go_chenggong.SetActive(false);
            go_baoji.SetActive(false);
            go_baoji.SetActive(true);
            // Collects the attribute IDs listed in aiBaoJiAttr; the key check skips repeats.
            for (int i = 0; i < info.bBaoJiNum; i++)
            {
                if (!baojiAttr.ContainsKey(info.aiBaoJiAttr[i]))
                    baojiAttr.Add(info.aiBaoJiAttr[i], 0);
            }
        }
        //改变UI值
        for (int i = 0; i < fosterItems.Length; i++)
        {
            for (int j = 0; j < info.stBreedAttr.bAttrNum; j++)
            {
                var attr = info.stBreedAttr.astAttr[j];
                if (attr.iAttrId == fosterItems[i].attrKey)
                {
                    int shownValue = GetConvertValue(attr.iValue, i);
                    if (shownValue > fosterItems[i].attrVal)
                    {
                        // Listed attributes get purple text and show go_Baoji after AutoDeActive's
                        // delay; others get green text and show go_Up.
                        if (baojiAttr.ContainsKey(fosterItems[i].attrKey))
                        {
                            StartCoroutine(AutoDeActive(fosterItems[i], true));
                            fosterItems[i].tx_Up.color = purple;
                            fosterItems[i].go_Up.SetActive(false);
                        }
                        else
                        {
                            StartCoroutine(AutoDeActive(fosterItems[i], false));
                            fosterItems[i].tx_Up.color = green;
                            fosterItems[i].go_Baoji.SetActive(false);
                        }
                        fosterItems[i].tx_Up.text = (shownValue - fosterItems[i].attrVal).ToString();
                    }
                    break;
                }
            }
        }
        refreshUIDate();
    }

    /// <summary>
    /// Waits one second, then un-greys both foster buttons.
    /// </summary>
    IEnumerator AutoActiveButton(float time)
    {
        yield return new WaitForSeconds(1f);
        UI_Utl.SetButtonGrey(m_btnOnce, false);
        UI_Utl.SetButtonGrey(m_btnFifth, false);
    }

    /// <summary>
    /// After 0.7 seconds it shows the chosen marker and the increment text and restarts m_effect,
    /// then hides them all one second later. Unity's null check skips an item whose object was
    /// destroyed meanwhile.
    /// </summary>
    IEnumerator AutoDeActive(BloodWenFosterItem go, bool bBaoji)
    {
        yield return new WaitForSeconds(0.7f);
        if (go != null)
        {
            if (bBaoji)
            {
                go.go_Baoji.SetActive(true);
            }
            else
            {
                go.go_Up.SetActive(true);
            }
            go.tx_Up.gameObject.SetActive(true);
            go.m_effect.SetActive(false);
            go.m_effect.SetActive(true);
        }
        yield return new WaitForSeconds(1f);
        if (go != null)
        {
            go.go_Baoji.SetActive(false);
            go.go_Up.SetActive(false);
            go.tx_Up.gameObject.SetActive(false);
            go.m_effect.SetActive(false);
        }
    }

    /// <summary>
    /// Integer division by the per-attribute factor from equipSys for the config attribute at
    /// index, so 345 with factor 10 gives 34.
    /// </summary>
    int GetConvertValue(int value, int index)
    {
        int val = 0;
        val = value / equipSys.GetBloodWenConvert(curItemConf.Attrs[index].AttrID);
        return val;
    }

    /// <summary>
    /// Only the worn item can be maxed. The sum of AttrMax times factor over all config attributes
    /// is compared with the sum of raw foster values, e.g. caps 60 and 40 with factor 10 give 1000,
    /// reached by 600 plus 400. Totals are compared, not single attributes.
    /// </summary>
    bool IsFosterMax()
    {
        bool is_max = false;
        GameProps myBloodWen = GetMyBloodWen();
        CSNotifyBreedXueWenAttr fosterInfo = propSys.GetBloodWenFosterInfo();
        if (myBloodWen == null || fosterInfo == null)
            return false;
        if (curID == myBloodWen.ItemConfigID)
        {
            int total = 0;
            int total1 = 0;
            for (int i = 0; i < curItemConf.Attrs.Length; ++i)
            {
                total += curItemConf.Attrs[i].AttrMax * equipSys.GetBloodWenConvert(curItemConf.Attrs[i].AttrID);
            }
            for (int i = 0; i < fosterInfo.stBreedAttr.bAttrNum; i++)
            {
                total1 += fosterInfo.stBreedAttr.astAttr[i].iValue;
            }

            if (total == total1)
                return true;
        }
        return is_max;
    }

    /// <summary>
    /// Same total comparison as IsFosterMax but using the worn item's own config, so it works
    /// without a panel instance or a current selection.
    /// </summary>
    public static bool IsMyBloodWenMax()
    {
        bool is_max = false;
        GameProps myBloodWen = GetMyBloodWen();
        if (myBloodWen == null)
            return false;
        CSNotifyBreedXueWenAttr fosterInfo = CyteTia.Framework.Singleton<GamePropsSys>.Instance.GetBloodWenFosterInfo();
        C_BloodWenItemConf equipCf = Framework.Singleton<EquipmentSys>.Instance.GetBloodWenItemByID((int)myBloodWen.ItemConfigID);
        if (fosterInfo == null || equipCf == null)
            return false;
        int total = 0;
        int total1 = 0;
        for (int i = 0; i < equipCf.Attrs.Length; ++i)
        {
            total += equipCf.Attrs[i].AttrMax * Framework.Singleton<EquipmentSys>.Instance.GetBloodWenConvert(equipCf.Attrs[i].AttrID);
        }
        for (int i = 0; i < fosterInfo.stBreedAttr.bAttrNum; i++)
        {
            total1 += fosterInfo.stBreedAttr.astAttr[i].iValue;
        }

        if (total == total1)
            return true;

        return is_max;
    }

    /// <summary>
    /// True when switching to a different item and any current raw foster value exceeds that
    /// attribute's cap on the target, e.g. raw 700 against AttrMax 60 times factor 10 equals 600.
    /// </summary>
    bool IsExchangeUnWise()
    {
        bool isUnWise = false;
        GameProps myBloodWen = GetMyBloodWen();
        CSNotifyBreedXueWenAttr fosterInfo = propSys.GetBloodWenFosterInfo();
        if (myBloodWen == null || fosterInfo == null)
            return false;
        if (curID != myBloodWen.ItemConfigID)
        {
            for (int i = 0; i < curItemConf.Attrs.Length; ++i)
            {
                for (int j = 0; j < fosterInfo.stBreedAttr.bAttrNum; j++)
                {
                    CSAttrPairInfo attr = fosterInfo.stBreedAttr.astAttr[j];
                    if (attr.iAttrId == propSys.GetServerAttrIDFromConfAttrID((EnmResActorAttrType)curItemConf.Attrs[i].AttrID))
                    {
                        if (attr.iValue > curItemConf.Attrs[i].AttrMax * equipSys.GetBloodWenConvert(curItemConf.Attrs[i].AttrID))
                            return true;
                        break;
                    }
                }
            }
        }
        return isUnWise;
    }

    /// <summary>
    /// Maps a color to the prefab path for its effect; a color outside these five cases yields only
    /// the folder plus the suffix.
    /// </summary>
    public static string GetBloodWenEffectName(int color)
    {
        string effectName = "Resources/Effect/ui/";
        string suffix = ".prefab";
        switch (color)
        {
            case (int)EnmPropsColorType.ePCT_WHITENAME:
                effectName += "Y_UI_saoguang_white";
                break;
            case (int)EnmPropsColorType.ePCT_BLUENAME:
                effectName += "Y_UI_saoguang_bule";
                break;
            case (int)EnmPropsColorType.ePCT_PURPLE:
                effectName += "Y_UI_saoguang_yellow";
                break;
            case (int)EnmPropsColorType.ePCT_GREEN:
                effectName += "Y_UI_saoguang_green";
                break;
            case (int)EnmPropsColorType.ePCT_YELLOW:
                effectName += "Y_UI_saoguang_violer";
                break;
        }
        effectName += suffix;
        return effectName;
    }

    //打开帮助面板
    public void OnClickBloodWenHelpBtn()
    {
        Framework.Singleton<HelpSys>.Instance.ActiveHelpPage(312);
    }

    /// <summary>
    /// Returns the length of the first clip in the Animator's layer 0, or 0 when the object,
    /// Animator or clip is missing.
    /// </summary>
    float GetEffectTime(GameObject goEffect)
    {
        if (goEffect == null)
            return 0f;
        Animator am = goEffect.GetComponent<Animator>();
        if (am == null)
            return 0f;
        var amInfo = am.GetCurrentAnimationClipState(0);
        if (amInfo.Length <= 0)
            return 0f;
        return amInfo[0].clip.length;
    }
}
