/*
 * Drives a skill-loadout screen with a row of equip slots and a pool of skills that are not yet
 * equipped. OpenUI asks the UI service to load the dialog and passes the career through the load
 * callback into SetCareer. Start then builds both groups for that career and keeps the installed
 * spell IDs as a snapshot. Clicks from either group go through one handler that remembers the
 * previous click: a first click selects an element, and a click in the other group swaps the skill
 * into the slot and requests its installation. CloseDlg re-sends the snapshot when it differs from
 * what the skill service reports, and SkillElementData separately derives IDs, levels, costs and
 * tips for one skill-tree entry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CyteTia;
using bralevan;

public class SetupSkillUI : MonoBehaviour
{
    /// <summary>
    /// Equip slots; an element's index here is the slot index that DoSetupNewSkill passes to the
    /// install request.
    /// </summary>
    public SkillSetupSlotGroup m_slots;
    /// <summary>
    /// Skill pool; an element's index matches the entry's position in GetSpellLearnListByCareer, so
    /// Init and the click handlers address the same element.
    /// </summary>
    public SkillSetupSlotGroup m_skills;

    /// <summary>
    /// Stays -1 until SetCareer runs, and Start reads it, so the career has to be set before Start
    /// or -1 is used.
    /// </summary>
    int m_iCarreer = -1;

	/// <summary>
	/// Records which group the pending first click of a swap came from.
	/// </summary>
	enum enmClickType
	{
		eClickNone,
		eClickSlot,
		eClickSkill,
	}

    /// <summary>
    /// Together with m_iPreClickIndex, this holds the first click of a two-click swap until
    /// ClearMode resets both.
    /// </summary>
    enmClickType m_ePreClickType = enmClickType.eClickNone;
    int m_iPreClickIndex = -1;
    /// <summary>
    /// Spell IDs per slot, read in Start and overwritten by each install that DoSetupNewSkill
    /// sends; CloseDlg compares it against the service.
    /// </summary>
    uint[] m_CurSkillSetupInfo = null;

    /// <summary>
    /// Load callback for OpenUI; para is the boxed career int, so the unboxing cast throws if
    /// anything else is passed.
    /// </summary>
    static void OnSetupSkillUILoaded(object para, GameObject go)
    {
        if (go == null)
        {
            return;
        }
        SetupSkillUI dialog = go.GetComponent<SetupSkillUI>();
        if (dialog != null)
        {
            int iCareer = (int)para;
            dialog.SetCareer(iCareer);
        }
    }

    /// <summary>
    /// Boxes the career so it reaches OnSetupSkillUILoaded as para; without the UI service nothing
    /// is loaded.
    /// </summary>
    public static void OpenUI(int iCareer)
    {
        IUISys pUISys = CyteTia.Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
        if (pUISys != null)
        {
            pUISys.ReqLoadUI(UIID.UIID_SetupSkillUI, OnSetupSkillUILoaded, ((object)iCareer));
        }
    }

    /// <summary>
    /// Builds both element lists before Start's Init fills them. Pool entries are all hidden here
    /// because Init only shows those it refreshes, so entries beyond the learn list or already
    /// installed stay hidden.
    /// </summary>
    void Awake()
    {
        if (m_slots != null)
        {
            m_slots.Init(OnClickSlotHandler);
        }
        if (m_skills != null)
        {
            m_skills.Init(OnClickSkillHandler);
            //初始化之后隐藏全部技能 

            int ctn = m_skills.GetSlotCount();
            for (int iIndex = 0; iIndex < ctn; ++iIndex)
            {
                SetupSlotElementUI ele = m_skills.GetSlotEle(iIndex);
                if (ele != null)
                {
                    ele.Show(false);
                }
            }
        }
    }
    
	/// <summary>
	/// Init must run before the snapshot read, and both use m_iCarreer as set by SetCareer.
	/// </summary>
	void Start ()
    {
        Init(m_iCarreer);
        ISkillSys SkillSys = CyteTia.Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        if (SkillSys != null)
        {
            m_CurSkillSetupInfo = SkillSys.GetCurInstallSkill(m_iCarreer);
        }
    }

    /// <summary>
    /// Nulls the groups so the click handlers' null checks return early if they fire afterwards.
    /// </summary>
    void OnDestroy()
    {
        if (m_slots != null)
        {
            m_slots.OnDestroy();
            m_slots = null;
        }
        if (m_skills != null)
        {
            m_skills.OnDestroy();
            m_skills = null;
        }

        m_CurSkillSetupInfo = null;
    }

    public void SetCareer(int iCareer)
    {
        m_iCarreer = iCareer;
    }
    
    /// <summary>
    /// The dialog is destroyed first, then the snapshot is compared slot by slot over the shorter
    /// of the two arrays. Comparison uses spell numbers only, so a slot that differs just in level
    /// does not trigger a resend. Nothing is sent when the snapshot is null because Start found no
    /// skill service.
    /// </summary>
    public void CloseDlg()
    {
        IUISys pUISys = CyteTia.Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
        if (pUISys != null)
        {
            pUISys.DestroyUI(UIID.UIID_SetupSkillUI);
        }

        ISkillSys SkillSys = CyteTia.Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        if (SkillSys != null && m_CurSkillSetupInfo != null)
        {
            bool bResetInfo = false;
            uint[] CurSkillSetupInfo = SkillSys.GetCurInstallSkill(m_iCarreer);
            if (CurSkillSetupInfo != null)
            {
                for (int i = 0; i < m_CurSkillSetupInfo.Length && i < CurSkillSetupInfo.Length; i++)
                {
                    uint SpellNo = CyteTia.SkillSys.GetSpellNoBySpellID(m_CurSkillSetupInfo[i]);
                    uint CurSpellNo = CyteTia.SkillSys.GetSpellNoBySpellID(CurSkillSetupInfo[i]);
                    if (SpellNo != CurSpellNo)
                    {
                        bResetInfo = true;
                        break;
                    }
                }
            }

            if (bResetInfo)
            {
                SkillSys.ReqInstallSkill(m_CurSkillSetupInfo);
            }
        }
    }

    /// <summary>
    /// Builds both groups from the skill service: slots get their installed spells and lock states,
    /// and the pool shows learned-list entries that are not installed.
    /// </summary>
    void Init(int iCareer)
    {
        ISkillSys SkillSys = CyteTia.Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);

        //初始化脚本中的技能装备槽
        if (m_slots != null)
        {
            int slotCtner = 0;
            int ctn = m_slots.GetSlotCount();
            for (int iIndex = 0; iIndex < ctn; ++iIndex)
            {
                SetupSlotElementUI ele = m_slots.GetSlotEle(iIndex);
                if (ele == null)
                {
                    continue;
                }
                ele.Show(true);
                // A spell ID of 0 is treated as an empty slot; empty slots are refreshed as locked
                // and may be unlocked below.
                uint SpellID = SkillSys == null ? 0 : SkillSys.GetInstallSkillIDBySlot(iCareer, iIndex);
                uint SpellNo = CyteTia.SkillSys.GetSpellNoBySpellID(SpellID);
                if (SpellID != 0)
                {
                    // Slot 0 with a spell is refreshed as locked, so clicks on it are ignored and
                    // its icon is greyed, but it still counts as filled.
                    ele.Refresh(iIndex == 0 ? false : true, SpellNo);//第一个槽用来放武器专精技能，不受是否开锁限制
                    ++slotCtner;
                }
                else
                {
                    ele.Refresh(false, SpellNo);
                }
            }

            List<uint> stList = SkillSys == null ? null : SkillSys.GetLearnedSkillListByCareer(iCareer);
            if (slotCtner < m_slots.GetSlotCount() && stList != null)
            {
                // Worked example: 4 learned skills and 2 filled slots give 4 - 2 + 1 = 3 calls.
                // Each PickAnSlotUnlock call unlocks every locked empty slot, so the count only decides
                // whether it runs at all. It runs zero times when the learned list is more than
                // one shorter than the filled count.
                int listCtn = stList.Count - slotCtner + 1;//Slot有1个已经开放所以要加1
                for (int i = 0; i < listCtn; ++i) 
                {
                    m_slots.PickAnSlotUnlock();
                }
            }
        }
        
        //初始化脚本中的技能池
        int skillCtner = 0;
        // This list is only non-null when SkillSys is, so the service calls inside the loop always
        // have a service.
        List<SkillTreeDataConf> stList2 = SkillSys == null ? null : SkillSys.GetSpellLearnListByCareer(iCareer);
        if (m_skills != null && stList2 != null)
        {
            for (int iIndex = 0; iIndex < stList2.Count; ++iIndex)
            {
                // A null entry gives 0 here and is skipped below.
                uint SpellID = stList2[iIndex] == null ? 0 : SkillSys.GetInstallSkillIDBySkillNo(iCareer, stList2[iIndex].SpellNo);
                // Installed skills are skipped and keep the hidden state from Awake, while
                // unlearned ones are shown locked and cannot be selected.
                if (SpellID == 0 && stList2[iIndex] != null)
                {
                    bool bLearned = SkillSys.SpellLearned(stList2[iIndex].SpellNo);
                    SetupSlotElementUI ele = m_skills.GetSlotEle(iIndex);
                    if (ele != null)
                    {
                        ele.Show(true);
                        ele.Refresh(bLearned, stList2[iIndex].SpellNo);
                    }

                    ++skillCtner;
                }
            }
        }
    }

    /// <summary>
    /// Resets highlights in both groups and forgets the pending click, so the next click starts a
    /// new swap.
    /// </summary>
    void ClearMode()
    {
        if (m_slots != null)
        {
            m_slots.ClearMode();
        }
        if (m_skills != null)
        {
            m_skills.ClearMode();
        }
        m_ePreClickType = enmClickType.eClickNone;
        m_iPreClickIndex = -1;
    }

    /// <summary>
    /// Swaps a pool skill into a slot. An install request goes out only for a learned skill, with
    /// an ID built from the spell number and learned level. The slot's previous spell moves into
    /// the pool element, or that element is hidden when the slot was empty. Example: slot 2 is
    /// empty and pool 5 holds a learned spell; the install is requested, slot 2 shows the spell,
    /// pool 5 is hidden, and snapshot entry 2 becomes the new ID.
    /// </summary>
    void DoSetupNewSkill(int iSlotIndex, int iSkillIndex)
    {
        // Runs before the refreshes so no select or replace overlay is left on the swapped
        // elements.
        ClearMode();
        SetupSlotElementUI slot = m_slots == null ? null : m_slots.GetSlotEle(iSlotIndex);
        SetupSlotElementUI skill = m_skills == null ? null : m_skills.GetSlotEle(iSkillIndex);
        if (slot == null || skill == null)
        {
            return;
        }
        uint slotOldID = slot.SpellNo;
        uint skillID = skill.SpellNo;
        uint skillSpeID = 0;
        ISkillSys SkillSys = CyteTia.Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        if (SkillSys != null && SkillSys.SpellLearned(skillID))
        {
            uint SpellLevel = SkillSys.GetLearnSpellLevelBySpellNo(skillID);
            skillSpeID = CyteTia.SkillSys.BuildSpellID(skillID, SpellLevel, 0, 0);
            SkillSys.ReqInstallSkill(skillSpeID, iSlotIndex);
        }
        slot.Refresh(true, skillID);
        if (slotOldID != 0)
        {
            skill.Show(true);
            skill.Refresh(true, slotOldID);
        }
        else
        {
            skill.Show(false);
        }

        if (m_CurSkillSetupInfo != null)
        {
            // Only a sent install updates the snapshot, and the index check keeps out slots beyond
            // the array's length.
            if (skillSpeID > 0 && iSlotIndex >=0 && iSlotIndex < m_CurSkillSetupInfo.Length)
            {
                m_CurSkillSetupInfo[iSlotIndex] = skillSpeID;
            }
        }
    }

    /// <summary>
    /// Two-click state machine. A click in the same group as the pending one, or with none pending,
    /// selects the element if unlocked and puts the other group in replace mode; a locked one
    /// clears everything. A click in the other group on an unlocked element swaps. Example: slot 1
    /// then pool 3, or pool 3 then slot 1, both call DoSetupNewSkill(1, 3).
    /// </summary>
    void OnClickSlotEleHandler(enmClickType eClickType, int iIndex)
    {
        if (m_slots == null || m_skills == null)
        {
            return;
        }
        SkillSetupSlotGroup pClickGroup = null, pCompareGroup = null;
        if (eClickType == enmClickType.eClickSlot)
        {
            pClickGroup = m_slots;
            pCompareGroup = m_skills;
        }
        else
        {
            pClickGroup = m_skills;
            pCompareGroup = m_slots;
        }
        if (m_ePreClickType == eClickType || m_ePreClickType == enmClickType.eClickNone)
        {
            if (!pClickGroup.IsLockSlot(iIndex))
            {
                pClickGroup.SelectMode(iIndex);
                pCompareGroup.ReplaceMode();
                m_ePreClickType = eClickType;
                m_iPreClickIndex = iIndex;
            }
            else
            {
                ClearMode();
            }
        }
        else
        {
            // A locked second click does nothing, so the pending selection and its highlights
            // remain.
            if (!pClickGroup.IsLockSlot(iIndex))
            {
                if (eClickType == enmClickType.eClickSlot)
                {
                    DoSetupNewSkill(iIndex, m_iPreClickIndex);
                }
                else
                {
                    DoSetupNewSkill(m_iPreClickIndex, iIndex);
                }
            }
        }
    }

    /// <summary>
    /// index is the list position bound in SkillSetupSlotGroup.Init; btn is not read.
    /// </summary>
    void OnClickSlotHandler(int index, Button btn)
    {
        OnClickSlotEleHandler(enmClickType.eClickSlot, index);
    }

    void OnClickSkillHandler(int index, Button btn)
    {
        OnClickSlotEleHandler(enmClickType.eClickSkill, index);
    }
}

/// <summary>
/// Serializable so Unity can show and assign m_slotRoot as part of SetupSkillUI in the inspector.
/// </summary>
[System.Serializable]
public class SkillSetupSlotGroup
{
    public GameObject m_slotRoot;

    /// <summary>
    /// Holds only children that carry SetupSlotElementUI, in child order. Example: children [no
    /// component, B, C] give B index 0 and C index 1, and those are the indices passed to the click
    /// handler.
    /// </summary>
    List<SetupSlotElementUI> m_slotlist = new List<SetupSlotElementUI>();

    public int GetSlotCount()
    {
        return m_slotlist.Count;
    }

    public SetupSlotElementUI GetSlotEle(int iSlot)
    {
        if (iSlot >= 0 && iSlot < m_slotlist.Count)
        {
            return m_slotlist[iSlot];
        }
        return null;
    }

    /// <summary>
    /// Each call appends to the list and binds buttons again, so it runs once per group, from
    /// Awake.
    /// </summary>
    public void Init(CyteTia.UI_Utl.OnButtonClickDelegate _onClickHandler)
    {
        if (m_slotRoot != null)
        {
            for (int i = 0; i < m_slotRoot.transform.childCount; ++i)
            {
                Transform child = m_slotRoot.transform.GetChild(i);
                SetupSlotElementUI slotEle = child == null ? null : child.GetComponent<SetupSlotElementUI>();
                if (slotEle != null)
                {
                    m_slotlist.Add(slotEle);
                    // Count-1 is the index the new element just took, and it is what the click
                    // delegate receives.
                    CyteTia.UI_Utl.SetButtonFunc(slotEle.m_btn, m_slotlist.Count-1, _onClickHandler);
                }
            }
        }
    }

    /// <summary>
    /// One call unlocks every locked, empty element. Elements holding a spell stay locked, so a
    /// locked slot 0 with its spell is untouched. A second call finds nothing to change.
    /// </summary>
    public void PickAnSlotUnlock()
    {
        for (int i = 0; i < m_slotlist.Count; ++i)
        {
            if (m_slotlist[i] != null && m_slotlist[i].IsSlotLock && m_slotlist[i].SpellNo == 0)
            {
                m_slotlist[i].Show(true);
                m_slotlist[i].Refresh(true, 0);
            }
        }
    }

    /// <summary>
    /// An index outside the list reads as unlocked.
    /// </summary>
    public bool IsLockSlot(int iIndex)
    {
        bool bRet = false;
        SetupSlotElementUI ele = GetSlotEle(iIndex);
        if (ele != null)
        {
            bRet = ele.IsSlotLock;
        }
        return bRet;
    }

    /// <summary>
    /// Locked elements ignore this through their own lock check.
    /// </summary>
    public void ReplaceMode()
    {
        for (int i = 0; i < m_slotlist.Count; ++i)
        {
            if (m_slotlist[i] != null)
            {
                m_slotlist[i].SetReplaceMode();
            }
        }
    }

    /// <summary>
    /// Returns true only when the chosen element is unlocked and shows its select overlay; all
    /// other elements are cleared.
    /// </summary>
    public bool SelectMode(int iIndex)
    {
        bool bhasEnableReplace = false;
        for (int i = 0; i < m_slotlist.Count; ++i)
        {
            if (m_slotlist[i] != null)
            {
                if (iIndex == i)
                {
                    bhasEnableReplace = m_slotlist[i].SetSelectMode();
                }
                else
                {
                    m_slotlist[i].ClearMode();
                }
            }
        }

        return bhasEnableReplace;
    }

    public void ClearMode()
    {
        for (int i = 0; i < m_slotlist.Count; ++i)
        {
            if (m_slotlist[i] != null)
            {
                m_slotlist[i].ClearMode();
            }
        }
    }

    /// <summary>
    /// Drops the root and every element reference; the list itself is nulled too.
    /// </summary>
    public void OnDestroy()
    {
        m_slotRoot = null;
        if (m_slotlist != null)
        {
            for (int i = 0; i < m_slotlist.Count; ++i)
            {
                m_slotlist[i] = null;
            }
            m_slotlist = null;
        }
    }
}

public class SetupSlotElementUI : MonoBehaviour
{
    public GameObject m_rootObj;
    /// <summary>
    /// Locking happens through Refresh; m_bSlotLock, not the button state, is what the click
    /// handler checks.
    /// </summary>
    public Button m_btn;//状态为锁定的情况下无法点击
    public Image m_skillImg;
    public Image m_skillLockImg;
    public Image m_skillSelectImg;
    public Image m_skillReplaceImg;
    public GameObject m_skillLevelOjb;
    public Text m_skillLevelText;

    /// <summary>
    /// Starts locked, so an element stays unclickable for selection until Refresh enables it.
    /// </summary>
    private bool m_bSlotLock = true;
    /// <summary>
    /// 0 means the element holds no spell.
    /// </summary>
    private uint m_uiSpellNo = 0;

    public bool IsSlotLock
    {
        get
        {
            return m_bSlotLock;
        }
    }
    public uint SpellNo
    {
        get
        {
            return m_uiSpellNo;
        }
    }

    void OnDestroy()
    {
        m_rootObj = null;
        m_btn = null;
        m_skillImg = null;
        m_skillLockImg = null;
        m_skillSelectImg = null;
        m_skillReplaceImg = null;
        m_skillLevelOjb = null;
        m_skillLevelText = null;
    }

    public void Show(bool bShow)
    {
        if (m_rootObj != null)
        {
            m_rootObj.SetActive(bShow);
        }
    }

    /// <summary>
    /// Every overlay is reset first, so any select or replace highlight is removed. The icon and
    /// level appear only for a nonzero spell. The level shows only when the element is enabled and
    /// a level text exists. The shown level is the learned level plus one, or 0 if not learned.
    /// Example: learned level 2 is shown as "3".
    /// </summary>
    public void Refresh(bool bSlotEnable, uint uiSpellNo)
    {
        m_bSlotLock = !bSlotEnable;
        m_uiSpellNo = uiSpellNo;

        if (m_skillLockImg != null)
        {
            m_skillLockImg.gameObject.SetActive(m_bSlotLock);
        }
        if (m_skillImg != null)
        {
            m_skillImg.gameObject.SetActive(false);
        }
        if (m_skillSelectImg != null)
        {
            m_skillSelectImg.gameObject.SetActive(false);
        }
        if (m_skillReplaceImg != null)
        {
            m_skillReplaceImg.gameObject.SetActive(false);
        }

        if (m_skillLevelOjb != null)
        {
            m_skillLevelOjb.gameObject.SetActive(false);
        }

        if (uiSpellNo > 0)
        {
            if (bSlotEnable && m_skillLevelText != null)
            {
                if (m_skillLevelOjb != null)
                {
                    m_skillLevelOjb.gameObject.SetActive(true);
                }
                uint uiLevel = 0;
                ISkillSys SkillSys = CyteTia.Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
                if (SkillSys.SpellLearned(m_uiSpellNo))
                {
                    uiLevel = SkillSys.GetLearnSpellLevelBySpellNo(m_uiSpellNo);
                    uiLevel++;//spell的level从0开始，但是策划理解skill的等级从1开始
                }


                m_skillLevelText.text = uiLevel.ToString();
            }
            if (m_skillImg != null)
            {
                Sprite sprite = CyteTia.SkillSys.GetSkillImgaeBySpellNo(m_uiSpellNo); 
                if (sprite != null)
                {
                    m_skillImg.gameObject.SetActive(true);
                    m_skillImg.sprite = sprite;
                    // A locked element with a spell shows its icon greyed with the shared skill
                    // material.
                    if (m_bSlotLock)
                    {
                        CyteTia.UI_Utl.SetButtonGrey(m_skillImg.gameObject, true, CyteTia.PublicResource.data.SkillGrayMaterial);
                    }
                }
            }
        }
    }

    /// <summary>
    /// A locked element keeps its overlays and returns false.
    /// </summary>
    public bool SetSelectMode()
    {
        if (m_bSlotLock)
        {
            return false;
        }

        if (m_skillSelectImg != null)
        {
            m_skillSelectImg.gameObject.SetActive(true);
        }
        if (m_skillReplaceImg != null)
        {
            m_skillReplaceImg.gameObject.SetActive(false);
        }

        return true;
    }

    /// <summary>
    /// A locked element keeps its overlays unchanged.
    /// </summary>
    public void SetReplaceMode()
    {
        if (m_bSlotLock)
        {
            return;
        }

        if (m_skillSelectImg != null)
        {
            m_skillSelectImg.gameObject.SetActive(false);
        }
        if (m_skillReplaceImg != null)
        {
            m_skillReplaceImg.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Locked elements are skipped, so their overlays stay as Refresh left them.
    /// </summary>
    public void ClearMode()
    {
        if (m_bSlotLock)
        {
            return;
        }

        if (m_skillSelectImg != null)
        {
            m_skillSelectImg.gameObject.SetActive(false);
        }
        if (m_skillReplaceImg != null)
        {
            m_skillReplaceImg.gameObject.SetActive(false);
        }
    }
}

/// <summary>
/// Data for one skill-tree entry, with derived spell IDs, levels, costs and tips that other screens
/// read.
/// </summary>
public class SkillElementData
{
    public bool m_bSpecialSkill = false;//是武器的专用技能吗？
    public bool m_bForbidLearnSkill = false;//是禁止习得的技能吗？
    public uint m_uiSpellNo = 0;
    /// <summary>
    /// Set only when the skill is installed, from the installed spell ID; 0 otherwise.
    /// </summary>
    public uint m_uiRunneNo = 0;
    /// <summary>
    /// Filled from the base data's weapon type and used as the career in installed-skill lookups.
    /// </summary>
    public int m_iCareer = 0;
    public string m_strSpellName = string.Empty;
    public string m_strSpellBrief = string.Empty;
    public string m_strSpellDesc = string.Empty;
    public SkillTreeDataConf m_strTreeData = null;

    /// <summary>
    /// Reads names, flags and weapon type from the base data, then looks up the installed spell to
    /// get its rune number. Nothing is set without the service or tree data. ForbidLearn counts
    /// only when it equals 1.
    /// </summary>
    public void Init(SkillTreeDataConf stTreeData)
    {
        ISkillSys SkillSys = CyteTia.Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        if (SkillSys != null && stTreeData != null)
        {
            m_uiSpellNo = stTreeData.SpellNo;
            m_strTreeData = stTreeData;
            m_bForbidLearnSkill = (stTreeData.ForbidLearn == 1 ? true : false);
            CyteTia.SkillBaseData BaseData = SkillSys.GetSkillBaseDataBySpellNo(m_uiSpellNo);
            if (BaseData != null)
            {
                m_bSpecialSkill = BaseData.m_bSpecialSkill;
                m_iCareer = BaseData.iWeaponType;
                m_strSpellName = BaseData.strSpellName;
                m_strSpellBrief = BaseData.strSpellBrief;
                m_strSpellDesc = BaseData.strSpellDesc;
            }

            uint installedSkillID = SkillSys.GetInstallSkillIDBySkillNo(m_iCareer, m_uiSpellNo);
            if (installedSkillID != 0)
            {
                m_uiRunneNo = CyteTia.SkillSys.GetRunneNoBySpellID(installedSkillID);
            }
        }
    }

    /// <summary>
    /// Uses the learned rune variant when the stored rune is learned, and otherwise the spell at
    /// its current learned level.
    /// </summary>
    public uint CurSkillID()
    {
        ISkillSys SkillSys = CyteTia.Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        if (SkillSys != null && SkillSys.RunneLearned(m_uiSpellNo, m_uiRunneNo))
        {
            return SkillSys.GetLearnSpellIDBySpellAndRunneNo(m_uiSpellNo, m_uiRunneNo);
        }        
        
        return CurLevelSpellID();
    }

    //true = 不可习得 false = 可以习得
    public bool IsSpellLocked()
    {
        ISkillSys SkillSys = CyteTia.Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        // Queries with the level-0 ID and reports locked when there is no service.
        return SkillSys != null ? SkillSys.GetSkillLockState(SpellIDWithoutLevel(), true) : true;
    }

    public bool IsSpellLearned()
    {
        ISkillSys SkillSys = CyteTia.Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        return SkillSys == null ? false : SkillSys.SpellLearned(m_uiSpellNo);
    }

    //true = 禁止学习  false = 可以学习
    public bool ForbidLearnNextSpell()
    {
        ISkillSys SkillSys = CyteTia.Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        // Unlike IsSpellLocked, this reports not forbidden when there is no service.
        return SkillSys == null ? false : SkillSys.GetSkillLockState(NextLevelSpellID(), true);
    }

    public int GetSpellSetupSlot()
    {
        ISkillSys SkillSys = CyteTia.Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        return SkillSys == null ? -1 : SkillSys.GetSkillInstalledSlotBySpellNo(m_iCareer, m_uiSpellNo);
    }

    /// <summary>
    /// True only when the skill is installed for the given career and its rune number equals the
    /// stored one; a stored rune of 0 is always false.
    /// </summary>
    public bool IsRunneSetup(int iCareer)
    {
        if (m_uiRunneNo == 0)
        {
            return false;
        }

        ISkillSys SkillSys = CyteTia.Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        if (SkillSys != null)
        {
            uint SpellID = SkillSys.GetInstallSkillIDBySkillNo(iCareer, m_uiSpellNo);
            if (SpellID != 0)
            {
                uint curRuneNo = CyteTia.SkillSys.GetRunneNoBySpellID(SpellID);
                return (curRuneNo == m_uiRunneNo ? true : false);
            }
        }

        return false;
    }

    public uint SpellIDWithoutLevel()
    {
        return CyteTia.SkillSys.BuildSpellID(m_uiSpellNo, 0, 0, 0);
    }

    /// <summary>
    /// A learned spell gives level+1 and an unlearned one gives level 0, its first level; without a
    /// service it returns 0.
    /// </summary>
    public uint NextLevelSpellID()
    {
        ISkillSys SkillSys = CyteTia.Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        if (SkillSys != null)
        {
            if (SkillSys.SpellLearned(m_uiSpellNo))
            {
                uint SpellLevel = SkillSys.GetLearnSpellLevelBySpellNo(m_uiSpellNo);
                return CyteTia.SkillSys.BuildSpellID(m_uiSpellNo, SpellLevel+1, 0, 0);
            }

            return CyteTia.SkillSys.BuildSpellID(m_uiSpellNo, 0, 0, 0);
        }
        return 0;
    }

    /// <summary>
    /// Does not check whether the spell is learned and uses whatever level the service reports.
    /// </summary>
    public uint CurLevelSpellID()
    {
        ISkillSys SkillSys = CyteTia.Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        if (SkillSys != null)
        {
            uint SpellLevel = SkillSys.GetLearnSpellLevelBySpellNo(m_uiSpellNo);
            return CyteTia.SkillSys.BuildSpellID(m_uiSpellNo, SpellLevel, 0, 0);
        }
        return 0;
    }

    public uint MaxCanLearnSpellID()
    {
        ISkillSys SkillSys = CyteTia.Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        if (SkillSys != null)
        {
            uint SpellLevel = SkillSys.SpellOrRunneMaxCanLearnLevel(m_uiSpellNo, 0);
            return CyteTia.SkillSys.BuildSpellID(m_uiSpellNo, SpellLevel, 0, 0);
        }
        return 0;
    }

    /// <summary>
    /// Sums CostBindSilver from the next level up to the maximum learnable level, inclusive.
    /// Example: learned level 1 and max 4 sum levels 2, 3 and 4. An unlearned spell starts at 0.
    /// Missing learn data adds nothing, and a start above the max gives 0.
    /// </summary>
    public int GetLearnMaxLevelCost()
    {
        int Cost = 0;
        ISkillSys SkillSys = CyteTia.Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        if (SkillSys != null)
        {
            uint Level = SkillSys.SpellLearned(m_uiSpellNo) ? SkillSys.GetLearnSpellLevelBySpellNo(m_uiSpellNo) + 1 : 0;
            uint MaxLevel = SkillSys.SpellOrRunneMaxCanLearnLevel(m_uiSpellNo, 0);
            for (uint i = Level; i <= MaxLevel; ++i)
            {
                uint LearnSpellID = CyteTia.SkillSys.BuildSpellID(m_uiSpellNo, i, 0, 0);
                bralevan.SkillLearnConfData SkillLearnData = SkillSys.GetSkillLearnDataBySpellID(LearnSpellID, true);
                if (SkillLearnData != null)
                {
                    Cost += SkillLearnData.CostBindSilver;
                }
            }
        }

        return Cost;
    }

    public string CurLevelSpellTips()
    {
        ISkillSys SkillSys = CyteTia.Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        if (SkillSys != null)
        {
            uint CurSpellID = CurLevelSpellID();
            return SkillSys.GetSkillLearnTips(CurSpellID, CurSpellID, m_strSpellDesc);
        }
        return m_strSpellDesc;
    }

    public string NextLevelSpellTips()
    {
        ISkillSys SkillSys = CyteTia.Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        if (SkillSys != null)
        {
            uint NextSpellID = NextLevelSpellID();
            return SkillSys.GetSkillLearnTips(NextSpellID, NextSpellID, m_strSpellDesc);
        }
        return m_strSpellDesc;
    }

	public uint CurLearnedSpellLevel()
	{
		ISkillSys SkillSys = CyteTia.Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
		if (SkillSys != null && SkillSys.SpellLearned(m_uiSpellNo))
		{
			return SkillSys.GetLearnSpellLevelBySpellNo(m_uiSpellNo) + 1;//spell的level从0开始，但是策划理解skill的等级从1开始
		}
		return 0;
	}

	/// <summary>
	/// Compares the one-based level with the configured maximum. Example: with max 3, learned level
	/// 3 shows as 4, and 4 &gt; 3 gives true, while level 2 gives 3 &gt; 3, false. The nonzero
	/// check excludes unlearned spells.
	/// </summary>
	public bool LearndMaxLevelSpell()
	{
		ISkillSys SkillSys = CyteTia.Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
		if (SkillSys != null)
		{
			uint curLearnedSpellLevel = CurLearnedSpellLevel();
			uint maxLearnedSpellLevel = SkillSys.SpellOrRunneMaxConfiLevel(m_uiSpellNo, 0);
			return (curLearnedSpellLevel > maxLearnedSpellLevel) && (curLearnedSpellLevel != 0);
		}
		return false;
	}

    /// <summary>
    /// True when any rune entry in the tree data has a nonzero rune number.
    /// </summary>
    public bool HasRunneData()
    {
        if (m_strTreeData != null)
        {
            for (int i = 0; i < m_strTreeData.RunneList.Length; ++i)
            {
                if (m_strTreeData.RunneList[i].RunneNo != 0)
                {
                    return true;
                }
            }
        }
        
        return false;
    }
}
