/*
 * Runs an equipment workshop window: toggles switch among the HeCheng, DaZhao, Star, Inlaid,
 * Transfer, ItemHC, MingJiang, EquipUpgrade and PropRefine panels, and clicks on bag, hero and
 * ride icons go to whichever panel is active. Most panels are separate components that get
 * forwarded clicks and bag refreshes; the HeCheng combine panel is run here. A click fills the
 * main slot and then the material slots, disables the source icons in their lists, and reruns mode
 * choice, cost display and preview. Pressing combine walks a chain of money and confirmation
 * callbacks, then sends a compose request after a 1.2 second effect, and AfterHeCheng clears the
 * slots and re-selects the resulting equipment.
 */
#define CALRINOR_LOG_ERROR_ON

using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

/// <summary>
/// 装备系统整合
/// </summary>
public class EquipUpgrade : MonoBehaviour
{
    /// <summary>
    /// Start gives the first four images the icons of gold, bound gold, silver and bound silver, in
    /// that order; null entries and entries past the fourth keep whatever sprite the prefab set.
    /// </summary>
    [SerializeField]
    public Image[] m_moneyImage;
    [SerializeField]
    public Toggle m_toggleHero;
    [SerializeField]
    public Toggle m_toggleBag;
    [SerializeField]
    public Toggle m_toggleRide;
    [SerializeField]
    public Toggle m_toggltHeCheng;
    [SerializeField]
    public Toggle m_toggleStar;
    [SerializeField]
    public Toggle m_toggleMingJiang;
    [SerializeField]
    public Toggle m_toggleDismantle;
    [SerializeField]
    public Toggle m_toggleInlaid;
    [SerializeField]
    public Toggle m_toggleTranfer;
    [SerializeField]
    public Toggle m_toggleItemHC;
    [SerializeField]
    public Toggle m_toggleEquipUpgrade;
    [SerializeField]
    public Toggle m_toggleEquipDaZhao;
    [SerializeField]
    public Toggle m_togglePropRefine;

    /// <summary>
    /// Roots of the bag, hero and ride lists; OnClickBagTab, OnClickHeroTab and OnClickRideTab each
    /// activate one of the three and deactivate the other two.
    /// </summary>
    [SerializeField]
    public GameObject m_objBag;
    [SerializeField]
    public GameObject m_objHero;
    [SerializeField]
    public GameObject m_objRide;
    /// <summary>
    /// Panel roots: each MakeSureClick* method and OnClickMingJiangTab activates one of these and
    /// deactivates the others, and ClickEquipIcon and OnBagRefresh pick their branch by testing
    /// activeInHierarchy in a fixed order.
    /// </summary>
    [SerializeField]
    public GameObject m_objHeCheng;
    [SerializeField]
    public GameObject m_objStar;
    [SerializeField]
    public GameObject m_objEquipInlaid;
    [SerializeField]
    public GameObject m_objTransfer;
    [SerializeField]
    public GameObject m_objItemHC;
    [SerializeField]
    public GameObject m_objMingJiang;
    [SerializeField]
    public GameObject m_objEquipUpgrade;
    [SerializeField]
    public GameObject m_objEquipDazhao;
    [SerializeField]
    public GameObject m_objRightEquipDazhao;
    [SerializeField]
    public GameObject m_objPropRefine;

    /// <summary>
    /// Main slot of the combine panel. Whether its Props is null is what ClickEquipIcon tests to
    /// decide if a click fills the main slot or a material slot.
    /// </summary>
    [SerializeField]
    public IconBox m_kMainIconBox;
    /// <summary>
    /// Only index 1 is ever activated, by the HighEquip branch of ChangeHeChengType;
    /// ShowMaterialIconNum looks for "Icon" and "TextNum" children under that entry.
    /// </summary>
    [SerializeField]
    public GameObject[] m_arrMaterialIconBox;
    /// <summary>
    /// Material slots for LowEquip combining. CreatePreviewEquip copies them after the main
    /// equipment into a five-entry array, so there must be no more than four of them.
    /// </summary>
    [SerializeField]
    public IconBox[] m_arrSpendIconBox;
    /// <summary>
    /// Index 0 belongs to the main slot and index i+1 to spend slot i, the same offset
    /// ClickIconClose uses for its argument.
    /// </summary>
    [SerializeField]
    public GameObject[] m_arrCloseBtn;
    /// <summary>
    /// List icon the main slot was filled from. It stays disabled in its list while held here and
    /// is re-enabled when the main slot is replaced or cleared.
    /// </summary>
    private IconBox m_kMainIconSour = null;
    /// <summary>
    /// Parallel to m_arrSpendIconBox and allocated with the same length in Start; entry i is the
    /// list icon spend slot i was filled from.
    /// </summary>
    private IconBox[] m_arrSpendIconSour = null;
    /// <summary>
    /// Slot indices kept so OnBagRefresh can look the source icons up again after the bag rebuilds
    /// its icon boxes; -1 marks an empty slot.
    /// </summary>
    private int m_iMainIconSour_SlotIndex = -1;
    private int[] m_iSpendIconSour_SlotIndex = null;

    [SerializeField]
    public Text m_textUpDes;
    [SerializeField]
    public Text m_textDownDes;
    [SerializeField]
    public Text m_textDes;
    [SerializeField]
    public GameObject m_objMoney;
    [SerializeField]
    public GameObject m_objSuccessRate;
    [SerializeField]
    public GameObject m_objOneDoneBtn;
    [SerializeField]
    public GameObject m_objHeChengBtn;
    [SerializeField]
    public Image m_imgMoneyType;
    [SerializeField]
    public Text m_textMoneyNum;
    [SerializeField]
    public Text m_textSuccessRate;
    [SerializeField]
    public GameObject m_objHeChengSucEffect;
    [SerializeField]
    public GameObject m_objHeChengFailEffect;
    [SerializeField]
    public GameObject m_objHeChengStartEffect;
    [SerializeField]
    public GameObject m_objToPurple;
    [SerializeField]
    public Text m_textSelectDes;
    [SerializeField]
    public GameObject m_objSelectImg;
    [SerializeField]
    public Text m_textOldName;
    [SerializeField]
    public Text m_textNewName;
    [SerializeField]
    public GameObject m_objNameChange;
    [SerializeField]
    public Text m_textHeChengMaxQuality;
    [SerializeField]
    public Text LeftTimeText;

    /// <summary>
    /// None holds while no main equipment is placed; LowEquip consumes material equipment taken
    /// from the bag; HighEquip consumes a configured material item and money instead.
    /// </summary>
    enum eEquipHeChengShowType
    {
        HeCheng_None,
        HeCheng_HighEquip,
        HeCheng_LowEquip,
    }
    /// <summary>
    /// Written only at the end of ChangeHeChengType, after any LowEquip-to-HighEquip switch, and
    /// read by ClickEquipIcon, CreatePreviewEquip, OnBagRefresh and OnClickHeCheng.
    /// </summary>
    private eEquipHeChengShowType m_eHeChengType = eEquipHeChengShowType.HeCheng_None;
    /// <summary>
    /// Starts true, so the ride toggle stays visible if the ride service can't be obtained in
    /// Start.
    /// </summary>
    private bool m_bHasRide = true;
    /// <summary>
    /// This flag and the next two are set by the HighEquip branch of ChangeHeChengType and read
    /// when combine is pressed: material stock, whether the material is shown as bound, and which
    /// item to offer sources for.
    /// </summary>
    private bool m_bHasEnoughMaterial = false;
    private bool m_bHiHeChengMaterialBind = false;
    private int m_iMaterialID = 0;
    /// <summary>
    /// Price of the current mode, set by ChangeHeChengType and handed to
    /// MoneyManager.CheckMoneyIsEnough in OnClickHeCheng.
    /// </summary>
    private net.EnmMoneyType m_eMoneyType;
    private int m_iMoneyCount = 0;
    private uint m_hechengHelpId = 301u;

    /// <summary>
    /// An equipment-bag icon at this slot index is refused by both ClickEquipIcon and
    /// ClickEquipIconForInlaid before any panel sees it.
    /// </summary>
    private const int SPECIAL_EQUIP_SLOT_INDEX = 10;
    /// <summary>
    /// Game config id that UpdateLeftTime reads for the maximum count shown in LeftTimeText.
    /// </summary>
    private const uint PURPLE_HECHENG_TIMES = 21u;

    private const ENMGameTextID Pack_HeCheng_QualityCantPlus = ENMGameTextID.TEXTID_330250;
    private const ENMGameTextID TEXTID_DAZAO_GIVEUP_MINGJIANG = ENMGameTextID.TEXTID_330083;
    private const ENMGameTextID TEXTID_CANT_OPERATE_SLOT = ENMGameTextID.TEXTID_330076;
    private const ENMGameTextID TEXTID_CANT_OPERATE_STAR = ENMGameTextID.TEXTID_330077;
    private const ENMGameTextID TEXTID_CANT_OPERATEMINGJIANG = ENMGameTextID.TEXTID_330078;
    private const ENMGameTextID TEXTID_CANT_OPERATE = ENMGameTextID.TEXTID_330079;
    private const ENMGameTextID TEXTID_CANT_OPERATE_INLAID = ENMGameTextID.TEXTID_330081;
    private const ENMGameTextID TEXTID_BAG_SELF_QAIR_QUALITY = ENMGameTextID.TEXTID_330082;
    private const ENMGameTextID TEXTID_BIND_TIP_UPGARD_AND_STAR = (ENMGameTextID)330274;
    private const ENMGameTextID PurprleMaxLevel = ENMGameTextID.TEXTID_330008;
    private const ENMGameTextID HeCheng_MaterialLack = ENMGameTextID.TEXTID_330120;
    private const ENMGameTextID HeCheng_CostNum = ENMGameTextID.TEXTID_330132;
    private const ENMGameTextID HeCheng_CostNumDif = ENMGameTextID.TEXTID_330133;
    private const ENMGameTextID HeCheng_PurpleEquipTip = ENMGameTextID.TEXTID_330134;
    private const ENMGameTextID HeCheng_PurpleSelectTip = ENMGameTextID.TEXTID_330135;
    private const ENMGameTextID HeCheng_PurpleRideTip = ENMGameTextID.TEXTID_330138;
    private const ENMGameTextID HeCheng_LowBuzhou = ENMGameTextID.TEXTID_330139;
    private const ENMGameTextID HeCheng_NeedHaveBagEquip = ENMGameTextID.TEXTID_330266;
    private const ENMGameTextID HeCheng_MaterialEnough = ENMGameTextID.TEXTID_330267;
    private const ENMGameTextID HeCheng_LeftTime = ENMGameTextID.TEXTID_330439;

    [SerializeField]
    public ItemHCUI m_kItemHCUI;
    [SerializeField]
    public EquipTransferUI m_kTransferUI;
    [SerializeField]
    public EquipInlaidUI m_InlaidScript;
    [SerializeField]
    public PropRefineUI m_propRefineUI;
    [SerializeField]
    public EquipEquipUpUI m_kEquipUpgradeUI;
    [SerializeField]
    public EquipStarUI m_kEquipStarUI;
    [SerializeField]
    public EquipMJUI m_kEquipMingJiangUI;
    [SerializeField]
    public ExchangeUI m_kEquipDazhaoUI;

    /// <summary>
    /// Listeners receive a tab value and its on state; the *TabValueChange handlers forward toggle
    /// changes here, and OnDestroy sends false for every tab.
    /// </summary>
    public FastEvent<TabStatusChange> eventOnTabStatusChange = new FastEvent<TabStatusChange>();

    private IHelpSys m_kHelpSys;
    /// <summary>
    /// Flipped by OnClickSelectBtn. While true, UpdateToPurpleState chooses HighEquip even for a
    /// main equipment whose colour isn't 5, and ClickEquipIcon lets a new click replace the main
    /// equipment.
    /// </summary>
    private bool m_bSelToPurple = false;

