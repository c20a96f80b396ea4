/*
 * Drives the skill-tree screen, where the player picks a career, views and upgrades that career's
 * skills and runes, and sees newly learned skills installed into slots. Awake initialises the
 * skill and rune groups and subscribes to the skill system's learn and install events. Start fills
 * the career combo box, chooses the starting career and shows its tree. Upgrade buttons go through
 * a one-second click throttle before asking a group to send the request. The learn handler then
 * re-enables the button, shows a message, refreshes the group and asks the skill system to install
 * the rebuilt spell ID. SetOpenLocateSpellNo only has an effect if it is called before Start runs.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using CyteTia;
using DG.Tweening;
using CyteTia.Framework;

public class SkillTreeUI : MonoBehaviour
{
    /// <summary>
    /// Skill list group; Awake hands it the rune group during Init.
    /// </summary>
    public SkillEleUIGroup m_skillGroup;
    public RunneEleUIGroup m_runneGroup;
    /// <summary>
    /// Indexed directly by career ID, not by combo position: ShowSkillTreeByHeroCareer activates
    /// only the image whose index equals the career ID, so career 3 shows element 3.
    /// </summary>
    public Image[] m_carreerImglst;
    public ComboBox m_melbeRex;
    public GameObject m_skillDescPanel;
    public GameObject m_runneDescPanel;
    /// <summary>
    /// Restarted on every successful skill learn and hidden again in OnDisable.
    /// </summary>
    public GameObject m_skillupeffectObj;

    public Toggle skillToggle;
    public Toggle runneToggle;
    
    public Text m_skillAttrText;
    public TextTipsInput m_skillAttrTextTips;

    /// <summary>
    /// Click-throttle deadlines, in realtimeSinceStartup seconds; a click passes only when the
    /// current time is strictly greater than the deadline.
    /// </summary>
    private float m_fNextCanClickLearnSkillTime = 0f;
    private float m_fNextCanClickLearnRunneTime = 0f;
    /// <summary>
    /// Career ID being shown; 0 means none is chosen yet, and after Start it always holds an entry
    /// of ms_comboCarreerID.
    /// </summary>
    private int m_iCurSelectCarreer = 0;

    /// <summary>
    /// Spell number to lock onto when the screen opens; 0 means none. Only Start reads it, so
    /// setting it later changes nothing.
    /// </summary>
    private uint m_uiOpenLocateSpellNo = 0u;

    void Awake()
    {
        if (m_skillGroup != null)
        {
            //技能界面初始化
            m_skillGroup.Init(m_runneGroup);
        }
        if (m_runneGroup != null)
        {
            //符文界面初始化
            m_runneGroup.Init();
        }
        if (m_carreerImglst != null)
        {
            for (int i = 0; i < m_carreerImglst.Length; i++)
            {
                if (m_carreerImglst[i] != null)
                {
                    m_carreerImglst[i].gameObject.SetActive(false);
                }
            }
        }
        // ---- 逻辑 ----
        if (Singleton<SkillSys>.Instance != null)
        {
            Singleton<SkillSys>.Instance.OnLearnSkillChange.RegisterHandler(OnLearnSkillChangeHandler);
            Singleton<SkillSys>.Instance.OnInstallNewSkill.RegisterHandler(OnInstallNewSkillHandler);
        }
        if (m_melbeRex != null)
        {
            // Removing the handler before adding it keeps this handler attached once, even if it
            // was already attached.
            m_melbeRex.ComboBoxClickEvent -= OnSelectCareer;
            m_melbeRex.ComboBoxClickEvent += OnSelectCareer;
        }
    }

    #region 下拉框数据
    /// <summary>
    /// Combo labels run parallel to ms_comboCarreerID: entry i of the list selects career
    /// ms_comboCarreerID[i], so both arrays must keep the same length and order.
    /// </summary>
    private static string[] ms_comboCarreerStr = new string[]{
			"霸刀",
			"羽扇",
			"重劍",
			"神弓",
			"銀槍",
		};
    /// <summary>
    /// Worked example: picking the third combo entry (index 2) selects career 4.
    /// </summary>
    private static int[] ms_comboCarreerID = new int[]{
			2,
			3,
			4,
			5,
			6,
		};
    #endregion

    void Start()
    {
        if (m_melbeRex != null)
        {
            m_melbeRex.InitComboBoxList(ms_comboCarreerStr);
        }
        //查看界面起始锁定职业和技能handler
        if (m_uiOpenLocateSpellNo != 0)
        {
            // When a locate spell is set, the screen opens on that spell's weapon type, so its
            // career tree contains the spell.
            ISkillSys skillSys = Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
            if (skillSys != null)
            {
                SkillBaseData skillBase = skillSys.GetSkillBaseDataBySpellNo(m_uiOpenLocateSpellNo);
                if (skillBase != null)
                {
                    m_iCurSelectCarreer = skillBase.iWeaponType;
                }
            }
        }
        // With no locate spell, or no skill data for it, the hero's current job is used instead.
        if (m_iCurSelectCarreer == 0)
        {
            m_iCurSelectCarreer = (int)ActorUtility.GetHeroJobTypeByWeapon();
        }
        bool isFind = false;
        int index = 0;
        // Finds the combo position of the chosen career; a career missing from the table falls
        // back to the first entry, career 2.
        for (int i = 0; i < ms_comboCarreerID.Length; ++i)
        {
            if (ms_comboCarreerID[i] == m_iCurSelectCarreer)
            {
                isFind = true;
                index = i;
                break;
            }
        }
        if (!isFind)
        {
            index = 0;
            m_iCurSelectCarreer = ms_comboCarreerID[0];
        }
        if (m_melbeRex != null)
        {
            m_melbeRex.OnShowItem(index);
        }
        // The locate spell is passed on so the skill group can focus it, and the skill panel is
        // shown by default.
        ShowSkillTreeByHeroCareer(m_iCurSelectCarreer, m_uiOpenLocateSpellNo);
        OnClickSkillUpgradeTabBtn();
    }

    void OnDestroy()
    {
        if (Singleton<SkillSys>.Instance != null)
        {
            // Unregisters the same two handlers that Awake registered, then tears down both groups
            // and clears the references.
            Singleton<SkillSys>.Instance.OnLearnSkillChange.UnregisterHandler(OnLearnSkillChangeHandler);
            Singleton<SkillSys>.Instance.OnInstallNewSkill.UnregisterHandler(OnInstallNewSkillHandler);
        }
        if (m_skillGroup != null)
        {
            m_skillGroup.OnDestroy();
            m_skillGroup = null;
        }
        if (m_runneGroup != null)
        {
            m_runneGroup.OnDestroy();
            m_runneGroup = null;
        }
        if (m_carreerImglst != null)
        {
            for (int i = 0; i < m_carreerImglst.Length; i++)
            {
                m_carreerImglst[i] = null;
            }
            m_carreerImglst = null;
        }
        m_melbeRex = null;
        m_skillDescPanel = null;
        m_runneDescPanel = null;
        m_skillupeffectObj = null;
        skillToggle = null;
        runneToggle = null;
        m_skillAttrText = null;
        m_skillAttrTextTips = null;
    }

    void OnDisable()
    {
        if (m_skillupeffectObj != null)
        {
            // Hides the upgrade effect so it does not show, mid-play, the next time the screen
            // opens.
            m_skillupeffectObj.SetActive(false);
        }
    }

    // 查看界面起始时锁定具体技能
    public void SetOpenLocateSpellNo(uint uiOpenLocateSpellNo)
    {
        m_uiOpenLocateSpellNo = uiOpenLocateSpellNo;
    }

    //通过职业id加载职业技能界面
    void ShowSkillTreeByHeroCareer(int iCareer, uint uiLocateSpellNo = 0)
    {
        if (m_carreerImglst != null)
        {
            for (int i = 0; i < m_carreerImglst.Length; i++)
            {
                if (m_carreerImglst[i] != null)
                {
                    // Only the image at the index equal to the career ID stays active; all others
                    // are hidden.
                    m_carreerImglst[i].gameObject.SetActive(iCareer == i);
                }
            }
        }
        int descTextId = 0;
        int indicatorTextId = 0;
        int iCareerIndex = iCareer;
        // Maps the profession enum to attribute text IDs. A career matching no case leaves both
        // IDs at 0, which clears the attribute text and sets the tips ID to 0.
        switch (iCareerIndex)
        {
            case (int)HuoDong.ENUM_PROF_ID.PROF_WARRIOR: //战士
                descTextId = (int)ENMGameTextID.TEXTID_SKILL_ATTR_DESC_1;
                indicatorTextId = (int)ENMGameTextID.TEXTID_SKILL_ATTR_INDICATOR_1;
                break;
            case (int)HuoDong.ENUM_PROF_ID.PROF_MAGICOR: //魔侠
                descTextId = (int)ENMGameTextID.TEXTID_SKILL_ATTR_DESC_2;
                indicatorTextId = (int)ENMGameTextID.TEXTID_SKILL_ATTR_INDICATOR_2;
                break;
            case (int)HuoDong.ENUM_PROF_ID.PROF_ARCHER:  //游侠
                descTextId = (int)ENMGameTextID.TEXTID_SKILL_ATTR_DESC_3;
                indicatorTextId = (int)ENMGameTextID.TEXTID_SKILL_ATTR_INDICATOR_3;
                break;
            case (int)HuoDong.ENUM_PROF_ID.PROF_DEFENDER: //侠客
                descTextId = (int)ENMGameTextID.TEXTID_SKILL_ATTR_DESC_4;
                indicatorTextId = (int)ENMGameTextID.TEXTID_SKILL_ATTR_INDICATOR_4;
                break;
            case (int)HuoDong.ENUM_PROF_ID.PROF_ASSASIN:
                descTextId = (int)ENMGameTextID.TEXTID_SKILL_ATTR_DESC_5;
                indicatorTextId = (int)ENMGameTextID.TEXTID_SKILL_ATTR_INDICATOR_5;
                break;
        }
        if (m_skillAttrText != null)
        {
            string desStr = string.Empty;
            if (descTextId > 0)
            {
                IGameTextManager textMgr = Framework.GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (textMgr != null)
                {
                    desStr = textMgr.GetGameText((ENMGameTextID)descTextId);
                }
            }
            m_skillAttrText.text = desStr;
        }
        if (m_skillAttrTextTips != null)
        {
            m_skillAttrTextTips.textID = indicatorTextId;
        }
        ISkillSys skillSys = Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        // The list is null when the skill system is missing, and it is passed on unchanged.
        List<bralevan.SkillTreeDataConf> learnDataLst = skillSys != null ? skillSys.GetSpellLearnListByCareer(iCareer) : null;
        if (m_skillGroup != null)
        {
            m_skillGroup.RefreshSkillList(learnDataLst, uiLocateSpellNo);
        }
    }

    #region 延时解决duangduang问题
    /// <summary>
    /// Click throttle: disabling sets the deadline one second ahead, and enabling sets it one
    /// second back so the next check passes. Example: a click at t=10.0 sets 11.0, so a click at
    /// 10.5 is refused. A server reply at 10.3 resets the deadline to 9.3 and allows another click.
    /// </summary>
    void EnableClickLearnSkillBtn(bool bEnable)
    {
        if (bEnable)
        {
            m_fNextCanClickLearnSkillTime = Time.realtimeSinceStartup - 1f;
        }
        else
        {
            m_fNextCanClickLearnSkillTime = Time.realtimeSinceStartup + 1f;
        }
    }

    bool CanClickLearnSkillBtn()
    {
        return Time.realtimeSinceStartup > m_fNextCanClickLearnSkillTime;
    }

    void EnableClickLearnRunneBtn(bool bEnable)
    {
        if (bEnable)
        {
            m_fNextCanClickLearnRunneTime = Time.realtimeSinceStartup - 1f;
        }
        else
        {
            m_fNextCanClickLearnRunneTime = Time.realtimeSinceStartup + 1f;
        }
    }

    bool CanClickLearnRunneBtn()
    {
        return Time.realtimeSinceStartup > m_fNextCanClickLearnRunneTime;
    }
    #endregion

    //收到服务器响应学习技能逻辑
    void OnLearnSkillChangeHandler(bool bSucess, bool bLearnSkill, uint uiSpellNo, uint uiRunneNo, uint uiLevel)
    {
        // A failed request only reopens both buttons; no message, refresh or install follows.
        if (!bSucess)
        {
            EnableClickLearnSkillBtn(true);
            EnableClickLearnRunneBtn(true);
            return;
        }
        //更新升级技能按钮状态
        FunclistUI_Stable.Instance.UpdateSkillBtnRedPoint();
        Singleton<AudioManager>.Instance.PlayEvent((int)EGameSound.EVENT_SKILL_UPDATE);

        //升级信息飘窗
        IGameTextManager textMgr = Framework.GameKernel.Get<GameTextManager>(EServiceType.GameTextManager);
        if (textMgr != null)
        {
            // Custom string slot 1 shows the level plus one, so a reply with level 0 displays 1.
            textMgr.SetCustomStringData(1, (uiLevel + 1).ToString());
            if (bLearnSkill)
            {
                //学技能
                textMgr.ShowGameText(ENMGameTextID.TEXTID_LEARN_NEW_SKILL_INFO);
            }
            else
            {
                //学符文
                textMgr.ShowGameText(ENMGameTextID.TEXTID_LEARN_NEW_RUNNE_INFO);
            }
        }
        
        //刷新界面
        if (bLearnSkill)
        {
            EnableClickLearnSkillBtn(true);
            if (m_skillGroup != null)
            {
                m_skillGroup.OnLearnNewSkill(uiSpellNo);
            }
            if (m_skillupeffectObj != null)
            {
                // Turning the object off and then on restarts the effect, even if it was still
                // active from an earlier learn.
                m_skillupeffectObj.SetActive(false);
                m_skillupeffectObj.SetActive(true);
            }
        }
        else
        {
            EnableClickLearnRunneBtn(true);
            if (m_runneGroup != null)
            {
                m_runneGroup.OnLearnNewSkill(uiSpellNo, uiRunneNo);
            }
        }
        //学习技能/符文成功后，直接替换到技能键上面去
        ISkillSys skillSys = Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        if (skillSys != null)
        {
            SkillBaseData skillBase = skillSys.GetSkillBaseDataBySpellNo(uiSpellNo);
            if (skillBase != null)
            {
                // Special skills return here, after the UI has already been refreshed, so no
                // install request is sent for them.
                if (skillBase.m_bSpecialSkill)
                {
                    //特殊技能，需要购买解锁，不处理，等待获得技能
                    return;
                }
            }
            // Slot lookup uses the currently selected career. A slot of 0 or more means the spell
            // number is already installed there.
            int iSlot = skillSys.GetSkillInstalledSlotBySpellNo(m_iCurSelectCarreer, uiSpellNo);
            if (iSlot >= 0)
            {
                //普通/被动技能/不在技能槽的内部技能/符文技能
                uint uiInstallSpellID = skillSys.GetInstallSkillIDBySkillNo(m_iCurSelectCarreer, uiSpellNo);
                uint uiSpellID = 0;
                // The new spell ID keeps the installed half that was not learned. A skill learn
                // keeps the installed rune number and rune level; a rune learn keeps the installed
                // skill level.
                if (bLearnSkill)
                {
                    //学习技能成功
                    uint pageRuneNo = SkillSys.GetRunneNoBySpellID(uiInstallSpellID);
                    uint pageRuneLevel = SkillSys.GetRunneLevelBySpellID(uiInstallSpellID);
                    uiSpellID = SkillSys.BuildSpellID(uiSpellNo, uiLevel, pageRuneNo, pageRuneLevel);
                }
                else
                {
                    //学习符文成功
                    uint skillLevel = SkillSys.GetSpellLevelBySpellID(uiInstallSpellID);
                    uiSpellID = SkillSys.BuildSpellID(uiSpellNo, skillLevel, uiRunneNo, uiLevel);
                }
                skillSys.ReqInstallSkill(uiSpellID, iSlot);
            }
            else
            {
                // Not yet installed: only a first skill learn (level 0) is auto-installed, as the
                // default spell built with level, rune and rune level all 0.
                if (uiLevel == 0)
                {
                    //升级到0级意味着学习到了最小级技能
                    if (bLearnSkill)
                    {
                        //学习默认技能，需要替换到主技能上
                        uint uiDefaultSpellID = SkillSys.BuildSpellID(uiSpellNo, 0, 0, 0);
                        SkillBaseData defaultBaseData = skillSys.GetSkillBaseDataBySkillID(uiDefaultSpellID);
                        // iDefaultSlot counts from 1, and 0 means no default slot; for example
                        // iDefaultSlot 2 installs into slot 1.
                        if (defaultBaseData != null && defaultBaseData.iDefaultSlot > 0)
                        {
                            skillSys.ReqInstallSkill(uiDefaultSpellID, defaultBaseData.iDefaultSlot - 1);
                        }
                    }
                }
            }
        }
    }

    //收到服务器响应安装技能逻辑
    void OnInstallNewSkillHandler(uint uiSpellID, int iSlot, bool bLearnSkill)
    {
        //刷新界面
        if (m_skillGroup != null)
        {
            // The red point refreshes only when a skill group exists.
            m_skillGroup.OnInstallNewSkill(uiSpellID, iSlot);
            FunclistUI_Stable.Instance.UpdateSkillBtnRedPoint();
        }
    }
	
    /// <summary>
	/// 技能升级页面
    /// </summary>
    public void OnClickSkillUpgradeTabBtn()
    {
        // Skill and rune description panels are switched so that exactly one of them is visible.
        if(m_skillDescPanel!=null)
        {
            m_skillDescPanel.SetActive(true);
        }
        if(m_runneDescPanel!=null)
        {
            m_runneDescPanel.SetActive(false);
        }
    }
    
	/// <summary>
	/// 符文升级页面
	/// </summary>
    public void OnClickRunneUpgradeTabBtn()
    {
        if(m_skillDescPanel!=null)
        {
            m_skillDescPanel.SetActive(false);
        }
        if(m_runneDescPanel!=null)
        {
            m_runneDescPanel.SetActive(true);
        }
        if (m_runneGroup != null)
        {
            // Lets the rune group refresh for its panel each time the rune tab is opened.
            m_runneGroup.OnSwtichToGroupPanel();
        }
    }

    public void OnSelectCareer(int iIndex, string content)
    {
        // The click sound plays even when the index is out of range; an out-of-range index leaves
        // the current career unchanged.
        Singleton<AudioManager>.Instance.PlayEvent((int)EGameSound.EVENT_BUTTON_CLICK);
        if (iIndex >= 0 && iIndex < ms_comboCarreerID.Length)
        {
            m_iCurSelectCarreer = ms_comboCarreerID[iIndex];
            // A manual career change never relocates to a spell.
            ShowSkillTreeByHeroCareer(m_iCurSelectCarreer, 0);
        }
    }
    //获取升级技能（东西）需要购买的物品Id
    int GetLevelUpNeedBuyItemNo()
    {
        // Returns the item config ID the player lacks for the selected skill's next level, or 0.
        // The result is also 0 when a service, the selection, the learn record or the cost item is
        // missing, which callers treat as "go ahead and learn". Example: a cost of 5, with 3
        // owned, returns the item ID.
        int retItemNo = 0;
        //不足--》弹出获取物品弹窗
        ISkillSys skillSys = Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        IGamePropsSys propSys = Framework.GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
        if (m_skillGroup != null && skillSys != null && propSys != null)
        {
            SkillElementUI curSkillEleUI = m_skillGroup.curSelectEleUI;
            if (curSkillEleUI != null)
            {
                SkillElementData skillEleData = curSkillEleUI.SkillEleData;
                if (skillEleData != null)
                {
                    uint nextLevelSpellID = skillEleData.NextLevelSpellID();                              //下一级技能SpellId
                    bralevan.SkillLearnConfData learnConfData = skillSys.GetSkillLearnDataBySpellID(nextLevelSpellID, true);     //技能学习表记录
                    if (learnConfData != null)
                    {
                        GameProps prop = SkillLearnOrUnlockHelper.GetLearnCostItem(learnConfData);
                        if (prop != null)
                        {
                            int iHasNum = 0;
                            iHasNum = propSys.GetItemNum(prop.ItemConfigID);
                            if (iHasNum < prop.Count)
                            {
                                retItemNo = (int)prop.ItemConfigID;
                            }
                        }
                    }
                }
            }
        }
        return retItemNo;
    }

    /// <summary>
    /// 升级技能页面--升级一级技能
    /// </summary>
    public void OnClickUpgradeSkillBtn()
    {
        Singleton<AudioManager>.Instance.PlayEvent((int)EGameSound.EVENT_UI_SKILLSTREE_UPGRADESKILL);

        // Only the single-level upgrade checks the cost item; the max-level button skips this
        // check.
        int needbuyitem = GetLevelUpNeedBuyItemNo();
        if (needbuyitem == 0)
        {
            //足够--》直接升级/学习技能
            if (CanClickLearnSkillBtn())
            {
                if (m_skillGroup != null)
                {
                    EnableClickLearnSkillBtn(false);
                    // The group sends the request, and OnLearnSkillChangeHandler reopens the
                    // button when the reply arrives.
                    m_skillGroup.OnReqLearnSkill();
                }
            }
            else
            {
                IGameTextManager textMgr = Framework.GameKernel.Get<GameTextManager>(EServiceType.GameTextManager);
                if (textMgr != null)
                {
                    textMgr.ShowGameText(ENMGameTextID.TEXTID_CLICK_TOO_FAST_HINT);
                }
            }
        }
        else
        {
            //显示获取物品界面//打开获取物品界面
            IAchieveChannelSys achieveChannelSys = Framework.GameKernel.Get(EServiceType.AchieveChannelSys) as IAchieveChannelSys;
            if (achieveChannelSys != null)
            {
                // A missing item opens the item-source window for that item instead of learning,
                // and it does not touch the throttle.
                achieveChannelSys.ShowAchieveChannel(needbuyitem, 0);
            }
        }
    }

    /// <summary>
	/// 技能升级页面--升级到上限
    /// </summary>
    public void OnClickUpgradeSkillToMaxBtn()
    {
        Singleton<AudioManager>.Instance.PlayEvent((int)EGameSound.EVENT_UI_SKILLSTREE_UPGRADESKILL2);

        // Shares the skill throttle with the single-level button, so either button blocks the
        // other for one second.
        if (CanClickLearnSkillBtn())
        {
            if (m_skillGroup != null)
            {
                EnableClickLearnSkillBtn(false);
                m_skillGroup.OnReqLearnSkillMaxLevel();
            }
        }
        else
        {
            IGameTextManager textMgr = Framework.GameKernel.Get<GameTextManager>(EServiceType.GameTextManager);
            if (textMgr != null)
            {
                textMgr.ShowGameText(ENMGameTextID.TEXTID_CLICK_TOO_FAST_HINT);
            }
        }
    }

    /// <summary>
    /// 界面右上角研魂兑换按钮，打开界面-切换到研魂互换
    /// </summary>
    public void OnClickRunneExchange()
    {
        // Loads the equipment upgrade UI, and OnEquipmentLoadedByTransfer runs once it has loaded.
        Framework.Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_EquipUpgrade, OnEquipmentLoadedByTransfer);
    }

    public static void OnEquipmentLoadedByTransfer(object para, GameObject go)
    {
        if (go != null)
        {
            CyteTia.EquipUpgrade equipmentUI = go.GetComponent<CyteTia.EquipUpgrade>();
            // Switches to the DaZhao tab, then selects first-level menu index 2 on the right-hand
            // panel.
            equipmentUI.OnClickDaZhaoTab();
            DazhaoRightUI.GetInstance().ToggleMenuLevel1ByIndex(2);
        }
    }
    /// <summary>
	/// 符文界面-升级符文页面--升级符文按钮
	/// </summary>
    public void OnClickUpgradeRunneBtn()
    {
        Singleton<AudioManager>.Instance.PlayEvent((int)EGameSound.EVENT_UI_SKILLSTREE_UPGRADESKILL);
        
        //特殊符文，显示镶嵌位置需要解锁，显示到获取物品
        if (RunneEleUIGroup.iShowItemTipsItemId > 0)
        {
            Singleton<AchieveChannelSys>.Instance.ShowAchieveChannel((int)RunneEleUIGroup.iShowItemTipsItemId, 0);
            return;
        }

        if (CanClickLearnRunneBtn())
        {
            if (m_runneGroup != null)
            {
                EnableClickLearnRunneBtn(false);
                // The rune throttle is separate from the skill throttle, so learning a rune does
                // not block the skill buttons.
                m_runneGroup.OnReqLearnRunne();
            }
        }
        else
        {
            IGameTextManager textMgr = Framework.GameKernel.Get<GameTextManager>(EServiceType.GameTextManager);
            if (textMgr != null)
            {
                textMgr.ShowGameText(ENMGameTextID.TEXTID_CLICK_TOO_FAST_HINT);
            }
        }
    }

    public void OnClickSetupSkill()
    {
        Singleton<AudioManager>.Instance.PlayEvent((int)EGameSound.EVENT_UI_SKILLSTREE_UPGRADESKILL);
        // Opens the slot setup UI for the career currently shown, which may differ from the hero's
        // own job.
        SetupSkillUI.OpenUI(m_iCurSelectCarreer);
    }
}
