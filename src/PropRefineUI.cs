/*
 * Drives a panel that refines one extra attribute on a piece of equipment taken from the bag or
 * equip views. OnEquipClick loads the material table for the equipment's attribute into m_meta,
 * disables the source icon box and fills the material slots through ShowMaterial, which also picks
 * a default slot into m_selIndex. OnClickRefine runs the value, material, money and binding checks
 * in that order before ReqEquipPropRefine sends the request and starts a timed wait. The reply
 * arrives in m_Data through OnEquipRefined. ShowResult, RefreshPropValueByResult and
 * WaitToShowResult then show the gain, redraw the slots and clear bUILock.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using pelnelix;
using net;
using CyteTia;
using CyteTia.Framework;

public class PropRefineUI : LightWaiting {
    /// <summary>
    /// Bag slot of m_ibPackSrc, kept so RefreshIconBoxOnBagRefresh can fetch the icon box at that
    /// slot again after the bag refreshes.
    /// </summary>
    private int m_ibPackSrcSlotIndex = -1;
    public Bag BagScript;
    public CyteTia.HeroEquip EquipScript;
    public CyteTia.RideEquip RideEquipScript;

    /// <summary>
    /// Help page id passed to IHelpSys.ActiveHelpPage by OnHelpBtnClick.
    /// </summary>
    uint m_propRefineHelpId = 311;

    /// <summary>
    /// Timeout handed to StartWaiting for each refine request; strTimeOverID is the text id shown
    /// by OnStopWaitingByTimeOut.
    /// </summary>
    private const float m_fTimeOut = 30;	// seconds
    private int strTimeOverID = 330067;

    public CyteTia.IconBox SrcEquip;

    public Text PropValue;
    public Text NewPropValue;
    public GameObject goNewProp;

    public Text FightValue;
    public GameObject goFightVal;

    public CyteTia.IconBox[] Mats;
    public Text[] MatNames;
    public Text[] MatNums;

    public Text MaterialInfo;

    public Text BaoJiText;

    public Text CostText;

    public Text LeftTimeText;

    public Button RefineBtn;
    public CanvasGroup MatCanvasGroup;
    public CanvasGroup MoneyCanvasGroup;

    public PlayUIAnimation AniPlayer;
    public GameObject EffectSucess;
    public GameObject EffectBaoJi;
    public GameObject EffectDoing;
    public GameObject GoChangTiaoEffect;

    public GameObject goMaxHintText;

    int m_aduioIDSaoGuang = 81;

    /// <summary>
    /// Game text ids shown for a gray or white source, for the material info line, for a click
    /// while bUILock is set, and for a value already at the chosen slot's cap.
    /// </summary>
    readonly int m_strQualityError = 330209;
    readonly int m_strMatInfo = 330212;
    readonly int m_strLockError = 330247;
    readonly int m_strPropValueError = 330248;
    string strPropValueFmt = "{0}: {1}%";
    /// <summary>
    /// Owned/needed counts for a material slot, e.g. "2/5" in red when short and "5/5" in lime when
    /// enough.
    /// </summary>
    string strFmtFail = "<color=red>{0}/{1}</color>";
    string strFmtPass = "<color=lime>{0}/{1}</color>";

    /// <summary>
    /// Highest slot index whose material is short, kept across ShowMaterial calls as the fallback
    /// selection when no slot is affordable; reset to -1 once used or when the equipment stops
    /// being orange.
    /// </summary>
    int backupIndex = -1;
    string strMatDesFmt = "用{0}最多刷新至：{1}%";

    public Color MatNameSelColor;
    public Color MatNameNormalColor;
    public Color CostNotEnoughColor;

    /// <summary>
    /// Index into both m_meta.Materials and Mats for the chosen material, or -1 when none is
    /// chosen; CheckPropValue, CheckMaterial, CheckMoney and ReqEquipPropRefine all read it.
    /// </summary>
    int m_selIndex = -1;
    /// <summary>
    /// Icon box the source came from; it stays disabled while the equipment sits in this panel and
    /// is re-enabled by Clear and OnDestroy.
    /// </summary>
    CyteTia.IconBox m_ibPackSrc;

    IEquipmentSys m_iEquipmentSys;
    IGamePropsSys m_iGamePropsSys;

    string strNewPropValue = "+{0}%";

    /// <summary>
    /// Whether the previous ShowMaterial call was for orange equipment, so switching to a
    /// non-orange one drops the fallback selection.
    /// </summary>
    bool bLastEquipOrange = false;

    IMoneyManager monmgr;
    /// <summary>
    /// Set while a request is in flight; blocks OnEquipClick and stops RefreshIconBoxOnBagRefresh
    /// from redrawing the slots.
    /// </summary>
    bool bUILock = false;
    /// <summary>
    /// Material table chosen by the source equipment's attribute in RefineConfigInit.
    /// </summary>
    PropMaterialMeta m_meta;
    /// <summary>
    /// Latest refine reply, read by ShowResult and by both result refresh paths.
    /// </summary>
    CSResEquipRefineRefresh m_Data = null;

    /// <summary>
    /// Resolves the services, subscribes to refine replies and empties the panel; OnDestroy removes
    /// the subscription.
    /// </summary>
    public void Start() {
        m_iGamePropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
        m_iEquipmentSys = (IEquipmentSys)GameKernel.Get(EServiceType.EquipmentSys);
        monmgr = (IMoneyManager)GameKernel.Get(EServiceType.MoneyManager);

        if (m_iEquipmentSys != null) {
            m_iEquipmentSys.OnEquipRefined += OnEquipRefined;
        }

        Clear();
    }

    public void OnEnable() {
    }

    /// <summary>
    /// Unsubscribes, re-enables the source icon box if it is still disabled so the equipment is
    /// usable again, and drops references to scene objects.
    /// </summary>
    public void OnDestroy() {
        if (m_iEquipmentSys != null) {
            m_iEquipmentSys.OnEquipRefined -= OnEquipRefined;
        }

        BagScript = null;
        EquipScript = null;
        RideEquipScript = null;

        SrcEquip = null;

        PropValue = null;
        NewPropValue = null;
        goNewProp = null;

        FightValue = null;
        goFightVal = null;

        MaterialInfo = null;

        BaoJiText = null;

        CostText = null;

        LeftTimeText = null;
        RefineBtn = null;
        MatCanvasGroup = null;
        MoneyCanvasGroup = null;

        AniPlayer = null;
        EffectSucess = null;
        EffectDoing = null;
        GoChangTiaoEffect = null;

        goMaxHintText = null;

        if (m_ibPackSrc != null) {
            if (m_ibPackSrc.IsDisableIconBox()) {
                m_ibPackSrc.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
            }
            m_ibPackSrc = null;
        }

        if (Mats != null) {
            for (int i = 0; i < Mats.Length; ++i) {
                Mats[i] = null;
            }
        }

        if (MatNames != null) {
            for (int i = 0; i < MatNames.Length; ++i) {
                MatNames[i] = null;
            }
        }

        if (MatNums != null) {
            for (int i = 0; i < MatNums.Length; ++i) {
                MatNums[i] = null;
            }
        }
    }

    /// <summary>
    /// Leaving the panel returns the source icon box to its clickable state and resets the
    /// selection and the lock.
    /// </summary>
    public void OnDisable() {
        Clear();
    }

    /// <summary>
    /// Re-enables the source icon box, empties the source slot and hides the material, value and
    /// result displays; m_selIndex goes back to -1 so the next ShowMaterial picks a default.
    /// </summary>
    void Clear() {
        if (m_ibPackSrc != null) {
            m_ibPackSrc.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
            m_ibPackSrc = null;
        }

        SrcEquip.SetProps(null, ItemCommonUtl.GetIconBoxLayerMask());
        MatCanvasGroup.alpha = 0;
        PropValue.text = string.Empty;
        MaterialInfo.text = string.Empty;
        BaoJiText.text = string.Empty;
        goFightVal.SetActive(false);
        goNewProp.SetActive(false);
        GoChangTiaoEffect.SetActive(false);
        goMaxHintText.SetActive(false);

        m_selIndex = -1;
        bUILock = false;
    }

    public void OnHelpBtnClick() {
        IHelpSys iHelpSys = GameKernel.Get<IHelpSys>(EServiceType.HelpSys);
        if (iHelpSys != null) {
            iHelpSys.ActiveHelpPage(m_propRefineHelpId);
        }
    }

    /// <summary>
    /// The checks run in order and stop at the first failure; CheckMoney finishes through the
    /// CheckBind callback, which sends the request.
    /// </summary>
    public void OnClickRefine() {
        ResetLastResult();

        if (!CheckPropValue()) {
            return;
        }

        if (CheckMaterial()) {
            CheckMoney();
        }
    }

    /// <summary>
    /// Hides the fight power gain and the follow-up effect from the previous refine before a new
    /// attempt.
    /// </summary>
    void ResetLastResult() {
        goFightVal.SetActive(false);

        GoChangTiaoEffect.SetActive(false);
    }

    /// <summary>
    /// Hides the "+x%" gain and rewrites the current value from the source equipment's refine
    /// attribute.
    /// </summary>
    void ResetPropValue() {
        goNewProp.SetActive(false);

        GamePropsEquip props = SrcEquip.Props as GamePropsEquip;
        if (props != null) {
            ShowRefineProp(props);
        }
    }

    /// <summary>
    /// Asks whether the selected material's cost is covered in bound silver; CheckBind runs as the
    /// callback.
    /// </summary>
    void CheckMoney() {
        if (null != monmgr) {
            monmgr.CheckMoneyIsEnough(net.EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER, m_meta.Materials[m_selIndex].Cost, CheckBind);
        }
    }

    /// <summary>
    /// Passes only when a source is set, a slot is chosen and the current value is below that
    /// slot's cap, the larger of BaoJi and Max; e.g. Max 20 and BaoJi 25 give a cap of 25, so a
    /// value of 25 is rejected with a message and 24 is allowed.
    /// </summary>
    bool CheckPropValue() {
        GamePropsEquip props = SrcEquip.Props as GamePropsEquip;
        if (null == props) {
            return false;
        }

        if (m_selIndex < 0 || m_selIndex >= m_meta.Materials.Length) {
            return false;
        }

        int value = GetRefineProp(props);
        int maxValue = m_meta.Materials[m_selIndex].BaoJi <= m_meta.Materials[m_selIndex].Max ? m_meta.Materials[m_selIndex].Max : m_meta.Materials[m_selIndex].BaoJi;
        if (maxValue <= value) {
            Singleton<GameTextManager>.Instance.ShowGameText((ENMGameTextID)m_strPropValueError);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Compares the needed count with GetItemNum for the material; when short it opens the achieve
    /// channel for that material and blocks the refine.
    /// </summary>
    bool CheckMaterial() {
        if (m_selIndex == -1) {
            return false;
        }

        MaterialPair pair = m_meta.Materials[m_selIndex];
        if (!CheckMatNumEnough(pair.CfgId, m_meta.Materials[m_selIndex].Num)) {
            Singleton<AchieveChannelSys>.Instance.ShowAchieveChannel((int)pair.CfgId, 0);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Refining unbound equipment with a material whose display props isn't Unbind asks for
    /// confirmation first; ShowMaterial marks it KingBind whenever BAG_TYPE_PROP holds any of it.
    /// Otherwise the request goes out directly.
    /// </summary>
    void CheckBind() {
        if (SrcEquip.Props.BindStatus == (int)net.EnmPropsBindType.EPBT_Unbind && Mats[m_selIndex].Props.BindStatus != (int)net.EnmPropsBindType.EPBT_Unbind) {
            Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_BIND_TIP, true,
                ReqEquipPropRefineWrap, null, null, null, false, true, 30, null, null, false, null, true);
        }
        else {
            ReqEquipPropRefine();
        }
    }

    /// <summary>
    /// Adapts to the message box callback signature; the argument is ignored.
    /// </summary>
    void ReqEquipPropRefineWrap(object para) {
        ReqEquipPropRefine();
    }

    /// <summary>
    /// Starts the timed wait with EffectDoing, then sends the source's bag type, slot and props id,
    /// the material slot as a 1-based number (m_selIndex 0 sends 1) and the material's config id.
    /// </summary>
    void ReqEquipPropRefine() {
        if (m_iEquipmentSys == null) {
            return;
        }

        StartWaiting(m_fTimeOut, EffectDoing);
        m_iEquipmentSys.ReqPropRefine((int)m_ibPackSrc.BagType, m_ibPackSrc.SlotIndex, m_ibPackSrc.Props.PropsID,
                                m_selIndex + 1, (int)m_meta.Materials[m_selIndex].CfgId);
    }

    void LockUI() {
        bUILock = true;
    }

    void UnLockUI() {
        bUILock = false;
    }

    public void EquipRemove() {
        Clear();
    }

    /// <summary>
    /// Selects a different slot; clicking the already selected slot keeps its toggle on and opens a
    /// tips window for that material instead.
    /// </summary>
    public void YLIconClick(int i) {
        if (m_selIndex != i) {
            MatSelected(i);
        }
        else {
            Toggle toggle = Mats[i].GetComponent<Toggle>();
            if (null != toggle)
                toggle.isOn = true;

            Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_PropsTipsUI, OnPropsTipsUILoadOk, Mats[i].Props);
        }
    }

    /// <summary>
    /// Casts the load parameter back to the material props and shows it without buttons.
    /// </summary>
    void OnPropsTipsUILoadOk(System.Object para, GameObject go) {
        if (null == go || null == para) {
            return;
        }
        GameProps gameProps = (GameProps)para;
        PropsTipsUI pui = go.GetComponentInChildren<PropsTipsUI>();
        if (null != pui) {
            pui.SetGamePropsInfo(net.EnmBagType.BAG_TYPE_BEGIN, 0, gameProps, EnmuTipsType.IconTips_NoBtn);
        }
    }

    /// <summary>
    /// Rejects clicks while a request is pending and ignores a re-click on the current source. A
    /// previous source is cleared first so its icon box is re-enabled. Without a material table for
    /// the equipment's attribute nothing is shown, and gray or white equipment is refused with a
    /// message and never reaches the source slot.
    /// </summary>
    public void OnEquipClick(IconBox equip) {
        if (bUILock) {
            Singleton<GameTextManager>.Instance.ShowGameText((ENMGameTextID)m_strLockError);
            return;
        }

        if (SrcEquip.Props == equip.Props) {
            return;
        }

        if (SrcEquip.Props != null) {
            Clear();
        }

        GamePropsEquip props = equip.Props as GamePropsEquip;
        if (null == props) {
            return;
        }

        RefineConfigInit(props);
        if (null == m_meta) {
            return;
        }

        if (CheckSrcInputCondition(equip, true)) {
            SetSrcEquip(equip);
        }

        Init();
    }

    /// <summary>
    /// Shows the material area, then draws the current value, the slots and the used refine count;
    /// the value from ShowRefineProp feeds ShowMaterial's cap check.
    /// </summary>
    void Init() {
        if (m_iEquipmentSys == null) {
            return;
        }

        GamePropsEquip props = SrcEquip.Props as GamePropsEquip;
        if (props == null) {
            return;
        }

        MatCanvasGroup.alpha = 1;
        goNewProp.SetActive(false);

        int curValue = ShowRefineProp(props);
        ShowMaterial(curValue, m_meta, props.Color == (int)EnumPropsColor.Orange);
        UpdateLeftTime();
    }

    /// <summary>
    /// Picks the material table by the equipment's base attribute; m_meta is null when the service
    /// returns none, which OnEquipClick checks.
    /// </summary>
    void RefineConfigInit(GamePropsEquip equipProps) {
        if (m_iEquipmentSys == null) {
            return;
        }

        byte attr = equipProps.m_kEquipBaseInfo.Attribute;
        m_meta = m_iEquipmentSys.GetPropMaterialMeta(attr);
        if (null == m_meta) {
            return;
        }
    }

    /// <summary>
    /// Shows the first refine attribute and its percent and returns that percent; equipment with no
    /// refine attribute yet shows the table's RefinePropType, mapped to a server attribute id, at
    /// 0%.
    /// </summary>
    int ShowRefineProp(GamePropsEquip equipProps) {
        CSEquipRefineAttr attr = equipProps.m_propRefineAttr;
        if (null != attr && attr.bAttrNum >= 1) {
            CSAttrPairInfo info = attr.astAttr[0];
            if (0 != info.iAttrId) {
                int value = GetPropValue(info.iValue);
                PropValue.text = string.Format(strPropValueFmt, GetAttrName(info.iAttrId), value);
                return value;
            }
        }

        int id = Singleton<GamePropsSys>.Instance.GetServerAttrIDFromConfAttrID((pelnelix.EnmResActorAttrType)m_meta.RefinePropType);
        PropValue.text = string.Format(strPropValueFmt, GetAttrName(id), 0);
        return 0;
    }

    /// <summary>
    /// Same value as ShowRefineProp without touching the UI; 0 when nothing is refined yet.
    /// </summary>
    int GetRefineProp(GamePropsEquip equipProps) {
        CSEquipRefineAttr attr = equipProps.m_propRefineAttr;
        if (null != attr && attr.bAttrNum >= 1) {
            CSAttrPairInfo info = attr.astAttr[0];
            if (0 != info.iAttrId) {
                int value = GetPropValue(info.iValue);
                return value;
            }
        }
        return 0;
    }

    string GetAttrName(int id) {
        return ActorUtility.GetAttrNameByAttrID(id);
    }

    /// <summary>
    /// Fills the slots from the highest index down, so the first affordable slot met is the highest
    /// affordable one. The cap of a slot is the larger of BaoJi and Max, compared with propValue.
    /// </summary>
    void ShowMaterial(int propValue, PropMaterialMeta meta, bool bOrangeEquip = false) {
        int index = -1;

        int matLength = meta.Materials.Length;
        // Non-orange equipment leaves out the last table entry; with four entries only slots 0 to
        // 2 are filled.
        matLength = bOrangeEquip ? matLength : matLength - 1;
        if (bLastEquipOrange && !bOrangeEquip) {
            index = -1;
            backupIndex = -1;
        }

        for (int i = matLength - 1; i >= 0; --i) {
            MaterialPair pair = meta.Materials[i];
            // Entries with CfgId 0 or with no matching Mats slot are skipped.
            if (0 != pair.CfgId && Mats.Length > i) {
                bool bSameMax = false;
                int max = pair.BaoJi <= pair.Max ? pair.Max : pair.BaoJi;
                if (max <= propValue) {
                    //设置为不选上
                    if (i == m_selIndex) {
                        Toggle togg = Mats[m_selIndex].GetComponent<Toggle>();
                        if (null != togg)
                            togg.isOn = false;

                        m_selIndex = -1;
                    }
                    // The top slot is checked first; when even it can't raise the value, every
                    // slot is hidden, the max hint shows and the method stops here, leaving
                    // bLastEquipOrange as it was.
                    if (i == matLength - 1) {
                        for (int j = 0; j < matLength; ++j) {
                            Mats[j].transform.parent.gameObject.SetActive(false);
                        }
                        goMaxHintText.SetActive(true);

                        MoneyCanvasGroup.alpha = 0;
                        MaterialInfo.text = string.Empty;
                        BaoJiText.text = string.Empty;

                        UI_Utl.SetButtonGrey(this.RefineBtn.gameObject, true);
                        return;
                    }
                    else {
                        // A lower slot at its cap stays visible but gets the red mask layer.
                        bSameMax = true;
                    }
                }
                Mats[i].transform.parent.gameObject.SetActive(true);

                // The owned count sums both the unbound and bound prop bags.
                int totalNum = m_iGamePropsSys.GetItemNumInPack(pair.CfgId, (int)net.EnmBagType.BAG_TYPE_PROP);
                int bindNum = m_iGamePropsSys.GetItemNumInPack(pair.CfgId, (int)net.EnmBagType.BAG_TYPE_BIND_PROP);
                int ownedNum = totalNum + bindNum;

                GameProps gameProps = m_iGamePropsSys.BuildGameProps(pair.CfgId);
                // The display props is KingBind when any are in BAG_TYPE_PROP and Unbind with
                // AutoBind otherwise; CheckBind reads this.
                if (totalNum > 0) {
                    gameProps.SetBindStatus(net.EnmPropsBindType.EPBT_KingBind);
                }
                else {
                    gameProps.SetBindStatus(net.EnmPropsBindType.EPBT_Unbind);
                    gameProps.SetBindAttr(net.EnmPropsBindAttr.bit_AutoBind);
                }

                Mats[i].SetProps(gameProps, ItemCommonUtl.GetIconBoxLayerMask());
                if (bSameMax) {
                    Mats[i].SetIconImage(EnumIconBoxLayer.RedMask_Layer, (Sprite)null);
                }
                else {
                    Mats[i].ClearLayer(EnumIconBoxLayer.RedMask_Layer);
                }

                string strNum;
                // index ends as the highest slot with enough material and backupIndex as the
                // highest short one, since each is set only while still -1.
                if (pair.Num > ownedNum) {
                    strNum = string.Format(strFmtFail, ownedNum, pair.Num);

                    if (-1 == backupIndex)
                        backupIndex = i;
                }
                else {
                    strNum = string.Format(strFmtPass, ownedNum, pair.Num);
                    if (-1 == index)
                        index = i;
                }

                MatNums[i].text = strNum;
                MatNames[i].text = gameProps.PropsName;
                MatNames[i].color = MatNameNormalColor;
            }
        }

        // A selection still valid after the loop is kept, and only the button is enabled again.
        if (-1 != m_selIndex) {
            UI_Utl.SetButtonGrey(this.RefineBtn.gameObject, false);
            return;
        }

        // Example: slots 2 and 1 short and slot 0 enough gives index 0; with every slot short the
        // highest short one is chosen so its cost and info still show. With neither,
        // MatSelected(-1) greys the button.
        if (-1 == index && -1 != backupIndex) {
            index = backupIndex;
            backupIndex = -1;
        }
        MatSelected(index);

        // Slot 3 is shown only for orange equipment.
        if (Mats[3] != null) {
            Mats[3].transform.parent.gameObject.SetActive(bOrangeEquip);
        }

        bLastEquipOrange = bOrangeEquip;
    }

    /// <summary>
    /// Restores the old name color, then either clears the selection, hiding cost and info and
    /// greying the button, or marks the new slot with name color, toggle, info text with the
    /// material name and the entry's Min and Max, cost, and the BaoJi chance when BaoJi is above 0.
    /// </summary>
    void MatSelected(int index) {
        if (null == m_meta) {
            return;
        }

        //上次按下的按钮恢复之前的颜色
        if (-1 != m_selIndex) {
            MatNames[m_selIndex].color = MatNameNormalColor;
        }

        // With nothing to select, the old slot's toggle is switched off only when a slot was
        // selected before.
        if (-1 == index) {
            if (m_selIndex != index) {
                Toggle togg = Mats[m_selIndex].GetComponent<Toggle>();
                if (null != togg)
                    togg.isOn = false;

                m_selIndex = index;

            }
            MoneyCanvasGroup.alpha = 0;
            MaterialInfo.text = string.Empty;
            BaoJiText.text = string.Empty;

            UI_Utl.SetButtonGrey(this.RefineBtn.gameObject, true);
            return;
        }

        m_selIndex = index;
        MoneyCanvasGroup.alpha = 1;

        //设置为按下button的颜色
        MatNames[m_selIndex].color = MatNameSelColor;
        Toggle toggle = Mats[index].GetComponent<Toggle>();
        if (null != toggle) {
            toggle.isOn = true;

        }

        // Falls back to the built-in format when the game text is missing.
        string strText = Singleton<GameTextManager>.Instance.GetGameText((ENMGameTextID)m_strMatInfo);
        if (string.IsNullOrEmpty(strText)) {
            strText = strMatDesFmt;
        }

        MaterialInfo.text = string.Format(strText, Mats[index].Props.PropsName, m_meta.Materials[index].Min, m_meta.Materials[index].Max);
        CostText.text = CyteTia.TextUtility.GetSilverStr(m_meta.Materials[index].Cost);

        //暴击几率
        string strValue = string.Empty;
        int baoji = m_meta.Materials[index].BaoJi;
        if (baoji > 0) {
            strValue = Singleton<GameTextManager>.Instance.GetGameText((ENMGameTextID)330440, new string[] { baoji.ToString() });
        }
        BaoJiText.text = strValue;

        //money check
        if (null != monmgr) {
            // The cost turns CostNotEnoughColor when it exceeds the current bound silver; without
            // a money manager it keeps the normal color.
            long curMoney = monmgr.GetPlayerMoneyCount(net.EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER, true);
            if (m_meta.Materials[index].Cost > curMoney) {
                CostText.color = CostNotEnoughColor;
            }
            else {
                CostText.color = MatNameNormalColor;
            }
        }
        else {
            CostText.color = MatNameNormalColor;
        }

        UI_Utl.SetButtonGrey(this.RefineBtn.gameObject, false);
    }

    bool CheckMatNumEnough(uint cfgId, int needNum) {
        int totalNum = m_iGamePropsSys.GetItemNum(cfgId);

        return ((totalNum >= needNum) ? true : false);
    }

    /// <summary>
    /// Shows the equipment in the source slot, remembers its icon box and slot, and disables that
    /// icon box so it can't be picked again while here.
    /// </summary>
    void SetSrcEquip(IconBox equip) {
        SrcEquip.SetProps(equip.Props, ItemCommonUtl.GetIconBoxLayerMask());
        m_ibPackSrc = equip;
        m_ibPackSrcSlotIndex = equip.SlotIndex;
        m_ibPackSrc.DisableIconBox();

        if (Singleton<AudioManager>.Instance != null) {
            Singleton<AudioManager>.Instance.PlayEvent((int)EnmAudioEvent.ET_SETUP_EQUIP);
        }
    }

    /// <summary>
    /// After a bag refresh the old icon box of a prop-bag source is re-enabled and the icon box now
    /// at the saved slot is disabled instead; sources from other bag types are left alone. Slots
    /// and count are redrawn only when no request is pending, so a result display isn't
    /// overwritten.
    /// </summary>
    public void RefreshIconBoxOnBagRefresh() {
        if (m_ibPackSrc != null) {
            if (m_ibPackSrc.BagType == EnmBagType.BAG_TYPE_PROP) {
                m_ibPackSrc.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
                m_ibPackSrc = BagScript.GetIconBoxLogicIndex(m_ibPackSrcSlotIndex);
                m_ibPackSrc.DisableIconBox();
            }
        }

        if (!bUILock) {
            GamePropsEquip props = SrcEquip.Props as GamePropsEquip;
            if (props == null) {
                return;
            }

            int curValue = GetRefineProp(props);
            ShowMaterial(curValue, m_meta, props.Color == (int)EnumPropsColor.Orange);
            UpdateLeftTime();
        }
    }

    /// <summary>
    /// Only gray and white equipment fail; anything that isn't GamePropsEquip passes.
    /// </summary>
    bool CheckSrcInputCondition(CyteTia.IconBox equip, bool bMsg = true) {
        GamePropsEquip props = equip.Props as GamePropsEquip;
        if (null != props) {
            if (props.Color == (int)EnumPropsColor.Gray || props.Color == (int)EnumPropsColor.White) {
                if (bMsg) {
                    Singleton<GameTextManager>.Instance.ShowGameText((ENMGameTextID)m_strQualityError);
                }
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// True when the first refine attribute reaches the Max of the last table entry.
    /// </summary>
    bool IsPropMax(GamePropsEquip equipProps) {
        if (null == equipProps) {
            return false;
        }

        if (null == equipProps.m_propRefineAttr) {
            return false;
        }

        int attrNum = (int)equipProps.m_propRefineAttr.bAttrNum;
        if (attrNum >= 1 && GetPropValue(equipProps.m_propRefineAttr.astAttr[0].iValue) >= m_meta.Materials[m_meta.Materials.Length - 1].Max) {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Integer division truncates, so a server value of 1550 shows as 15.
    /// </summary>
    int GetPropValue(int val) {
        //server is 10000 based, client is 100 based
        return (val / 100);
    }

    /// <summary>
    /// Shows the source's used refine count against the shared maximum; with no source the used
    /// count is 0.
    /// </summary>
    void UpdateLeftTime() {
        //left refine time
        int iUseTime = 0;

        int iMaxUseTime = Singleton<GamePropsSys>.Instance.m_EquipMaxOpTimes.iMaxOpTimes;
        if (null != SrcEquip && null != SrcEquip.Props) {
            GamePropsEquip props = SrcEquip.Props as GamePropsEquip;
            if (null != props) {
                iUseTime = props.RefineUseTime;
            }
        }

        LeftTimeText.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_330439, new string[] { iUseTime.ToString(), iMaxUseTime.ToString() });
    }

    /// <summary>
    /// Keeps the reply; while the wait is running it ends the wait, otherwise the reply is shown at
    /// once.
    /// </summary>
    void OnEquipRefined(CSResEquipRefineRefresh data) {
        m_Data = data;

        if (IsWaiting()) {
            StopWaiting();
        }
        else {
            ShowResult();
        }
    }

    /// <summary>
    /// A missing reply or a nonzero result code unlocks the panel and enables the button, and a
    /// nonzero code is shown as the game text with that id. Result 0 goes on to the gain display,
    /// which unlocks later in WaitToShowResult.
    /// </summary>
    void ShowResult() {
        if (m_Data == null) {
            UnLockUI();

            UI_Utl.SetButtonGrey(this.RefineBtn.gameObject, false);
            return;
        }

        if (0 == m_Data.iResult) {
            RefreshPropValueByResult();
        }
        else {
            Singleton<GameTextManager>.Instance.ShowGameText((ENMGameTextID)m_Data.iResult);
            UnLockUI();

            UI_Utl.SetButtonGrey(this.RefineBtn.gameObject, false);
        }
    }

    /// <summary>
    /// Plays the BaoJi or the normal effect and the success sound, and adds RefreshByResult to
    /// AniPlayer.OnFinish each time it runs.
    /// </summary>
    void ShowSuccEffect(bool bBaoJi) {
        if (bBaoJi) {
            AniPlayer.StartEffect(EffectBaoJi);
        }
        else {
            AniPlayer.StartEffect(EffectSucess);
        }

        if (Singleton<AudioManager>.Instance != null) {
            Singleton<AudioManager>.Instance.PlayEvent((int)EnmAudioEvent.ET_EQUIP_UPGRADE_SUCC);
        }

        this.AniPlayer.OnFinish += RefreshByResult;
    }

    /// <summary>
    /// Reloads the source slot from the bag icon box to pick up the updated props, shows the fight
    /// power gain only when it rose, so the ulong subtraction can't wrap, and redraws the slots
    /// from the reply's new value. It runs from AniPlayer.OnFinish and from WaitToShowResult.
    /// </summary>
    void RefreshByResult() {
        if (m_Data == null) {
            return;
        }

        if (m_ibPackSrc == null) {
            return;
        }

        SrcEquip.SetProps(m_ibPackSrc.Props, ItemCommonUtl.GetIconBoxLayerMask());

        if (m_Data.ullNewFightPower > m_Data.ullOldFightPower) {
            ulong fightPowerGain = m_Data.ullNewFightPower - m_Data.ullOldFightPower;
            FightValue.text = fightPowerGain.ToString();
            goFightVal.SetActive(true);
        }

        int newPropValue = (int)m_Data.stNewRefineAttr.astAttr[0].iValue;
        ShowMaterial(GetPropValue(newPropValue), m_meta, m_ibPackSrc.Props.Color == (int)EnumPropsColor.Orange);

        UpdateLeftTime();
    }

    /// <summary>
    /// The gain is the new first attribute value, or new minus old when the equipment had one; e.g.
    /// old 1200 and new 1550 give 350, shown as "+3%". A gain of 0 or less shows the no-change text
    /// and plays no effect.
    /// </summary>
    void RefreshPropValueByResult() {
        goNewProp.SetActive(true);
        m_ibPackSrc.DisableIconBox();

        int dValue = 0;
        if (m_Data.stOldRefineAttr.bAttrNum == 0) {
            dValue = (int)m_Data.stNewRefineAttr.astAttr[0].iValue;
        }
        else {
            dValue = (int)(m_Data.stNewRefineAttr.astAttr[0].iValue - m_Data.stOldRefineAttr.astAttr[0].iValue);
        }

        if (dValue > 0) {
            ShowSuccEffect((0 != m_Data.bBaoJi));
            NewPropValue.text = string.Format(strNewPropValue, GetPropValue(dValue));
        }
        else {
            NewPropValue.text = "無變化";
        }
        StartCoroutine(WaitToShowResult());
    }

    /// <summary>
    /// After two seconds it redraws from the reply, rewrites the current value, plays the follow-up
    /// effect and sound, and only then clears bUILock.
    /// </summary>
    IEnumerator WaitToShowResult() {
        yield return new WaitForSeconds(2);

        RefreshByResult();

        ResetPropValue();

        GoChangTiaoEffect.SetActive(true);
        AudioManager audio = Singleton<AudioManager>.Instance;
        if (null != audio) {
            audio.PlayEvent(m_aduioIDSaoGuang);
        }

        UnLockUI();
    }

    /// <summary>
    /// Locks the panel and greys the button while waiting.
    /// </summary>
    public void OnEffectWaitingStart() {
        LockUI();
        UI_Utl.SetButtonGrey(this.RefineBtn.gameObject, true);
    }

    /// <summary>
    /// On timeout it unlocks the panel, enables the button and shows the timeout text.
    /// </summary>
    public void OnStopWaitingByTimeOut() {
        UnLockUI();
        UI_Utl.SetButtonGrey(this.RefineBtn.gameObject, false);

        string strMsg = ItemCommonUtl.GetTextByID(strTimeOverID);
        IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        uiSys.NotifyMessage(ENMMessageBoxType.OK, strMsg, true);
    }

    /// <summary>
    /// A normal end of the wait shows the stored reply.
    /// </summary>
    public void OnStopWaitingNormal() {
        ShowResult();
    }
}