    /// <summary>
    /// 初始化
    /// </summary>
    // Use this for initialization
    void Start()
    {
        // Registers this window with EquipmentSys as a tab trigger; OnDestroy removes it again.
        Framework.Singleton<EquipmentSys>.Instance.AddTabTrigger(this);
        // Both arrays are allocated before ClickIconClose(0), since clearing spend slots goes
        // through SetEquipIconProp, which reads m_arrSpendIconSour.
        m_arrSpendIconSour = new IconBox[m_arrSpendIconBox.Length];
        m_iSpendIconSour_SlotIndex = new int[m_arrSpendIconBox.Length];

        // Empties every slot; clearing the main slot ends in ChangeHeChengType(None), which hides
        // the combine controls and re-enables all bag props.
        ClickIconClose(0);

        //不要忘记在场景ui对应的prefab内为unity inspector属性赋值
        net.EnmMoneyType[] moneyTypes = new net.EnmMoneyType[4]
            {
                net.EnmMoneyType.ENM_MONEY_TYPE_GOLD,
                net.EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD,
                net.EnmMoneyType.ENM_MONEY_TYPE_SILVER,
                net.EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER
            };

        for (int i = 0; i < m_moneyImage.Length; ++i)
        {
            if (i < moneyTypes.Length && m_moneyImage[i] != null)
            {
                m_moneyImage[i].sprite = ((ICurrencySys)GameKernel.Get(EServiceType.CurrencySys)).GetCurrencyIcon(moneyTypes[i]);
                m_moneyImage[i].SetNativeSize();
            }
        }

        // With the service present, the ride toggle is hidden when the player owns no ride.
        IRideSystem rideServ = (IRideSystem)GameKernel.Get(EServiceType.RideSystem);
        if (rideServ != null)
        {
            if (rideServ.GetRideCount() == 0)
            {
                m_bHasRide = false;
            }
            else
            {
                m_bHasRide = true;
            }
        }

        m_toggleRide.gameObject.SetActive(m_bHasRide);

        m_kHelpSys = GameKernel.Get<IHelpSys>(EServiceType.HelpSys);

        m_textHeChengMaxQuality.text = Framework.Singleton<GameTextManager>.Instance.GetGameText(Pack_HeCheng_QualityCantPlus);

        // Sets the upgrade red points once on open; OnBagRefresh repeats this after each bag
        // change.
        CheckEquipUpgradeRedPointState();
    }

    private void OnDestroy()
    {
        // Set before anything else so that any later CheckEquipUpgradeRedPointState call only
        // hides the red points.
        Framework.Singleton<EquipmentSys>.Instance.bCurLevHaveShowEquipUpRedPoint = true;
        // Runs from eMin up to, not including, eMax and reports each tab as off, so no listener is
        // left thinking a tab of this window is on.
        for (eEquipLianDingTab tab = eEquipLianDingTab.eMin; tab < eEquipLianDingTab.eMax; tab++)
        {
            eventOnTabStatusChange.Invoke(tab, false);
        }
        if (Framework.Singleton<EquipmentSys>.Instance != null)
        {
            Framework.Singleton<EquipmentSys>.Instance.DelTabTrigger(this);
        }

        // From here on, references are only released; no UI state changes.
        if (m_moneyImage != null)
        {
            for (int i = 0; i < m_moneyImage.Length; ++i)
            {
                m_moneyImage[i] = null;
            }
            m_moneyImage = null;
        }

        m_toggleHero = null;
        m_toggleBag = null;
        m_toggleRide = null;
        m_toggltHeCheng = null;
        m_toggleStar = null;
        m_toggleMingJiang = null; //明匠
        m_toggleDismantle = null; //拆卸
        m_toggleInlaid = null; //镶嵌
        m_toggleTranfer = null; //转移
        m_toggleItemHC = null; //道具合成
        m_toggleEquipUpgrade = null;
        m_toggleEquipDaZhao = null;
        m_togglePropRefine = null;

        m_objBag = null;
        m_objHero = null;
        m_objRide = null;
        m_objHeCheng = null;
        m_objStar = null;
        m_objEquipInlaid = null;
        m_objTransfer = null;
        m_objItemHC = null;
        m_objMingJiang = null;
        m_objEquipUpgrade = null;
        m_objEquipDazhao = null;
        m_objRightEquipDazhao = null;
        m_objPropRefine = null;

        m_kMainIconBox = null;
        if (m_arrMaterialIconBox != null)
        {
            for (int i = 0; i < m_arrMaterialIconBox.Length; ++i)
            {
                m_arrMaterialIconBox[i] = null;
            }
            m_arrMaterialIconBox = null;
        }
        if (m_arrSpendIconBox != null)
        {
            for (int i = 0; i < m_arrSpendIconBox.Length; ++i)
            {
                m_arrSpendIconBox[i] = null;
            }
            m_arrSpendIconBox = null;
        }
        if (m_arrCloseBtn != null)
        {
            for (int i = 0; i < m_arrCloseBtn.Length; ++i)
            {
                m_arrCloseBtn[i] = null;
            }
            m_arrCloseBtn = null;
        }
        m_kMainIconSour = null;
        if (m_arrSpendIconSour != null)
        {
            for (int i = 0; i < m_arrSpendIconSour.Length; ++i)
            {
                m_arrSpendIconSour[i] = null;
            }
            m_arrSpendIconSour = null;
        }

        m_textUpDes = null;
        m_textDownDes = null;
        m_textDes = null;
        m_objMoney = null;
        m_objSuccessRate = null;
        m_objOneDoneBtn = null;
        m_objHeChengBtn = null;
        m_imgMoneyType = null;
        m_textMoneyNum = null;
        m_textSuccessRate = null;
        m_objHeChengSucEffect = null;
        m_objHeChengFailEffect = null;
        m_objHeChengStartEffect = null;
        m_objToPurple = null;
        m_textSelectDes = null;
        m_objSelectImg = null;
        m_textOldName = null;
        m_textNewName = null;
        m_objNameChange = null;
        m_textHeChengMaxQuality = null;

        m_kItemHCUI = null;
        m_kTransferUI = null;
        m_InlaidScript = null;
        m_propRefineUI = null;
        m_kEquipUpgradeUI = null;
        m_kEquipStarUI = null;
        m_kEquipMingJiangUI = null;
        m_kEquipDazhaoUI = null;
        m_kHelpSys = null;
        LeftTimeText = null;
    }

    //按钮处理函数 S
    public void OnClickBagTab()
    {
        m_objBag.SetActive(true);
        m_objHero.SetActive(false);
        m_objRide.SetActive(false);
    }

    public void OnClickHeroTab()
    {
        m_objBag.SetActive(false);
        m_objHero.SetActive(true);
        m_objRide.SetActive(false);

        // When the Inlaid panel is visible, starts m_InlaidScript's delayed greying of equipment
        // without holes, passing its arguments as they stand.
        if (m_objEquipInlaid != null && m_objEquipInlaid.activeInHierarchy && m_InlaidScript != null)
        {
            StartCoroutine(m_InlaidScript.SetNoHoleEquipGreyWithDelay(true, 5));
        }
    }

    public void OnClickRideTab()
    {
        m_objBag.SetActive(false);
        m_objHero.SetActive(false);
        m_objRide.SetActive(true);
    }

    /// <summary>
    /// Entry point for code rather than the toggle: it shows the hero list and turns the toggle on
    /// only when it is off, so a toggle that is already on isn't set again. ChangeRideTab and
    /// ChangeBagTab follow the same pattern.
    /// </summary>
    public void ChangeHeroTab()
    {
        OnClickHeroTab();
        if (!m_toggleHero.isOn)
        {
            m_toggleHero.isOn = true;
        }
    }

    public void ChangeRideTab()
    {
        OnClickRideTab();
        if (!m_toggleRide.isOn)
        {
            m_toggleRide.isOn = true;
        }
    }

    public void ChangeBagTab()
    {
        OnClickBagTab();
        if (!m_toggleBag.isOn)
        {
            m_toggleBag.isOn = true;
        }
    }

