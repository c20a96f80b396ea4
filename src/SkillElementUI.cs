/*
 * Drives one skill entry in a skill list UI, plus static helpers for learn requirements. Init
 * copies a tree config into the element's SkillElementData, then RefreshUI sets the root, name and
 * icon and calls RefreshCommonData for the lock, grey material, level, setup flag, upgrade arrow
 * and special marker. OnNewSpellLearned and OnInstallNewSpell update only what those events
 * change. Both upgrade requests check bind silver through MoneyManager, and the learn message is
 * sent only from inside the callback passed to that check. SkillLearnOrUnlockHelper turns a learn
 * config into a red prerequisite message or its first cost item.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

public class SkillElementUI : MonoBehaviour
{
    public GameObject m_EleRoot;
    public Toggle m_Toggle;
    public Button m_Btn;
    public Image m_SkillImg;
    //技能旁边栏会提示该技能锁住的状态
    public Image m_SkillLockImg;
    public Text m_SkillName;
    //未学习时会隐藏掉该obj
    public GameObject m_SkillLevelObj;
    public Text m_SkillLevel;
    //激活的技能更换过来的会显示
    public GameObject m_SetupFlagObj;
    //判断当前技能是否已经满足学习等级了来决定是否显示"可学习的提示"
    public GameObject m_CanUpArrowObj;

    public GameObject m_SpeicalSpellObj;

    /// <summary>
    /// Created when the field is initialised, so Init can fill it without a null check; OnDestroy
    /// sets it to null, so any call that reads it after destruction throws NullReferenceException.
    /// </summary>
    SkillElementData m_stSkillData = new SkillElementData();
    public SkillElementData SkillEleData { get { return m_stSkillData; } }

    /// <summary>
    /// Drops every reference this component holds, including the skill data object.
    /// </summary>
    void OnDestroy()
    {
        m_EleRoot = null;
        m_Toggle = null;
        m_Btn = null;
        m_SkillImg = null;
        m_SkillLockImg = null;
        m_SkillName = null;
        m_SkillLevel = null;
        m_SkillLevelObj = null;
        m_SetupFlagObj = null;
        m_CanUpArrowObj = null;
        m_SpeicalSpellObj = null;
        m_stSkillData = null;
    }

    /// <summary>
    /// Every UI field is null-checked before use, so a prefab may leave any of them unassigned.
    /// </summary>
    public void ShowEleUI(bool bShow)
    {
        if (null != m_EleRoot)
            m_EleRoot.SetActive(bShow);
    }

    public void SelectEleUI()
    {
        if (null != m_Toggle)
            m_Toggle.isOn = true;
    }

    /// <summary>
    /// 初始化时，设置技能基础数据信息
    /// </summary>
    public void Init(bralevan.SkillTreeDataConf stTreeData)
    {
        m_stSkillData.Init(stTreeData);

        RefreshUI();
    }

    /// <summary>
    /// 如果是当前界面，有学习一个新的技能时候刷新界面
    /// </summary>
    public void OnNewSpellLearned(uint uiSpellNo)
    {
        if (m_stSkillData.m_uiSpellNo == uiSpellNo)
        {
            RefreshCommonData();
        }
    }

    /// <summary>
    /// 装备新的技能时，刷新该技能的装备标记
    /// </summary>
    public void OnInstallNewSpell(uint uiSpellNo, int iSlot)
    {
        // The installed spell shows its flag at once. Every other element asks its data for its
        // current slot, so an element whose slot is now negative hides its flag.
        if (null != m_SetupFlagObj)
        {
            if (m_stSkillData.m_uiSpellNo == uiSpellNo)
                m_SetupFlagObj.SetActive(true);
            else
            {
                int iCurSlot = m_stSkillData.GetSpellSetupSlot();
                m_SetupFlagObj.SetActive(iCurSlot >= 0);
            }
        }
    }

    public void OnReqUpgradeSkill()
    {
        // The cost is looked up for the next level's spell ID. If the service or the config is
        // missing, iBindSilver stays 0 and the money check still runs with that amount.
        uint uiLearnSpellID = m_stSkillData.NextLevelSpellID();

        int iBindSilver = 0;
        ISkillSys pSys = GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        if (null != pSys)
        {
            bralevan.SkillLearnConfData stLearnData = pSys.GetSkillLearnDataBySpellID(uiLearnSpellID, true);
            if (null != stLearnData)
            {
                iBindSilver = stLearnData.CostBindSilver;
            }
        }

        // uiLearnSpellID is captured by the delegate, so the request carries the ID computed
        // before the money check.
        MoneyManager.Instance.CheckMoneyIsEnough(net.EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER, iBindSilver, delegate()
        {
            // Message CS_CMD_REQ_LEARN_SKILL carries only the target spell ID; the same request is used for one
            // level and for the maximum level.
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_CMD_REQ_LEARN_SKILL, 0u);
            msg.stBody.stRequestLearnSkill.dwSpellID = uiLearnSpellID;
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        });
    }

    public void OnReqUpgradeToMaxSkill()
    {
        // Unlike OnReqUpgradeSkill, both the target ID and the total cost come straight from the
        // skill data, not from the learn config.
        uint uiLearnSpellID = m_stSkillData.MaxCanLearnSpellID();
        int iBindSilver = m_stSkillData.GetLearnMaxLevelCost();

        MoneyManager.Instance.CheckMoneyIsEnough(net.EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER, iBindSilver, delegate ()
       {
           net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_CMD_REQ_LEARN_SKILL, 0u);
           msg.stBody.stRequestLearnSkill.dwSpellID = uiLearnSpellID;
           NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
       });
    }

    void RefreshUI()
    {
        ShowEleUI(true);

        if (null != m_SkillName)
            m_SkillName.text = m_stSkillData.m_strSpellName;
        // Without a sprite for this spell number, the icon is cleared and its object hidden, not
        // left showing the previous sprite.
        if (null != m_SkillImg)
        {
            Sprite skillIcon = SkillSys.GetSkillImgaeBySpellNo(m_stSkillData.m_uiSpellNo);
            if (null != skillIcon)
            {
                m_SkillImg.gameObject.SetActive(true);
                m_SkillImg.sprite = skillIcon;
            }
            else
            {
                m_SkillImg.sprite = null;
                m_SkillImg.gameObject.SetActive(false);
            }
        }

        RefreshCommonData();
    }

    /// <summary>
    /// 刷新公共数据处理
    /// </summary>
    void RefreshCommonData()
    {
        // Both flags are read once and reused below, so every widget in one refresh reflects the
        // same state.
        bool bLock = m_stSkillData.IsSpellLocked();
        bool bLearned = m_stSkillData.IsSpellLearned();

        if (null != m_SkillLockImg)
            m_SkillLockImg.gameObject.SetActive(bLock);//锁定状态的话，显示锁定图标

        if (null != m_SkillImg)
        {
            // Locking swaps the icon's material between the gray and normal materials from
            // PublicResource.
            if (bLock)
                UI_Utl.SetButtonGrey(m_SkillImg.gameObject, true, PublicResource.data.SkillGrayMaterial);
            else
                UI_Utl.SetButtonGrey(m_SkillImg.gameObject, false, PublicResource.data.SkillNormalMaterial);
        }
          

        if (null != m_SkillLevelObj)
        {
            m_SkillLevelObj.SetActive(bLearned);//没有学习的话，隐藏掉等级显示
            if (null != m_SkillLevel)
            {
                // The level text is written only for learned skills. When unlearned, the old text
                // stays, but its parent object is hidden.
                if (bLearned)
                    m_SkillLevel.text = m_stSkillData.CurLearnedSpellLevel().ToString();
            }
        }

        if (null != m_SetupFlagObj)
        {
            int iSetupSlot = m_stSkillData.GetSpellSetupSlot();
            // Special skills never show the setup flag, even when installed; they show
            // m_SpeicalSpellObj instead.
            m_SetupFlagObj.SetActive(iSetupSlot >= 0 && !m_stSkillData.m_bSpecialSkill);
        }

        if (null != m_CanUpArrowObj)
        {
            bool bForbidLearn = m_stSkillData.ForbidLearnNextSpell();
            // The arrow appears only when neither the per-level check nor the element-wide
            // m_bForbidLearnSkill forbids learning.
            m_CanUpArrowObj.SetActive(!bForbidLearn && !m_stSkillData.m_bForbidLearnSkill);
        }

        if (null != m_SpeicalSpellObj)
        {
            m_SpeicalSpellObj.SetActive(m_stSkillData.m_bSpecialSkill);
        }
    }
}

public class SkillLearnOrUnlockHelper
{
    /// <summary>
    /// 获取玩家满足学习要求的描述，满足返回NULL
    /// </summary>
    public static string GetPreSpellOrRunneDesc(bralevan.SkillLearnConfData stLearnConfData)
    {
        string strName = null;
        ISkillSys pSys = GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        if (null != pSys && null != stLearnConfData)
        {
            // Entries are checked in array order and a 0 entry is skipped, so only the first unmet
            // prerequisite is reported.
            for (int i = 0; i < stLearnConfData.PreLearnSpellID.Length; i++)
            {
                if (0 == stLearnConfData.PreLearnSpellID[i])
                    continue;

                uint uiSpellNo = SkillSys.GetSpellNoBySpellID(stLearnConfData.PreLearnSpellID[i]);
                uint uiRunneNo = SkillSys.GetRunneNoBySpellID(stLearnConfData.PreLearnSpellID[i]);
                // A runne number of 0 marks a plain spell prerequisite; otherwise the entry is
                // checked as a runne of that spell.
                if (0 == uiRunneNo)
                {
                    uint uiLevel = SkillSys.GetSpellLevelBySpellID(stLearnConfData.PreLearnSpellID[i]);
                    SkillBaseData pBaseData = pSys.GetSkillBaseDataBySkillID(stLearnConfData.PreLearnSpellID[i]);
                    // An entry with no base data is skipped, so it counts as satisfied and cannot
                    // block learning.
                    if (null == pBaseData)
                        continue;
                    
                    uint uiplayerSpellLevel = pSys.GetLearnSpellLevelBySpellNo(uiSpellNo);
                    // Unmet when the spell is not learned or the required level is above the
                    // player's. The text shows uiLevel + 1, so a config level of 2 is shown as 3.
                    if (!pSys.SpellLearned(uiSpellNo) || uiLevel > uiplayerSpellLevel)
                    {
                        strName = string.Format("<color=red>需{0}{1}級</color>", pBaseData.strSpellName, uiLevel + 1);
                        break;
                    }
                }
                else
                {
                    uint uiLevel = SkillSys.GetRunneLevelBySpellID(stLearnConfData.PreLearnSpellID[i]);
                    RunneBaseData pBaseData = pSys.GetRunneBaseDataBySpellNoAndRunneNo(uiSpellNo, uiRunneNo);
                    if (null == pBaseData)
                        continue;
                    
                    uint uiplayerRunneLevel = pSys.GetLearnRunneLevel(uiSpellNo, uiRunneNo);
                    if (!pSys.RunneLearned(uiSpellNo, uiRunneNo) || uiLevel > uiplayerRunneLevel)
                    {
                        strName = string.Format("<color=red>需{0}{1}級</color>", pBaseData.strRunneName, uiLevel + 1);
                        break;
                    }
                }
            }
        }

        // Null when the service or config is missing, or when every prerequisite is met.
        return strName;
    }

    /// <summary>
    /// Returns only the first cost entry with a nonzero item number that builds, with its count set
    /// from the config. Entries that fail to build are passed over. The result is null when none
    /// qualifies.
    /// </summary>
    public static GameProps GetLearnCostItem(bralevan.SkillLearnConfData stLearnConfData)
    {
        GameProps stProps = null;
        IGamePropsSys pSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
        if (null != pSys && null != stLearnConfData)
        {
            for (int i = 0; i < stLearnConfData.CostItem.Length; i++ )
            {
                if (0 != stLearnConfData.CostItem[i].CostItemNo)
                {
                    stProps = pSys.BuildGameProps((uint)stLearnConfData.CostItem[i].CostItemNo);
                    if (null != stProps)
                    {
                        stProps.Count = stLearnConfData.CostItem[i].CostItemCount;
                        break;
                    }
                }
            }
        }
        return stProps; 
    }
}