    public void OnClickHeChengTab()
    {
        // Does nothing if the panel already shows. With a pending MingJiang attribute, it puts the
        // MingJiang toggle back on so the visible tab stays, and the dialog receives
        // MakeSureClickHeChengTab as its callback; otherwise that method runs at once with null.
        // The other OnClick*Tab methods repeat this guard.
        if (!m_objHeCheng.activeInHierarchy)
        {
            if (m_kEquipMingJiangUI != null && m_kEquipMingJiangUI.m_kMingJiangNewAttr != null)
            {
                m_toggleMingJiang.isOn = true;
                Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, TEXTID_DAZAO_GIVEUP_MINGJIANG,
                    true, MakeSureClickHeChengTab);
            }
            else
            {
                MakeSureClickHeChengTab(null);
            }
        }
    }

    private void MakeSureClickHeChengTab(object para)
    {
        // Order shared by the MakeSureClick* methods: turn the toggle on, abandon the pending
        // MingJiang attribute, clear the combine slots and effects, show one panel, then pick the
        // list toggles and the bag filter.
        m_toggltHeCheng.isOn = true;
        if (m_kEquipMingJiangUI != null)
        {
            m_kEquipMingJiangUI.ReqGiveUpNewMingJiangAttr();
        }

        // Runs while the combine panel may still be active, so the main and spend sources are
        // re-enabled in their lists before another panel starts taking clicks.
        RefreshTabContent();
        m_objHeCheng.SetActive(true);
        m_objEquipDazhao.SetActive(false);
        m_objStar.SetActive(false);
        m_objEquipInlaid.SetActive(false);
        m_objTransfer.SetActive(false);
        m_objItemHC.SetActive(false);
        m_objMingJiang.SetActive(false);
        m_objEquipUpgrade.SetActive(false);
        m_objPropRefine.SetActive(false);

        // HeCheng shows the hero list, and the ride toggle follows m_bHasRide.
        m_toggleHero.gameObject.SetActive(true);
        ChangeHeroTab();
        m_toggleRide.gameObject.SetActive(m_bHasRide);
        //刷新 合成 背包显示
        Bag bag = m_objBag.GetComponent<Bag>();
        // The bag filter is given as a bare 5 here, where the other tabs pass EquipInlaidEum
        // values.
        bag.OnBtnClickClassify(5);
    }

    public void OnClickDaZhaoTab()
    {
        if (!m_objEquipDazhao.activeInHierarchy)
        {
            if (m_kEquipMingJiangUI != null && m_kEquipMingJiangUI.m_kMingJiangNewAttr != null)
            {
                m_toggleMingJiang.isOn = true;
                Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, TEXTID_DAZAO_GIVEUP_MINGJIANG,
                    true, MakeSureClickDaZhaoTab);
            }
            else
            {
                MakeSureClickDaZhaoTab(null);
            }
        }
    }

    public void MakeSureClickDaZhaoTab(object para)
    {
        // DaZhao changes neither the list toggles nor the bag filter, so whichever list was
        // showing stays.
        m_toggleEquipDaZhao.isOn = true;
        if (m_kEquipMingJiangUI != null)
        {
            m_kEquipMingJiangUI.ReqGiveUpNewMingJiangAttr();
        }

        RefreshTabContent();
        m_objHeCheng.SetActive(false);
        m_objEquipDazhao.SetActive(true);
        m_objStar.SetActive(false);
        m_objEquipInlaid.SetActive(false);
        m_objTransfer.SetActive(false);
        m_objItemHC.SetActive(false);
        m_objMingJiang.SetActive(false);
        m_objEquipUpgrade.SetActive(false);
        m_objPropRefine.SetActive(false);
    }

    public void ChangeItemHTab()
    {
        OnClickItemHCTab();
        if (!m_toggleItemHC.isOn)
        {
            m_toggleItemHC.isOn = true;
        }
    }

    public void ChangeTransferTab()
    {
        OnClickTransferTab();
        if (!m_toggleTranfer.isOn)
        {
            m_toggleTranfer.isOn = true;
        }
    }

    public void OnClickTransferTab()
    {
        if (!m_objTransfer.activeInHierarchy)
        {
            if (m_kEquipMingJiangUI != null && m_kEquipMingJiangUI.m_kMingJiangNewAttr != null)
            {
                m_toggleMingJiang.isOn = true;
                Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, TEXTID_DAZAO_GIVEUP_MINGJIANG,
                    true, MakeSureClickTransferTab);
            }
            else
            {
                MakeSureClickTransferTab(null);
            }
        }
    }

    public void ChangePropRefineTab()
    {
        OnClickPropRefineTab();
        if (!m_togglePropRefine.isOn)
        {
            m_togglePropRefine.isOn = true;
        }
    }

    public void OnClickPropRefineTab()
    {
        if (!m_objPropRefine.activeInHierarchy)
        {
            if (m_kEquipMingJiangUI != null && m_kEquipMingJiangUI.m_kMingJiangNewAttr != null)
            {
                m_toggleMingJiang.isOn = true;
                Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, TEXTID_DAZAO_GIVEUP_MINGJIANG,
                    true, MakeSureClickPropRefineTab);
            }
            else
            {
                MakeSureClickPropRefineTab(null);
            }
        }
    }

    private void MakeSureClickPropRefineTab(object para)
    {
        m_togglePropRefine.isOn = true;
        if (m_kEquipMingJiangUI != null)
        {
            m_kEquipMingJiangUI.ReqGiveUpNewMingJiangAttr();
        }

        RefreshTabContent();
        m_objHeCheng.SetActive(false);
        m_objEquipDazhao.SetActive(false);
        m_objStar.SetActive(false);
        m_objEquipInlaid.SetActive(false);
        m_objTransfer.SetActive(false);
        m_objItemHC.SetActive(false);
        m_objMingJiang.SetActive(false);
        m_objEquipUpgrade.SetActive(false);
        m_objPropRefine.SetActive(true);

        // PropRefine shows the hero list and hides the ride toggle, leaving only the hero and bag
        // lists reachable.
        ChangeHeroTab();
        m_toggleHero.gameObject.SetActive(true);
        m_toggleRide.gameObject.SetActive(false);
        //刷新 合成 背包显示
        Bag bag = m_objBag.GetComponent<Bag>();
        bag.OnBtnClickClassify((int)EquipInlaidEum.redevelop);
    }

    private void MakeSureClickTransferTab(object para)
    {
        m_toggleTranfer.isOn = true;
        if (m_kEquipMingJiangUI != null)
        {
            m_kEquipMingJiangUI.ReqGiveUpNewMingJiangAttr();
        }

        RefreshTabContent();
        m_objHeCheng.SetActive(false);
        m_objEquipDazhao.SetActive(false);
        m_objStar.SetActive(false);
        m_objEquipInlaid.SetActive(false);
        m_objTransfer.SetActive(true);
        m_objItemHC.SetActive(false);
        m_objMingJiang.SetActive(false);
        m_objEquipUpgrade.SetActive(false);
        m_objPropRefine.SetActive(false);

        // Transfer opens on the bag list, with the hero and ride toggles still available.
        ChangeBagTab();
        m_toggleHero.gameObject.SetActive(true);
        m_toggleRide.gameObject.SetActive(m_bHasRide);
        //刷新 合成 背包显示
        Bag bag = m_objBag.GetComponent<Bag>();
        bag.OnBtnClickClassify((int)EquipInlaidEum.transfer);
    }

    public void OnClickItemHCTab()
    {
        if (!m_objItemHC.activeInHierarchy)
        {
            if (m_kEquipMingJiangUI != null && m_kEquipMingJiangUI.m_kMingJiangNewAttr != null)
            {
                m_toggleMingJiang.isOn = true;
                Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, TEXTID_DAZAO_GIVEUP_MINGJIANG,
                    true, MakeSureClickItemHCTab);
            }
            else
            {
                MakeSureClickItemHCTab(null);
            }
        }
    }

    private void MakeSureClickItemHCTab(object para)
    {
        m_toggleItemHC.isOn = true;
        if (m_kEquipMingJiangUI != null)
        {
            m_kEquipMingJiangUI.ReqGiveUpNewMingJiangAttr();
        }

        RefreshTabContent();
        m_objHeCheng.SetActive(false);
        m_objEquipDazhao.SetActive(false);
        m_objStar.SetActive(false);
        m_objEquipInlaid.SetActive(false);
        m_objTransfer.SetActive(false);
        m_objItemHC.SetActive(true);
        m_objMingJiang.SetActive(false);
        m_objEquipUpgrade.SetActive(false);
        m_objPropRefine.SetActive(false);

        // ItemHC hides both the hero and ride toggles, so only the bag list can be reached.
        ChangeBagTab();
        m_toggleHero.gameObject.SetActive(false);
        m_toggleRide.gameObject.SetActive(false);
        //刷新 合成 背包显示
        Bag bag = m_objBag.GetComponent<Bag>();
        bag.OnBtnClickClassify((int)EquipInlaidEum.EquipHC);
    }

    public void OnClickStarTab()
    {
        if (!m_objStar.activeInHierarchy)
        {
            if (m_kEquipMingJiangUI != null && m_kEquipMingJiangUI.m_kMingJiangNewAttr != null)
            {
                m_toggleMingJiang.isOn = true;
                Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, TEXTID_DAZAO_GIVEUP_MINGJIANG,
                    true, MakeSureClickStarTab);
            }
            else
            {
                MakeSureClickStarTab(null);
            }
        }
    }

    private void MakeSureClickStarTab(object para)
    {
        m_toggleStar.isOn = true;
        if (m_kEquipMingJiangUI != null)
        {
            m_kEquipMingJiangUI.ReqGiveUpNewMingJiangAttr();
        }

        RefreshTabContent();
        m_objHeCheng.SetActive(false);
        m_objEquipDazhao.SetActive(false);
        m_objStar.SetActive(true);
        m_objEquipInlaid.SetActive(false);
        m_objTransfer.SetActive(false);
        m_objItemHC.SetActive(false);
        m_objMingJiang.SetActive(false);
        m_objEquipUpgrade.SetActive(false);
        m_objPropRefine.SetActive(false);

        // Star shows the hero list; Inlaid uses the same bag filter but hides the ride toggle.
        m_toggleHero.gameObject.SetActive(true);
        ChangeHeroTab();
        m_toggleRide.gameObject.SetActive(m_bHasRide);
        //刷新 合成 背包显示
        Bag bag = m_objBag.GetComponent<Bag>();
        bag.OnBtnClickClassify((int)EquipInlaidEum.Start);
    }

    public void OnClickMingJiangTab()
    {
        // No give-up prompt here, since the pending MingJiang attribute belongs to this panel; the
        // switching steps are written inline instead of in a MakeSureClick* method.
        if (!m_objMingJiang.activeInHierarchy)
        {
            RefreshTabContent();
            m_objHeCheng.SetActive(false);
            m_objEquipDazhao.SetActive(false);
            m_objStar.SetActive(false);
            m_objEquipInlaid.SetActive(false);
            m_objTransfer.SetActive(false);
            m_objItemHC.SetActive(false);
            m_objMingJiang.SetActive(true);
            m_objEquipUpgrade.SetActive(false);
            m_objPropRefine.SetActive(false);

            m_toggleHero.gameObject.SetActive(true);
            ChangeHeroTab();
            m_toggleRide.gameObject.SetActive(false);
            //刷新 合成 背包显示
            Bag bag = m_objBag.GetComponent<Bag>();
            bag.OnBtnClickClassify((int)EquipInlaidEum.mingjiang);
        }
    }

    public void OnClickInlaidTab()
    {
        if (!m_objEquipInlaid.activeInHierarchy)
        {
            if (m_kEquipMingJiangUI != null && m_kEquipMingJiangUI.m_kMingJiangNewAttr != null)
            {
                m_toggleMingJiang.isOn = true;
                Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, TEXTID_DAZAO_GIVEUP_MINGJIANG,
                    true, MakeSureClickInlaidTab);
            }
            else
            {
                MakeSureClickInlaidTab(null);
            }
        }
    }

    private void MakeSureClickInlaidTab(object para)
    {
        m_toggleInlaid.isOn = true;
        if (m_kEquipMingJiangUI != null)
        {
            m_kEquipMingJiangUI.ReqGiveUpNewMingJiangAttr();
        }

        RefreshTabContent();
        m_objHeCheng.SetActive(false);
        m_objEquipDazhao.SetActive(false);
        m_objStar.SetActive(false);
        m_objEquipInlaid.SetActive(true);
        m_objTransfer.SetActive(false);
        m_objItemHC.SetActive(false);
        m_objMingJiang.SetActive(false);
        m_objEquipUpgrade.SetActive(false);
        m_objPropRefine.SetActive(false);

        m_toggleHero.gameObject.SetActive(true);
        ChangeHeroTab();
        m_toggleRide.gameObject.SetActive(false);
        //刷新 合成 背包显示
        Bag bag = m_objBag.GetComponent<Bag>();
        bag.OnBtnClickClassify((int)EquipInlaidEum.Start);
    }

    public void OnClickEquipUpgradeTab()
    {
        if (!m_objEquipUpgrade.activeInHierarchy)
        {
            if (m_kEquipMingJiangUI != null && m_kEquipMingJiangUI.m_kMingJiangNewAttr != null)
            {
                m_toggleMingJiang.isOn = true;
                Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, TEXTID_DAZAO_GIVEUP_MINGJIANG,
                    true, MakeSureClickEquipUpgradeTab);
            }
            else
            {
                MakeSureClickEquipUpgradeTab(null);
            }
        }
    }

    private void MakeSureClickEquipUpgradeTab(object para)
    {
        m_toggleEquipUpgrade.isOn = true;
        if (m_kEquipMingJiangUI != null)
        {
            m_kEquipMingJiangUI.ReqGiveUpNewMingJiangAttr();
        }

        RefreshTabContent();
        m_objHeCheng.SetActive(false);
        m_objEquipDazhao.SetActive(false);
        m_objStar.SetActive(false);
        m_objEquipInlaid.SetActive(false);
        m_objTransfer.SetActive(false);
        m_objItemHC.SetActive(false);
        m_objMingJiang.SetActive(false);
        m_objEquipUpgrade.SetActive(true);
        m_objPropRefine.SetActive(false);

        // EquipUpgrade shows the hero list and keeps the ride toggle when the player has a ride.
        m_toggleHero.gameObject.SetActive(true);
        ChangeHeroTab();
        m_toggleRide.gameObject.SetActive(m_bHasRide);
        //刷新 合成 背包显示
        Bag bag = m_objBag.GetComponent<Bag>();
        bag.OnBtnClickClassify((int)EquipInlaidEum.EquipUpgrade);
    }
    //按钮处理函数 S

    public void ChangeStarTab()
    {
        OnClickStarTab();
        if (!m_toggleStar.isOn)
        {
            m_toggleStar.isOn = true;
        }
    }

    public void ChangeMingJiangTab()
    {
        OnClickMingJiangTab();
        if (!m_toggleMingJiang.isOn)
        {
            m_toggleMingJiang.isOn = true;
        }
    }

    //更新界面内容
    private void RefreshTabContent()
    {
        // Clearing slot 0 releases the main and every spend source; ClearEffect then hides any
        // combine result effect still playing.
        ClickIconClose(0);
        ClearEffect();
    }

    private void ClearEffect()
    {
        m_objHeChengSucEffect.SetActive(false);
        m_objHeChengFailEffect.SetActive(false);
        m_objHeChengStartEffect.SetActive(false);
    }
    //更新界面内容

    public void OnClickClose()
    {
        // Closing gets the same MingJiang give-up prompt as a tab switch; MakeSureCloseWindows
        // abandons the attribute and then destroys the window.
        if (m_kEquipMingJiangUI != null && m_kEquipMingJiangUI.m_kMingJiangNewAttr != null)
        {
            Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, TEXTID_DAZAO_GIVEUP_MINGJIANG,
               true, MakeSureCloseWindows);
        }
        else
        {
            MakeSureCloseWindows(null);
        }
    }

    private void MakeSureCloseWindows(object para)
    {
        if (m_kEquipMingJiangUI != null)
        {
            m_kEquipMingJiangUI.ReqGiveUpNewMingJiangAttr();
        }
        Framework.Singleton<UISys>.Instance.DestroyUI(UIID.UIID_EquipUpgrade, false);
    }

    /// <summary>
    /// 更新装备标识
    /// </summary>
    private void InitRedMask(IconBox iconBox)
    {
        // Equipment is compared with the current ride equipment or the current worn equipment, by
        // IsRideEquip. Non-equipment props keep InvalidEquip and match no case, so nothing is set
        // for them.
        if (iconBox == null)
            return;

        eCompareResult ret = eCompareResult.InvalidEquip;
        IGamePropsSys m_gameProSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
        GameProps prop = iconBox.Props;
        if (prop == null) return;
        if (prop.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
        {
            GamePropsEquip equip = prop as GamePropsEquip;
            if (equip != null && equip.IsRideEquip)
            {
                ret = m_gameProSys.CompareWithCurRideEquip(prop as GamePropsEquip); ;
            }
            else if (equip != null && !equip.IsRideEquip)
            {
                ret = m_gameProSys.CompareWithCurEquip(prop as GamePropsEquip);
            }
        }

        // For the higher-level, wrong-gender and wrong-subweapon results, a null sprite is passed
        // to the red-mask layer.
        switch (ret)
        {
            case eCompareResult.HighLevelRecommendDiffAttri:
            case eCompareResult.HighLevelRecommend:
            case eCompareResult.HighLevelNotRecommend:
            case eCompareResult.HighLevelNeutral:
            case eCompareResult.DiffGender:
            case eCompareResult.DiffSubweapon:
                {
                    Sprite sprite = null;
                    iconBox.SetIconImage(EnumIconBoxLayer.RedMask_Layer, sprite);

                    break;
                }
        }
    }

    public void ClickEquipIcon(IconBox iconBox)
    {
        // Equipment-bag slot SPECIAL_EQUIP_SLOT_INDEX and the ride pre slot are refused with a
        // message before any panel sees the click.
        if (iconBox.BagType == net.EnmBagType.BAG_TYPE_EQUIP && iconBox.SlotIndex == SPECIAL_EQUIP_SLOT_INDEX)
        {
            Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, TEXTID_CANT_OPERATE_SLOT,
                                true);
            return;
        }

        if (iconBox.BagType == net.EnmBagType.BAG_TYPE_RIDE && iconBox.SlotIndex == (int)RideEquipSlot.PRE_SLOT_MAC_INDEX)
        {
            Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, TEXTID_CANT_OPERATE_SLOT, true);
            return;
        }

        // Null for props that aren't equipment, so the per-panel "can't operate" checks below let
        // such props through.
        GamePropsEquip equip = iconBox.Props as GamePropsEquip;
        // Only the first active panel in this chain gets the click: HeCheng, Star, Inlaid, ItemHC,
        // Transfer, PropRefine, MingJiang, then EquipUpgrade.
        if (m_objHeCheng.activeInHierarchy)
        {
            if (equip != null && equip.m_kEquipBaseInfo.bCanHeCheng == 0)
            {
                Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, TEXTID_CANT_OPERATE,
                    true);
                return;
            }

            // The first accepted click always becomes the main equipment; SetEquipIconProp then
            // picks the mode through UpdateToPurpleState.
            if (m_kMainIconBox.Props == null)
            {
                SetEquipIconProp(m_kMainIconBox, iconBox);
                InitRedMask(m_kMainIconBox);
            }
            else
            {
                // In HighEquip mode a click can only replace the main equipment, and only when the
                // current main has colour 5 or the purple option is on; otherwise it is ignored.
                if (m_eHeChengType == eEquipHeChengShowType.HeCheng_HighEquip)
                {
                    if (m_kMainIconBox.Props.Color == 5 || m_bSelToPurple)
                    {
                        SetEquipIconProp(m_kMainIconBox, iconBox);
                        InitRedMask(m_kMainIconBox);
                    }
                    return;
                }
                // Materials have to come from the prop bag; worn equipment and ride equipment are
                // refused with a message.
                if (iconBox.BagType == net.EnmBagType.BAG_TYPE_EQUIP || iconBox.BagType == net.EnmBagType.BAG_TYPE_RIDE)
                {
                    Framework.Singleton<GameTextManager>.Instance.ShowGameText(HeCheng_NeedHaveBagEquip);
                    return;
                }
                // charlevel stays 0 when there is no hero, and the use-level red mask below is
                // then skipped.
                int charlevel = 0;
                SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
                if (hero != null)
                {
                    charlevel = (int)hero.Attribute.GetIntAttribute((int)HumanAttri.HA_LEVEL);
                }
                bool bset = true;
                // Fills the first empty spend slot. For example, if slot 0 is filled and slot 1 is
                // empty, slot 1 takes the icon and the loop stops.
                for (int i = 0; i < m_arrSpendIconBox.Length; i++)
                {
                    if (m_arrSpendIconBox[i] != null && m_arrSpendIconBox[i].Props == null)
                    {
                        bset = false;
                        SetEquipIconProp(m_arrSpendIconBox[i], iconBox);
                        InitRedMask(m_arrSpendIconBox[i]);

                        if (iconBox.Props.PropsUseLevel > charlevel && charlevel != 0)
                        {
                            Sprite sprite = null;
                            m_arrSpendIconBox[i].SetIconImage(EnumIconBoxLayer.RedMask_Layer, sprite);
                        }
                        break;
                    }
                }
                // bset is still true only when every spend slot was full, and the player is told
                // the materials are already enough.
                if (bset)
                {
                    Framework.Singleton<GameTextManager>.Instance.ShowGameText(HeCheng_MaterialEnough);
                }
            }
        }
        else if (m_objStar.activeInHierarchy)
        {
            if (equip != null && equip.m_kEquipBaseInfo.bCanUpgradeStar == 0)
            {
                Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, TEXTID_CANT_OPERATE_STAR,
                    true);
                return;
            }

            if (m_kEquipStarUI != null)
            {
                m_kEquipStarUI.ClickEquip(iconBox);
            }
        }
        else if (m_objEquipInlaid.activeInHierarchy)
        {
            // Only equipment is taken by the Inlaid panel; other items are ignored without a
            // message.
            if (iconBox.Props.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
            {
                if (equip != null && equip.m_kEquipBaseInfo.MaxDecorateNum == 0)
                {
                    Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, TEXTID_CANT_OPERATE_INLAID,
                                    true);
                    return;
                }

                StartEquipInlaidUI script = m_objEquipInlaid.GetComponent<StartEquipInlaidUI>();
                if (script != null)
                {
                    script.SelectIconBox(iconBox);//选中装备
                }
            }
        }
        else if (m_objItemHC.activeInHierarchy)
        {
            if (m_kItemHCUI != null)
            {
                m_kItemHCUI.OnPackItemClick(iconBox);
            }
        }
        else if (m_objTransfer.activeInHierarchy)
        {
            if (m_kTransferUI != null)
            {
                m_kTransferUI.OnEquipClick(iconBox);
            }
        }
        else if (m_objPropRefine.activeInHierarchy)
        {
            if (m_propRefineUI != null)
            {
                m_propRefineUI.OnEquipClick(iconBox);
            }
        }
        else if (m_objMingJiang.activeInHierarchy)
        {
            if (equip != null && equip.m_kEquipBaseInfo.bCanMingJiang == 0)
            {
                Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, TEXTID_CANT_OPERATEMINGJIANG,
                    true);
                return;
            }
            if (m_kEquipMingJiangUI != null)
            {
                m_kEquipMingJiangUI.OnEquipClick(iconBox);
            }
        }
        else if (m_objEquipUpgrade.activeInHierarchy)
        {
            if (m_kEquipUpgradeUI != null)
            {
                m_kEquipUpgradeUI.OnClickEquip(iconBox);
            }
        }
    }

    /// <summary>
    /// 镶嵌界面用到：镶嵌上面的装备 不再从n个装备里面选择 S
    /// </summary>
    /// <param name="iconBox"></param>
    public void ClickEquipIconForInlaid(IconBox iconBox)
    {
        // Same slot guard as ClickEquipIcon, but it acts only while the Inlaid panel is active and
        // selects both the equipment and a hole through SelectIconBoxAndHole.
        if (iconBox.BagType == net.EnmBagType.BAG_TYPE_EQUIP && iconBox.SlotIndex == SPECIAL_EQUIP_SLOT_INDEX)
        {
            Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, TEXTID_CANT_OPERATE_SLOT,
                                true);
            return;
        }

        GamePropsEquip equip = iconBox.Props as GamePropsEquip;
        if (m_objEquipInlaid.activeInHierarchy)
        {
            if (iconBox.Props.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
            {
                if (equip != null && equip.m_kEquipBaseInfo.MaxDecorateNum == 0)
                {
                    Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, TEXTID_CANT_OPERATE_INLAID,
                                    true);
                    return;
                }

                StartEquipInlaidUI script = m_objEquipInlaid.GetComponent<StartEquipInlaidUI>();
                if (script != null)
                {
                    script.SelectIconBoxAndHole(iconBox);//选中装备
                }
            }
        }
    }

    /// <summary>
    /// iIndex为0时为清空所有
    /// </summary>
    /// <param name="iIndex"></param>
    public void ClickIconClose(int iIndex)
    {
        // 0 clears the main slot and then every spend slot, muting the spend clears so at most the
        // main clear plays a sound. Any other k clears spend slot k-1; for example, 2 clears spend
        // slot 1 and hides m_arrCloseBtn[2].
        if (iIndex == 0)
        {
            SetEquipIconProp(m_kMainIconBox, null);
            for (int i = 0; i < m_arrSpendIconBox.Length; i++)
            {
                SetEquipIconProp(m_arrSpendIconBox[i], null, false);
            }
        }
        else
        {
            SetEquipIconProp(m_arrSpendIconBox[iIndex - 1], null);
        }
    }

    /// <summary>
    /// Single place where the combine slots change, so every change re-enables or disables list
    /// icons, updates the close buttons and ends with CreatePreviewEquip and UpdateLeftTime.
    /// bPlaySound only mutes the select and close sounds.
    /// </summary>
    private void SetEquipIconProp(IconBox iconBoxDest, IconBox iconBoxSour, bool bPlaySound = true)
    {
        if (iconBoxDest == null)
            return;

        if (iconBoxDest == m_kMainIconBox)
        {
            if (iconBoxSour != null)
            {
                // Replacing a held main equipment first re-enables its old list icon, so the old
                // item becomes clickable again.
                if (iconBoxDest.Props != null)
                {
                    iconBoxDest.Clear(false);
                    if (m_kMainIconSour != null)
                    {
                        m_kMainIconSour.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
                        m_kMainIconSour = null;
                    }
                }

                iconBoxDest.SetProps(iconBoxSour.Props, IconBoxShowParam.ICONTIPS_COMMON);
                m_arrCloseBtn[0].SetActive(true);
                m_kMainIconSour = iconBoxSour;
                // Disabled so the same list icon can't be picked again as a material while it is
                // the main equipment.
                m_kMainIconSour.DisableIconBox();
                m_iMainIconSour_SlotIndex = m_kMainIconSour.SlotIndex;
                m_textDes.gameObject.SetActive(false);
                // Clears all spend slots and sets the LowEquip or HighEquip mode for the newly
                // placed main equipment.
                UpdateToPurpleState();

                // The selection tip has three variants: colour 5 ride equipment, other colour 5
                // equipment, and any other colour.
                if (m_kMainIconSour.Props != null && m_kMainIconSour.Props.Color == 5)
                {
                    GamePropsEquip ge = m_kMainIconSour.Props as GamePropsEquip;
                    if (ge != null && ge.IsRideEquip)
                    {
                        m_textSelectDes.text = Framework.Singleton<GameTextManager>.Instance.GetGameText(HeCheng_PurpleRideTip);
                    }
                    else
                    {
                        m_textSelectDes.text = Framework.Singleton<GameTextManager>.Instance.GetGameText(HeCheng_PurpleSelectTip);

                    }
                }
                else
                {
                    m_textSelectDes.text = Framework.Singleton<GameTextManager>.Instance.GetGameText(HeCheng_PurpleEquipTip);
                }
                if (bPlaySound)
                {
                    Framework.Singleton<AudioManager>.Instance.PlayEvent((int)eEquipedSoundType.SELECTEQUIP_SOUND);
                }

                //选择的主装不是紫装，切换到装备背包
                if (m_kMainIconSour.Props != null && m_kMainIconSour.Props.Color != 5 && !m_bSelToPurple)
                {
                    ChangeBagTab();
                }
            }
            else
            {
                // Clearing: the close sound plays only when a source was actually held, and the
                // mode always goes back to None, which resets the combine controls.
                iconBoxDest.Clear(false);
                m_textDes.gameObject.SetActive(true);
                m_arrCloseBtn[0].SetActive(false);
                if (m_kMainIconSour != null)
                {
                    m_kMainIconSour.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
                    m_kMainIconSour = null; //不return 在intentory打开界面的时候 判断界面类型 不再清空图标
                    m_iMainIconSour_SlotIndex = -1;
                    if (bPlaySound)
                    {
                        Framework.Singleton<AudioManager>.Instance.PlayEvent((int)eEquipedSoundType.CLOSEEQUIP_SOUND);
                    }
                }
                //更改合成界面为默认 类型
                ChangeHeChengType(eEquipHeChengShowType.HeCheng_None);
            }
        }
        else
        {
            // Spend slot branch: the slot's props are set or cleared first, then the loop finds
            // its index to update the matching close button and source entry.
            if (iconBoxSour != null)
            {
                iconBoxDest.SetProps(iconBoxSour.Props, IconBoxShowParam.ICONTIPS_COMMON);
            }
            else
            {
                iconBoxDest.Clear(false);
            }

            for (int i = 0; i < m_arrSpendIconBox.Length; i++)
            {
                if (iconBoxDest == m_arrSpendIconBox[i])
                {
                    if (iconBoxSour != null)
                    {
                        m_arrCloseBtn[i + 1].SetActive(true);
                        m_arrSpendIconSour[i] = iconBoxSour;
                        m_arrSpendIconSour[i].DisableIconBox();
                        m_iSpendIconSour_SlotIndex[i] = iconBoxSour.SlotIndex;
                        if (bPlaySound)
                        {
                            Framework.Singleton<AudioManager>.Instance.PlayEvent((int)eEquipedSoundType.SELECTEQUIP_SOUND);
                        }
                    }
                    else
                    {
                        m_arrCloseBtn[i + 1].SetActive(false);
                        if (m_arrSpendIconSour != null && m_arrSpendIconSour[i] != null)
                        {
                            m_arrSpendIconSour[i].EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
                            m_arrSpendIconSour[i] = null;
                            m_iSpendIconSour_SlotIndex[i] = -1;
                            if (bPlaySound)
                            {
                                Framework.Singleton<AudioManager>.Instance.PlayEvent((int) eEquipedSoundType.CLOSEEQUIP_SOUND);
                            }
                        }
                    }
                    break;
                }
            }
        }
        CreatePreviewEquip();
        UpdateLeftTime();
    }

    private void CreatePreviewEquip()
    {
        // Only LowEquip mode has a preview here; the HighEquip preview is drawn by
        // ChangeHeChengType from configuration data.
        if (m_eHeChengType == eEquipHeChengShowType.HeCheng_LowEquip)
        {
            int iNotNull = 0;
            for (int i = 0; i < m_arrSpendIconBox.Length; ++i)
            {
                if (m_arrSpendIconBox[i].Props != null)
                    ++iNotNull;
            }
            // The combine button appears only when every spend slot and the main slot are filled;
            // the one-click fill button is hidden at that point.
            if (iNotNull == m_arrSpendIconBox.Length && m_kMainIconBox.Props != null)
            {
                m_objHeChengBtn.SetActive(true);
                m_objOneDoneBtn.SetActive(false);
                // Main equipment goes in index 0 and spend slot i in index i+1, the layout
                // GetLowPreviewPercent and GetLowPreviewEquip receive.
                GamePropsEquip[] arrEquip = new GamePropsEquip[5];
                arrEquip[0] = m_kMainIconBox.Props as GamePropsEquip;
                for (int i = 0; i < m_arrSpendIconBox.Length; ++i)
                {
                    arrEquip[i + 1] = m_arrSpendIconBox[i].Props as GamePropsEquip;
                }

                IEquipmentSys equipSys = GameKernel.Get<IEquipmentSys>(EServiceType.EquipmentSys);
                if (equipSys != null)
                {
                    m_objSuccessRate.SetActive(true);
                    // The returned value is divided by 100 for display; for example, 7550 becomes
                    // "75.5%".
                    float fPercent = equipSys.GetLowPreviewPercent(arrEquip) / 100.0f;
                    m_textSuccessRate.text = fPercent.ToString() + "%";

                    m_objNameChange.SetActive(true);
                    m_textOldName.text = TextUtility.GetEquipmentString(
                        (net.EnmColorQuality)m_kMainIconBox.Props.Color, (net.EnmItemPrefix)m_kMainIconBox.Props.Quality);
                    m_textOldName.color = GamePropsTipsHepler.GetTipsColor((EnmPropsColorType)m_kMainIconBox.Props.Color);
                    GamePropsEquip equipPreview = equipSys.GetLowPreviewEquip(arrEquip);
                    if (equipPreview != null)
                    {
                        m_textNewName.text = TextUtility.GetEquipmentString(
                            (net.EnmColorQuality)equipPreview.Color, (net.EnmItemPrefix)equipPreview.Quality);
                        m_textNewName.color = GamePropsTipsHepler.GetTipsColor((EnmPropsColorType)equipPreview.Color);
                    }
                    else
                    {
                        m_textNewName.text = string.Empty;
                    }
                }

            }
            else
            {
                m_objHeChengBtn.SetActive(false);
                // While slots are missing, the one-click fill button is shown unless the main
                // equipment already has colour 5 and perfect quality.
                if (m_kMainIconSour != null && m_kMainIconSour.Props.Color == 5 && m_kMainIconSour.Props.Quality == (int)EnumQuality.Quality_Perfect)
                {
                    m_objOneDoneBtn.SetActive(false);
                }
                else
                {
                    m_objOneDoneBtn.SetActive(true);
                }
                m_objNameChange.SetActive(false);
                m_objSuccessRate.SetActive(false);
            }

        }
    }

    private void ChangeHeChengType(eEquipHeChengShowType eType)
    {
        // A colour 5 main equipment never uses LowEquip; the request is turned into HighEquip
        // before anything is shown.
        if (m_kMainIconSour != null && m_kMainIconSour.Props != null && m_kMainIconSour.Props.Color == 5 && eType == eEquipHeChengShowType.HeCheng_LowEquip)
        {
            eType = eEquipHeChengShowType.HeCheng_HighEquip;
        }

        switch (eType)
        {
            // None hides every material, spend, money, preview and button object and re-enables
            // all bag props.
            case eEquipHeChengShowType.HeCheng_None:
                m_textUpDes.text = Framework.Singleton<GameTextManager>.Instance.GetGameText(HeCheng_LowBuzhou);
                m_textDownDes.gameObject.SetActive(false);
                m_textHeChengMaxQuality.gameObject.SetActive(false);
                for (int i = 0; i < m_arrMaterialIconBox.Length; ++i)
                {
                    m_arrMaterialIconBox[i].SetActive(false);
                }
                for (int i = 0; i < m_arrSpendIconBox.Length; ++i)
                {
                    m_arrSpendIconBox[i].gameObject.SetActive(false);
                }
                m_objMoney.SetActive(false);
                Bag bag = m_objBag.GetComponent<Bag>();
                bag.EnableAllProps();
                m_objToPurple.SetActive(false);
                m_objNameChange.SetActive(false);
                m_objSuccessRate.SetActive(false);
                m_objOneDoneBtn.SetActive(false);
                m_objHeChengBtn.SetActive(false);
                break;
            case eEquipHeChengShowType.HeCheng_LowEquip:
                #region//低级装备合成提示
                {
                    for (int i = 0; i < m_arrMaterialIconBox.Length; ++i)
                    {
                        m_arrMaterialIconBox[i].SetActive(false);
                    }
                    m_objNameChange.SetActive(false);
                    m_objSuccessRate.SetActive(false);
                    GamePropsEquip equip = null;
                    if (m_kMainIconSour != null)
                    {
                        equip = m_kMainIconSour.Props as GamePropsEquip;
                        Bag bag1 = m_objBag.GetComponent<Bag>();
                        // The bag greys out props that can't serve as material for this main
                        // equipment; the None branch undoes it through EnableAllProps.
                        bag1.DisableUnuseEquipProps(equip);
                    }


                    // A colour 5 main equipment at perfect quality shows the max-level text and
                    // hides the spend slots and money.
                    if (m_kMainIconSour != null && m_kMainIconSour.Props.Color == 5 && m_kMainIconSour.Props.Quality == (int)EnumQuality.Quality_Perfect)
                    {
                        m_textUpDes.text = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText(PurprleMaxLevel);
                        for (int i = 0; i < m_arrSpendIconBox.Length; ++i)
                        {
                            m_arrSpendIconBox[i].gameObject.SetActive(false);
                        }
                        m_textDownDes.gameObject.SetActive(false);
                        m_objMoney.SetActive(false);
                        m_objToPurple.SetActive(false);
                        m_textHeChengMaxQuality.gameObject.SetActive(true);
                    }
                    else
                    {
                        m_textUpDes.text = Framework.Singleton<GameTextManager>.Instance.GetGameText(HeCheng_LowBuzhou);
                        for (int i = 0; i < m_arrSpendIconBox.Length; ++i)
                        {
                            m_arrSpendIconBox[i].gameObject.SetActive(true);
                        }
                        m_textHeChengMaxQuality.gameObject.SetActive(false);
                        m_textDownDes.gameObject.SetActive(true);
                        if (m_kMainIconSour != null && m_kMainIconSour.Props != null && m_kMainIconSour.Props.Color == 5)
                        {
                            m_textDownDes.text = Framework.Singleton<GameTextManager>.Instance.GetGameText(HeCheng_CostNumDif);
                        }
                        else
                        {
                            m_textDownDes.text = Framework.Singleton<GameTextManager>.Instance.GetGameText(HeCheng_CostNum);
                        }

                        IEquipmentSys equipSys = GameKernel.Get<IEquipmentSys>(EServiceType.EquipmentSys);

                        // Price comes from the low-compose configuration for the main equipment;
                        // when there is none, the money row is hidden and m_eMoneyType and
                        // m_iMoneyCount keep their earlier values.
                        bralevan.EquipComposeRateAndPrice confData = equipSys.GetLowEquipRateAndPrice(equip);
                        if (confData != null)
                        {
                            m_objMoney.SetActive(true);
                            m_eMoneyType = (net.EnmMoneyType)confData.MoneyType;
                            m_iMoneyCount = (int)confData.Price;
                            m_imgMoneyType.sprite = Framework.Singleton<CurrencySys>.Instance.GetCurrencyIcon(m_eMoneyType);
                            m_textMoneyNum.text = TextUtility.GetPriceNumStr(m_eMoneyType, m_iMoneyCount);
                            m_textMoneyNum.color = ActorUtility.GetEquipMoneyColor(m_eMoneyType, m_iMoneyCount);
                        }
                        else
                        {
                            m_objMoney.SetActive(false);
                        }
                        m_objToPurple.SetActive(true);
                    }
                }
                #endregion
                break;
            case eEquipHeChengShowType.HeCheng_HighEquip:
                m_objOneDoneBtn.SetActive(false);//紫装时隐藏
                #region//高级装备合成
                {
                    GamePropsEquip gameProps = null;
                    if (m_kMainIconSour != null)
                    {
                        gameProps = m_kMainIconSour.Props as GamePropsEquip;
                    }
                    // Configuration is looked up with the purple option, so toggling it can change
                    // both the target and the cost; null means no further combine, shown through
                    // the max-level branch below.
                    bralevan.EquipComposeWithSpar confData = Framework.Singleton<EquipmentSys>.Instance.GetEquipComposeWithSparConf(gameProps, CyteTia.eEquipHeChengShowType.HeCheng_HighEquip, false, m_bSelToPurple);
                    if (confData != null)
                    {
                        m_textUpDes.text = Framework.Singleton<GameTextManager>.Instance.GetGameText(HeCheng_LowBuzhou);
                        m_textDownDes.gameObject.SetActive(false);
                        m_textHeChengMaxQuality.gameObject.SetActive(false);
                        // Of the material icons, only index 1 is shown.
                        for (int i = 0; i < m_arrMaterialIconBox.Length; ++i)
                        {
                            if (i == 1)
                                m_arrMaterialIconBox[i].SetActive(true);
                            else 
                                m_arrMaterialIconBox[i].SetActive(false);
                        }
                        for (int i = 0; i < m_arrSpendIconBox.Length; ++i)
                        {
                            m_arrSpendIconBox[i].gameObject.SetActive(false);
                        }
                        m_objMoney.SetActive(true);
                        m_eMoneyType = (net.EnmMoneyType)confData.MoneyType;
                        m_iMoneyCount = confData.MoneyNum;
                        m_imgMoneyType.sprite = Framework.Singleton<CurrencySys>.Instance.GetCurrencyIcon(m_eMoneyType);
                        m_textMoneyNum.text = TextUtility.GetPriceNumStr(m_eMoneyType, m_iMoneyCount);
                        m_textMoneyNum.color = ActorUtility.GetEquipMoneyColor(m_eMoneyType, m_iMoneyCount);

                        if (m_kMainIconSour != null && m_kMainIconSour.Props != null && m_kMainIconSour.Props.Color == 5)
                        {
                            m_objToPurple.SetActive(false);
                        }
                        else
                        {
                            m_objToPurple.SetActive(true);
                        }
                        m_objHeChengBtn.SetActive(true);
                        m_objNameChange.SetActive(true);
                        m_textOldName.text = TextUtility.GetEquipmentString((net.EnmColorQuality)(confData.MainEquipColor),
                                    (net.EnmItemPrefix)confData.MainEquipPreName);
                        m_textOldName.color = GamePropsTipsHepler.GetTipsColor((EnmPropsColorType)confData.MainEquipColor);

                        m_textNewName.text = TextUtility.GetEquipmentString((net.EnmColorQuality)(confData.TargetEquipColor),
                                   (net.EnmItemPrefix)confData.TargetEquipPreName);
                        m_textNewName.color = GamePropsTipsHepler.GetTipsColor((EnmPropsColorType)confData.TargetEquipColor);

                        //增加对材料是否足够的判断S
                        GameProps tempProp = Framework.Singleton<GamePropsSys>.Instance.BuildGameProps((uint)confData.MaterialID);
                        // Shows held against required material count and stores whether the stock
                        // is enough; OnClickHeCheng reads this to choose between paying and
                        // opening the acquisition channel.
                        m_bHasEnoughMaterial = ShowMaterialIconNum(m_arrMaterialIconBox[1], tempProp, (uint)confData.MaterialNum);
                        // Read after ShowMaterialIconNum, which marks tempProp bound when the pack
                        // holds any bound copy; a bound material later triggers the bind prompt in
                        // HiHeChengMoneyIsEnough.
                        m_bHiHeChengMaterialBind = tempProp.BindStatus != 0;
                        m_iMaterialID = confData.MaterialID;
                        //增加对材料是否足够的判断E

                        m_objSuccessRate.SetActive(true);
                        // SuccessRate is printed as it stands, with no division as in
                        // CreatePreviewEquip.
                        m_textSuccessRate.text = confData.SuccessRate.ToString() + "%";
                    }
                    else
                    {
                        m_textUpDes.text = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText(PurprleMaxLevel);
                        m_textHeChengMaxQuality.gameObject.SetActive(true);
                        m_textDownDes.gameObject.SetActive(false);
                        for (int i = 0; i < m_arrMaterialIconBox.Length; ++i)
                        {
                            m_arrMaterialIconBox[i].SetActive(false);
                        }
                        for (int i = 0; i < m_arrSpendIconBox.Length; ++i)
                        {
                            m_arrSpendIconBox[i].gameObject.SetActive(false);
                        }
                        m_objMoney.SetActive(false);
                        m_objToPurple.SetActive(false);
                        m_objSuccessRate.SetActive(false);
                        m_objNameChange.SetActive(false);
                        m_objHeChengBtn.SetActive(false);
                    }
                }
                #endregion
                break;
            default:
                break;
        }

        // Stores the mode actually shown, after any LowEquip-to-HighEquip switch at the top.
        m_eHeChengType = eType;

    }


    /// <summary>
    /// 方法用来显示当前道具的数量及需要的数量
    /// </summary>
    /// <param name="objIcon">显示道具对象</param>
    /// <param name="prop">道具</param>
    /// <param name="uiNeedNum">需求数量</param>
    public static bool ShowMaterialIconNum(GameObject objIcon, GameProps prop, uint uiNeedNum,bool ajustSize = false)
    {
        bool breach = false;
        // Bound copies in the pack decide how the material is drawn: bound if there is at least
        // one, otherwise unbound with BindAttr set to 1.
        int bagNum = Framework.Singleton<GamePropsSys>.Instance.GetItemNumInPack((uint)prop.ItemConfigID, (int)net.EnmBindStatus.BIND);
        if (bagNum > 0)
        {
            prop.SetBindStatus((int)net.EnmBindStatus.BIND);
        }
        else
        {
            prop.SetBindStatus((int)net.EnmBindStatus.UNBIND);
            prop.BindAttr = 1;
        }
        // Both child lookups are optional; without "TextNum" the count isn't shown and the method
        // returns false.
        Transform g_ttIcon = objIcon.transform.Find("Icon");
        if (g_ttIcon != null)
        {
            IconBox iconBox = g_ttIcon.gameObject.GetComponent<IconBox>();
            iconBox.SetProps(prop, IconBoxShowParam.ITEMTIPS_COMMON);
        }

        Transform g_ttNeedItemNum = objIcon.transform.Find("TextNum");
        if (g_ttNeedItemNum != null)
        {
            // This starting value is always overwritten below.
            string strNum = "<color=lime>10/10</color>";
            int iNum = Framework.Singleton<GamePropsSys>.Instance.GetItemNum((uint)prop.ItemConfigID);
            // Compares the total held, not only bound copies. For example, holding 5 of 3 gives
            // "<color=lime>5/3</color>" and returns true; holding 2 gives "<color=red>2/3</color>"
            // and returns false.
            if (iNum >= uiNeedNum)
            {
                strNum = string.Format("<color=lime>{0}/{1}</color>", iNum, uiNeedNum);
                breach = true;
            }
            else
            {
                strNum = string.Format("<color=red>{0}/{1}</color>", iNum, uiNeedNum);
            }

            Text text = g_ttNeedItemNum.gameObject.GetComponent<Text>();
            text.text = strNum;
            // Only callers passing ajustSize get a font size chosen from the length of the
            // formatted string, tags included.
            if (ajustSize)
            {
                if (strNum.Length > 7)
                {
                    text.fontSize = 18;
                }
                else
                {
                    text.fontSize = 20;
                }
            }
        }
        return breach;
    }

    public void OnClickOneDone()
    {
        if (m_kMainIconBox != null && m_kMainIconBox.Props != null)
        {
            // The bag does the filling from the main equipment; the count below then checks the
            // spend slots after that attempt.
            Bag bag = m_objBag.GetComponent<Bag>();
            bag.OneClickDone(m_kMainIconBox.Props as GamePropsEquip);
        }
        int iNotNull = 0;
        for (int i = 0; i < m_arrSpendIconBox.Length; ++i)
        {
            if (m_arrSpendIconBox[i].Props != null)
                ++iNotNull;
        }
        if (iNotNull != m_arrSpendIconBox.Length)
        {
            Framework.Singleton<GameTextManager>.Instance.ShowGameText(HeCheng_MaterialLack);

        }
    }

    private IEnumerator StartHeCheng(net.ItemPos mainItem, net.ItemPos[] arrItemPos, bool bIsLow, ulong ullGID)
    {
        //播放合成开始特效
        if (m_objHeChengStartEffect.activeSelf)
        {
            // Switching an active effect off and on again restarts it, so a second combine replays
            // the effect.
            m_objHeChengStartEffect.SetActive(false);
            m_objHeChengStartEffect.SetActive(true);
        }
        else
        {
            m_objHeChengStartEffect.SetActive(true);
        }
        Framework.Singleton<AudioManager>.Instance.PlayEvent((int)eEquipedSoundType.UI_EQUIP_UPGRADE);
        // The combine button stays grey until AfterHeCheng turns it back when the server answers.
        UI_Utl.SetButtonGrey(m_objHeChengBtn, true, PublicResource.data.CommonGreyMaterial);

        //播放持续一会儿，1.2秒
        yield return new WaitForSeconds(1.2f);

        // Both branches call ReqLowCompose with the colour and quality the combine leads to. The
        // compose type is with equipment for the low combine and with spar for the high combine,
        // and the high combine sends a null material list.
        bralevan.EquipComposeWithSpar conf = Framework.Singleton<EquipmentSys>.Instance.GetEquipComposeWithSparConf(m_kMainIconSour != null ? m_kMainIconSour.Props as GamePropsEquip : null,
            bIsLow ? CyteTia.eEquipHeChengShowType.HeCheng_LowEquip : CyteTia.eEquipHeChengShowType.HeCheng_HighEquip, false, m_bSelToPurple);
        // Without configuration, colour and quality 0 are sent.
        byte bNewColor = conf != null ? conf.TargetEquipColor : (byte)0;
        byte bNewQuality = conf != null ? conf.TargetEquipPreName : (byte)0;
        if (bIsLow)
        {
            GameKernel.Get<IEquipmentSys>(EServiceType.EquipmentSys).ReqLowCompose(mainItem, arrItemPos, ullGID, net.EnmEquipComposeType.EQUIP_COMPOSE_WITH_EQUIP, bNewColor, bNewQuality);
        }
        else
        {
            ((IEquipmentSys)GameKernel.Get(EServiceType.EquipmentSys)).ReqLowCompose(mainItem, arrItemPos, ullGID, net.EnmEquipComposeType.EQUIP_COMPOSE_WITH_SPAR, bNewColor, bNewQuality);
        }

    }

    public void OnClickHeCheng()
    {
        // In None mode nothing happens. LowEquip goes straight to the money check, and HighEquip
        // first needs enough material.
        if (m_eHeChengType == eEquipHeChengShowType.HeCheng_LowEquip)
        {
            Framework.Singleton<MoneyManager>.Instance.CheckMoneyIsEnough(m_eMoneyType, m_iMoneyCount, LowHeChengMoneyIsEnough);
        }
        else if (m_eHeChengType == eEquipHeChengShowType.HeCheng_HighEquip)
        {
            if (m_bHasEnoughMaterial)
            {
                Framework.Singleton<MoneyManager>.Instance.CheckMoneyIsEnough(m_eMoneyType, m_iMoneyCount, HiHeChengMoneyIsEnough);
            }
            else
            {
                // With too little material, the acquisition channel for m_iMaterialID opens
                // instead of the money check.
                Framework.Singleton<AchieveChannelSys>.Instance.ShowAchieveChannel(m_iMaterialID, 0);
            }
        }
    }

    /// <summary>
    /// 高级装备合成金钱足够
    /// </summary>
    private void HiHeChengMoneyIsEnough()
    {
        if (m_kMainIconSour != null)
        {
            // The bind prompt appears only for an unbound main equipment combined with a material
            // shown as bound; in all other cases the chain continues without it.
            if (m_kMainIconSour.Props.BindStatus == 0)
            {
                if (m_bHiHeChengMaterialBind)//材料里的绑定道具
                {
                    Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_BIND_TIP,
                    true, HiHeChengMakeSureBind);
                }
                else
                {
                    HiHeChengMakeSureBind(null);
                }
            }
            else
            {
                HiHeChengMakeSureBind(null);
            }
        }
        else
        {
            // Without a main equipment, a literal prompt string is shown and the chain stops.
            Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, "請先放入裝備",
            true, null, null, null, null, false, true, 30, null, null, false, null, true, 0u);
        }
    }

    private void HiHeChengMakeSureBind(object para)
    {
        GamePropsEquip newProperty = m_kMainIconSour.Props as GamePropsEquip;
        // A main equipment with bStarBeforeMove above 0 gets one more confirmation before the
        // request.
        if (newProperty != null && newProperty.m_kCSEquipAddStarAttr != null && newProperty.m_kCSEquipAddStarAttr.bStarBeforeMove > 0)
        {
            Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, TEXTID_BIND_TIP_UPGARD_AND_STAR,
                true, HiHeChengMakeSureGiveUpStarPro);
        }
        else
        {
            HiHeChengMakeSureGiveUpStarPro(null);
        }
    }

    private void HiHeChengMakeSureGiveUpStarPro(object para)
    {
        if (m_kMainIconSour != null)
        {
            // Builds the main position from its list icon's bag type and slot index. The high
            // combine sends no material positions and passes false for bIsLow.
            net.ItemPos iteamPos = new net.ItemPos();
            iteamPos.iBag = (int)m_kMainIconSour.BagType;
            iteamPos.iSlot = m_kMainIconSour.SlotIndex;
            GameKernel.StartMonoCoroutine(StartHeCheng(iteamPos, null, false, m_kMainIconSour.Props.PropsID));
        }
        else
        {
            Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, "請先放入裝備",
            true, null, null, null, null, false, true, 30, null, null, false, null, true, 0u);
        }
    }

    private void LowHeChengMoneyIsEnough()
    {
        bool bCosteQair = false;
        // Reads every spend source without a null check, so it relies on all spend slots being
        // filled, which CreatePreviewEquip requires before it shows the combine button.
        for (int i = 0; i < m_arrSpendIconSour.Length; i++)
        {
            GamePropsEquip gpe = m_arrSpendIconSour[i].Props as GamePropsEquip;
            if (gpe != null && gpe.m_kCSEquipAddStarAttr != null && gpe.m_kCSEquipAddStarAttr.bCurrStar > 0)
            {
                bCosteQair = true;
            }
        }
        // If any material carries a current star above 0, the player confirms before continuing.
        if (bCosteQair)
        {
            Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, TEXTID_BAG_SELF_QAIR_QUALITY, true, LowHeChengOKCallBack);
        }
        else
        {
            LowHeChengOKCallBack(null);
        }
    }
    //合成装备 绑定提示


    private void LowHeChengOKCallBack(object para)
    {
        // Same bind rule as the high combine: only an unbound main equipment with at least one
        // bound material prompts.
        if (m_kMainIconSour.Props.BindStatus == 0)
        {
            bool bBind = false;
            for (int i = 0; i < m_arrSpendIconSour.Length; i++)
            {
                GamePropsEquip gpe = m_arrSpendIconSour[i].Props as GamePropsEquip;
                if (gpe != null && gpe.BindStatus != 0)
                {
                    bBind = true;
                }
            }
            if (bBind)
            {
                Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_BIND_TIP,
                                                       true, LowHeChengMakeSureBind);
            }
            else
            {
                LowHeChengMakeSureBind(null);
            }
        }
        else
        {
            LowHeChengMakeSureBind(null);
        }
    }

    private void LowHeChengMakeSureBind(object para)
    {

        GamePropsEquip newProperty = m_kMainIconSour.Props as GamePropsEquip;
        // Same star-before-move confirmation as HiHeChengMakeSureBind, leading to the low request.
        if (newProperty != null && newProperty.m_kCSEquipAddStarAttr != null && newProperty.m_kCSEquipAddStarAttr.bStarBeforeMove > 0)
        {
            Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, TEXTID_BIND_TIP_UPGARD_AND_STAR,
            true, LowHeChengMakeGiveUpStarPro);
        }
        else
        {
            LowHeChengMakeGiveUpStarPro(null);
        }
    }

    private void LowHeChengMakeGiveUpStarPro(object para)
    {
        // Material positions follow spend slot order, and the main equipment's PropsID goes with
        // the request as its GID.
        net.ItemPos iteamPos = new net.ItemPos();
        iteamPos.iBag = (int)m_kMainIconSour.BagType;
        iteamPos.iSlot = m_kMainIconSour.SlotIndex;
        net.ItemPos[] itemPosArr = new net.ItemPos[m_arrSpendIconSour.Length];
        for (int i = 0; i < itemPosArr.Length; ++i)
        {
            itemPosArr[i] = new net.ItemPos();
            itemPosArr[i].iBag = (int)m_arrSpendIconSour[i].BagType;
            itemPosArr[i].iSlot = m_arrSpendIconSour[i].SlotIndex;
        }
        GameKernel.StartMonoCoroutine(StartHeCheng(iteamPos, itemPosArr, true, m_kMainIconSour.Props.PropsID));
    }

    public void AfterHeCheng(int iResult, sbyte bSuccess, int iBagType, int iSlot)
    {
        // Every answer un-greys the combine button, whether it succeeded or not.
        UI_Utl.SetButtonGrey(m_objHeChengBtn, false, PublicResource.data.CommonGreyMaterial);
        // A zero result clears all slots and resets the list icons, then re-clicks the resulting
        // equipment wherever it ended up: prop bag, worn equipment or ride equipment. With the
        // slots empty, that click makes it the new main equipment.
        if (iResult == 0)
        {
            ClickIconClose(0);
            Bag bag = m_objBag.GetComponent<Bag>();
            bag.ResetAllIconBoxsEquipUpgrade();
            if (iBagType == (int)net.EnmBagType.BAG_TYPE_PROP)//合成后从背包拿出来
            {
                IconBox iconBox = bag.GetIconBoxLogicIndex(iSlot);
                if (iconBox != null)
                {
                    ClickEquipIcon(iconBox);
                }
            }
            else if (iBagType == (int)net.EnmBagType.BAG_TYPE_EQUIP)
            {
                Transform HeroEquipTransform = m_objHero.transform.Find("HeroEquip");
                if (HeroEquipTransform != null)
                {
                    HeroEquip heroEquip = HeroEquipTransform.gameObject.GetComponent<HeroEquip>();
                    heroEquip.ResetAllEquipIconBoxsEquipUpgrade();
                    IconBox iconBox = heroEquip.GetIconBox(iSlot);
                    if (iconBox != null)
                    {
                        ClickEquipIcon(iconBox);
                    }
                }
            }
            else if (iBagType == (int)net.EnmBagType.BAG_TYPE_RIDE)
            {
                Transform HeroEquipTransform = m_objRide.transform.Find("RideEquip");
                if (HeroEquipTransform != null)
                {
                    RideEquip heroEquip = HeroEquipTransform.gameObject.GetComponent<RideEquip>();
                    heroEquip.ResetAllEquipIconBoxsEquipUpgrade();
                    IconBox iconBox = heroEquip.GetIconBox(iSlot);
                    if (iconBox != null)
                    {
                        ClickEquipIcon(iconBox);
                    }
                }
            }


            // bSuccess picks which effect replays; the other effect is switched off so the two
            // never show together.
            if (bSuccess > 0)
            {
                //播放合成 成功特效
                if (m_objHeChengSucEffect.activeSelf)
                {
                    m_objHeChengSucEffect.SetActive(false);
                    m_objHeChengSucEffect.SetActive(true);
                }
                else
                {
                    m_objHeChengSucEffect.SetActive(true);
                }
                if (m_objHeChengFailEffect.activeSelf)
                {
                    m_objHeChengFailEffect.SetActive(false);
                }
                Framework.Singleton<AudioManager>.Instance.PlayEvent((int)eEquipedSoundType.UI_EQUIP_COMPOSESUCCESS);

                // m_kMainIconBox now holds the re-selected result, so the popup reports the new
                // colour and quality.
                if (m_kMainIconBox != null)
                {
                    var equip = m_kMainIconBox.Props as GamePropsEquip;
                    if (equip != null)
                    {
                        Framework.Singleton<ImportantPopSystem>.Instance.OnEquipColorUp(equip.Color, equip.Quality, equip.IsRideEquip);
                    }
                }
            }
            else
            {
                //播放合成 失败特效
                if (m_objHeChengFailEffect.activeSelf)
                {
                    m_objHeChengFailEffect.SetActive(false);
                    m_objHeChengFailEffect.SetActive(true);
                }
                else
                {
                    m_objHeChengFailEffect.SetActive(true);
                }
                if (m_objHeChengSucEffect.activeSelf)
                {
                    m_objHeChengSucEffect.SetActive(false);
                }
                Framework.Singleton<AudioManager>.Instance.PlayEvent((int)eEquipedSoundType.UI_EQUIP_COMPOSEFAIL);
            }
        }
        else
        {
            ((IUISys)GameKernel.Get(EServiceType.UISys)).NotifyMessage(ENMMessageBoxType.OK, (ENMGameTextID)iResult,
                true);
        }
    }
    //按钮处理函数 E


    /// <summary>
    /// 引导按钮服务器消息
    /// </summary>
    public void OnClickHelpBtn()
    {
        // Opens help page m_hechengHelpId; nothing happens if the help service wasn't obtained in
        // Start.
        if (m_kHelpSys != null)
        {
            m_kHelpSys.ActiveHelpPage(m_hechengHelpId);
        }
    }

    public void OnClickSelectBtn()
    {
        // Flips the purple option and redraws; the spend slots are emptied as part of that.
        m_bSelToPurple = !m_bSelToPurple;
        UpdateToPurpleState();
    }

    /// <summary>
    /// 更新紫装按钮状态
    /// </summary>
    private void UpdateToPurpleState()
    {
        // Spend slots are cleared silently first, so materials chosen under the previous mode
        // don't carry over into the new one.
        m_objSelectImg.SetActive(m_bSelToPurple);
        for (int i = 0; i < m_arrSpendIconBox.Length; i++)
        {
            SetEquipIconProp(m_arrSpendIconBox[i], null, false);
        }

        if (m_bSelToPurple)
        {
            ChangeHeChengType(eEquipHeChengShowType.HeCheng_HighEquip);
        }
        else
        {
            ChangeHeChengType(eEquipHeChengShowType.HeCheng_LowEquip);
            // HighEquip has no CreatePreviewEquip call, since that method only draws LowEquip
            // previews.
            CreatePreviewEquip();
        }

    }

    //按钮处理函数 S

    public void OnHeChengTabValueChange(bool isOn)
    {
        // Each tab value-change handler only forwards its toggle state to eventOnTabStatusChange
        // under a fixed tab value.
        eventOnTabStatusChange.Invoke(eEquipLianDingTab.eHeCheng, isOn);
    }

    public void OnDazhaoTabValueChange(bool isOn)
    {
        eventOnTabStatusChange.Invoke(eEquipLianDingTab.eDazhao, isOn);
    }

    public void OnStarTabValueChange(bool isOn)
    {
        eventOnTabStatusChange.Invoke(eEquipLianDingTab.eStar, isOn);
    }

    public void OnMingJiangTabValueChange(bool isOn)
    {
        eventOnTabStatusChange.Invoke(eEquipLianDingTab.eMingJiang, isOn);
    }

    public void OnDismantleTabValueChange(bool isOn)
    {
        eventOnTabStatusChange.Invoke(eEquipLianDingTab.eDismantle, isOn);
    }

    public void OnRefineTabValueChange(bool isOn)
    {
        eventOnTabStatusChange.Invoke(eEquipLianDingTab.eRefine, isOn);
    }

    public void OnInlaidTabValueChange(bool isOn)
    {
        eventOnTabStatusChange.Invoke(eEquipLianDingTab.eInlaid, isOn);
    }

    public void OnTransferTabValueChange(bool isOn)
    {
        eventOnTabStatusChange.Invoke(eEquipLianDingTab.eTansfer, isOn);
    }

    public void OnItemHCTabValueChange(bool isOn)
    {
        eventOnTabStatusChange.Invoke(eEquipLianDingTab.eHeCheng, isOn);
    }

    public void OnEquipUpgradeTabValueChange(bool isOn)
    {
        // Besides notifying listeners, this toggles an upgrade arrow on worn and ride equipment
        // while the EquipUpgrade tab is on.
        eventOnTabStatusChange.Invoke(eEquipLianDingTab.eEquipUprade, isOn);
        //等级到达装备等级+10级开启自动升级箭头 
        if (m_objHero != null && m_objRide != null)
        {
            int herolevel = ActorUtility.GetHeroLevel();
            Transform trans = m_objHero.transform.FindChild("HeroEquip");
            if (trans == null)
            {
                CyteTia.Debug.Error("找不到HeroEquip");
                // A missing HeroEquip child logs an error and returns before the ride equipment is
                // handled.
                return;
            }
            HeroEquip heroeQuip = trans.GetComponent<HeroEquip>();
            if (heroeQuip != null)
            {
                for (int i = 0; i < (int)PlayerEquipSlot.EQUIP_SLOT_MAXnum; i++)
                {
                    IconBox iconbox = heroeQuip.GetIconBox(i);
                    // Arrows are given only to colour 5 equipment whose use level plus 10 is at
                    // most the hero level; for example, use level 50 shows an arrow at hero level
                    // 60 but not at 59.
                    if (iconbox != null && iconbox.Props != null && iconbox.Props.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP && iconbox.Props.Color == 5
                        && iconbox.Props.PropsUseLevel + 10 <= herolevel)
                    {
                        if (isOn)
                        {
                            iconbox.SetIconImage(EnumIconBoxLayer.EquipLevelUp_Layer, "EquipLevelUpArrow_RGB");
                        }
                        else
                        {
                            iconbox.ClearLayer(EnumIconBoxLayer.EquipLevelUp_Layer, false);
                        }
                    }
                }
            }
            trans = m_objRide.transform.FindChild("RideEquip");
            if (trans == null)
            {
                CyteTia.Debug.Error("找不到RideEquip");
                return;
            }
            RideEquip rideeQuip = trans.GetComponent<RideEquip>();
            if (rideeQuip != null)
            {
                for (int i = 0; i < (int)RideEquipSlot.RIDE_SLOT_MAX; i++)
                {
                    IconBox iconbox = rideeQuip.GetIconBox(i);
                    if (iconbox != null && iconbox.Props != null && iconbox.Props.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP && iconbox.Props.Color == 5
                        && iconbox.Props.PropsUseLevel + 10 <= herolevel)
                    {
                        if (isOn)
                        {
                            iconbox.SetIconImage(EnumIconBoxLayer.EquipLevelUp_Layer, "EquipLevelUpArrow_RGB");
                        }
                        else
                        {
                            iconbox.ClearLayer(EnumIconBoxLayer.EquipLevelUp_Layer, false);
                        }
                    }
                }
            }
        }
    }

    public void OnBagRefresh()
    {
        Bag bag = m_objBag.GetComponent<Bag>();
        // The bag rebuilds its icon boxes on refresh, so prop-bag sources are looked up again by
        // their stored slot index; worn and ride sources are kept as they are.
        if (m_objHeCheng.activeInHierarchy)
        {
            if (m_kMainIconSour != null && m_kMainIconSour.BagType == net.EnmBagType.BAG_TYPE_PROP)
            {
                m_kMainIconSour = bag.GetIconBoxLogicIndex(m_iMainIconSour_SlotIndex);
            }

            if (m_arrSpendIconSour != null)
            {
                for (int i = 0; i < m_arrSpendIconSour.Length; ++i)
                {
                    if (m_arrSpendIconSour[i] != null && m_arrSpendIconSour[i].BagType == net.EnmBagType.BAG_TYPE_PROP)
                    {
                        m_arrSpendIconSour[i] = bag.GetIconBoxLogicIndex(m_iSpendIconSour_SlotIndex[i]);
                    }
                }
            }

            // With a main equipment held, the current mode is redrawn so cost and material counts
            // match the new bag contents.
            if (m_kMainIconSour != null)
            {
                ChangeHeChengType(m_eHeChengType);
                CreatePreviewEquip();
            }
        }
        else if (m_objStar.activeInHierarchy)
        {
            if (m_kEquipStarUI != null)
            {
                m_kEquipStarUI.RefreshIconBoxOnBagRefresh();
            }
        }
        else if (m_objMingJiang.activeInHierarchy)
        {
            if (m_kEquipMingJiangUI != null)
            {
                m_kEquipMingJiangUI.RefreshIconBoxOnBagRefresh();
            }
        }
        else if (m_objTransfer.activeInHierarchy)
        {
            if (m_kTransferUI != null)
            {
                m_kTransferUI.RefreshIconBoxOnBagRefresh();
            }
        }
        else if (m_objPropRefine.activeInHierarchy)
        {
            if (m_propRefineUI != null)
            {
                m_propRefineUI.RefreshIconBoxOnBagRefresh();
            }
        }
        else if (m_objEquipInlaid.activeInHierarchy)
        {
            if (m_InlaidScript != null)
            {
                m_InlaidScript.RefreshIconBoxOnBagRefresh();
            }
        }
        else if (m_objEquipUpgrade.activeInHierarchy)
        {
            if (m_kEquipUpgradeUI != null)
            {
                m_kEquipUpgradeUI.RefreshIconBoxOnBagRefresh();
            }
        }
        // Runs after any panel-specific refresh, whichever panel is active.
        CheckEquipUpgradeRedPointState();
    }

    public IconBox GetIconBoxInBag(int islot)
    {
        Bag bag = m_objBag.GetComponent<Bag>();
        if (bag != null)
        {
            // Returns null when m_objBag has no Bag component.
            return bag.GetIconBoxLogicIndex(islot);
        }
        return null;
    }

    /// <summary>
    /// 检测装备升级红点
    /// </summary>
    public void CheckEquipUpgradeRedPointState()
    {
        // Once the flag is set, all three red points are hidden and the packs aren't checked.
        if (Framework.Singleton<EquipmentSys>.Instance.bCurLevHaveShowEquipUpRedPoint)
        {
            UI_Utl.ShowRedPoint(m_toggleEquipUpgrade.gameObject, false, 10f, 13f);
            UI_Utl.ShowRedPoint(m_toggleRide.gameObject, false, 10f, 13f);
            UI_Utl.ShowRedPoint(m_toggleHero.gameObject, false, 10f, 13f);
            return;
        }

        bool bBag = false;
        bool ride = false;
        IGamePropsSys propsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
        if (propsSys != null)
        {
            PackBody packBody = propsSys.GetPack(net.EnmBagType.BAG_TYPE_EQUIP) as PackBody;
            if (packBody != null)
            {
                  bBag = packBody.CheckEquipCanUpgrade();
            }

            PackRide packRide = propsSys.GetPack(net.EnmBagType.BAG_TYPE_RIDE) as PackRide;
            if (packRide != null)
            {
                ride = packRide.CheckEquipCanUpgrade();
            }
        }

        // The EquipUpgrade toggle shows a red point if either pack has upgradable equipment; the
        // ride and hero toggles show one only while the EquipUpgrade panel is active.
        if (bBag || ride)
        {
            UI_Utl.ShowRedPoint(m_toggleEquipUpgrade.gameObject, true, 10f, 13f);
        }
        else
        {
            UI_Utl.ShowRedPoint(m_toggleEquipUpgrade.gameObject, false, 10f, 13f);

        }

        if (ride && m_objEquipUpgrade.activeInHierarchy)
        {
            UI_Utl.ShowRedPoint(m_toggleRide.gameObject, true, 10f, 13f);
        }
        else
        {
            UI_Utl.ShowRedPoint(m_toggleRide.gameObject, false, 10f, 13f);

        }
        if (bBag && m_objEquipUpgrade.activeInHierarchy)
        {
            UI_Utl.ShowRedPoint(m_toggleHero.gameObject, true, 10f, 13f);
        }
        else
        {
            UI_Utl.ShowRedPoint(m_toggleHero.gameObject, false, 10f, 13f);

        }
    }

    private void UpdateLeftTime()
    {
        int HeChengLeftTime = 0;
        int MaxTime = 0;
        // The maximum comes from the config value when the entry exists and stays 0 otherwise.
        var mLeftProTimesCfg = SysUtl.GetGameConfData(PURPLE_HECHENG_TIMES);
        if (mLeftProTimesCfg != null)
        {
            MaxTime = mLeftProTimesCfg.value;
        }
        // The used count comes from the main equipment's HeChengUseTime, and stays 0 without a
        // main equipment.
        if (m_kMainIconSour != null && m_kMainIconSour.Props != null)
        {
            GamePropsEquip property = m_kMainIconSour.Props as GamePropsEquip;
            if (property != null)
            {
                HeChengLeftTime = property.HeChengUseTime;
            }
            if (m_kMainIconSour.Props.Color == 5 && m_kMainIconSour.Props.Quality == (int)EnumQuality.Quality_Perfect)
            {
                LeftTimeText.gameObject.SetActive(false);//紫装隐藏
            }
            else
            {
                LeftTimeText.gameObject.SetActive(false);
            }
        }
        else
        {
            //没有放符合条件的主装时候 隐藏
            LeftTimeText.gameObject.SetActive(false);
        }

        // The text is filled with the used count and maximum in each case, while each branch above
        // leaves the text object inactive.
        LeftTimeText.text = Framework.Singleton<GameTextManager>.Instance.GetGameText(HeCheng_LeftTime, HeChengLeftTime.ToString(), MaxTime.ToString());

    }
}
