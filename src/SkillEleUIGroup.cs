/*
 * Drives a skill-tree panel: a row of skill slots plus a detail area for whichever slot is
 * selected. Init collects the SkillElementUI children under the root and wires each button to its
 * list index. RefreshSkillList then binds config entries to slots by position and selects one,
 * which fills the detail area and the rune tab. Learn and install events are passed to every slot,
 * and the detail area is redrawn when the changed skill is the selected one. The detail area's
 * cost panel is one of three mutually exclusive groups, chosen from the skill's learn state and
 * the next level's learn config.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using bralevan;
using CyteTia;
using CyteTia.Framework;

/// <summary>
/// Unity serializes this plain class's public fields as part of the component that holds it, so the
/// widget references below come from the scene or prefab rather than from code.
/// </summary>
[Serializable]
public class SkillEleUIGroup
{
    /// <summary>
    /// Parent whose direct children are scanned once in Init; only children that carry a
    /// SkillElementUI become selectable slots.
    /// </summary>
    public GameObject m_skillsRootObj;

    //当前选择的技能
    public Image m_curSkilImg;
    public Image m_curSkillLockimg;
    public GameObject m_curSkillLevelobj;
    public Text m_curSkillLevelText;
    public Text m_curSkillName;
    public Text m_curSkillDesc;
    public Text m_curSkillCooltime;
    public Text m_curSkillTips;
    public Text m_curSkillNextTips;
    public GameObject m_curSkillNextTipsRoot;

    /// <summary>
    /// Normal upgrade/unlock cost group. At most one of this, m_SpecialCostGroupObj and
    /// m_UnLockTipsOpGroupObj is left active by RefreshAfterSkillUpgrade, and all three are hidden
    /// for forbidden skills.
    /// </summary>
    public GameObject m_ShowCostOpGroupObj; //显示消耗列表
    public GameObject m_curSkillUpgradeObj;
    public Text m_curSkillCost;
    public Button m_upgradeBtn;

    public GameObject m_curSkillUpgradeMaxObj;
    public Text m_curSkillUpgradeMaxCost;
    public Button m_upgradeMaxBtn;

    public GameObject m_curSkillUnclokObj;
    public Text m_curSkillUnclokCost;
    public Button m_unlockBtn;

    public GameObject m_curSkillUpMaxObj;

    /// <summary>
    /// Group shown instead of the cost panels when the next level cannot be learned yet; its two
    /// rows show the hero-level requirement and the prerequisite description.
    /// </summary>
    public GameObject m_UnLockTipsOpGroupObj; //显示提示
    public GameObject m_UnlockTipsRootObj;
    public GameObject m_UnlockTips1Obj;
    public GameObject m_UnlockTips2Obj;
    public Text m_curSkillUnlockTips1;
    public Text m_curSkillUnlockTips2;
    public GameObject m_UnLockBtn1Obj;
    public GameObject m_UnLockBtn2Obj;


    /// <summary>
    /// Tab toggles; the rune tab is hidden and the skill tab forced on whenever the selected skill
    /// has no rune data or is forbidden from learning.
    /// </summary>
    public Toggle m_skillBtnToggle;
    public Toggle m_runeBtnToggle;

    public Text m_specialSkillTipsText; //特殊技能相关说明

    //特殊技能的消耗
    public GameObject m_SpecialCostGroupObj; //特殊技能消耗group
    public IconBox m_SpecialCostitem;

    public GameObject m_SpecialCostMontyRoot;
    public GameObject m_SpecialCostSilverRoot;
    public Text m_SpecialilverText;
    public GameObject m_SpecialCostBindSilverRoot;
    public Text m_SpecialBindSilverText;

    public GameObject m_SpecialUpBtnObj;
    public Text m_SpecialUpBtnText;


    /// <summary>
    /// Slot whose details fill the detail area; it stays null until SelectSkillItem accepts a valid
    /// index.
    /// </summary>
    private SkillElementUI m_curSelectEleUI = null;
    /// <summary>
    /// Slots in child order, skipping children without a SkillElementUI; a slot's position here is
    /// the index its button reports on click.
    /// </summary>
    private List<SkillElementUI> m_skills = new List<SkillElementUI>();
    /// <summary>
    /// Rune sub-panel given to Init; this group calls its OnDestroy, so teardown of the rune group
    /// goes through this object.
    /// </summary>
    private RunneEleUIGroup m_runneGroup = null;

    public SkillElementUI curSelectEleUI
    {
        get { return this.m_curSelectEleUI; }
    }

    /// <summary>
    /// Drops every widget reference and the slot list, then tears down the rune group. Afterwards
    /// m_skills is null, so Init and the learn/install handlers must not run again on this
    /// instance.
    /// </summary>
    public void OnDestroy()
    {
        m_skillsRootObj = null;
        //当前选择的技能
        m_curSkilImg = null;
        m_curSkillLockimg = null;
        m_curSkillLevelobj = null;
        m_curSkillLevelText = null;
        m_curSkillName = null;
        m_curSkillDesc = null;
        m_curSkillCooltime = null;
        m_curSkillTips = null;
        m_curSkillNextTips = null;
        m_curSkillNextTipsRoot = null;

        m_ShowCostOpGroupObj = null;
        m_curSkillUpgradeObj = null;
        m_curSkillCost = null;
        m_upgradeBtn = null;

        m_curSkillUpgradeMaxObj = null;
        m_curSkillUpgradeMaxCost = null;
        m_upgradeMaxBtn = null;

        m_curSkillUnclokObj = null;
        m_curSkillUnclokCost = null;
        m_unlockBtn = null;

        m_curSkillUpMaxObj = null;

        m_UnLockTipsOpGroupObj = null;
        m_UnlockTipsRootObj = null;
        m_UnlockTips1Obj = null;
        m_UnlockTips2Obj = null;
        m_curSkillUnlockTips1 = null;
        m_curSkillUnlockTips2 = null;
        m_UnLockBtn1Obj = null;
        m_UnLockBtn2Obj = null;


        m_skillBtnToggle = null;
        m_runeBtnToggle = null;

        m_specialSkillTipsText = null;
        m_SpecialCostGroupObj = null;
        m_SpecialCostitem = null;
        m_SpecialCostMontyRoot = null;
        m_SpecialCostSilverRoot = null;
        m_SpecialilverText = null;
        m_SpecialCostBindSilverRoot = null;
        m_SpecialBindSilverText = null;

        m_SpecialUpBtnObj = null;
        m_SpecialUpBtnText = null;

        // Only the list entries are cleared; the slot components remain in the scene.
        if (this.m_skills != null)
        {
            for (int i = 0; i < this.m_skills.Count; i++)
            {
                this.m_skills[i] = null;
            }
            this.m_skills = null;
        }
        this.m_curSelectEleUI = null;
        if (this.m_runneGroup != null)
        {
            this.m_runneGroup.OnDestroy();
            this.m_runneGroup = null;
        }
    }

    /// <summary>
    /// Must run once before any refresh, because it fills m_skills. Calling it twice appends the
    /// children again and gives them new indices.
    /// </summary>
    public void Init(RunneEleUIGroup runneGroup)
    {
        if (this.m_skillsRootObj != null)
        {
            // Example: children A (no SkillElementUI), B, C give B index 0 and C index 1, because
            // the index comes from the list size after Add, not from the child position.
            for (int i = 0; i < this.m_skillsRootObj.transform.childCount; i++)
            {
                var child = this.m_skillsRootObj.transform.GetChild(i);
                SkillElementUI ele = child != null ? child.GetComponent<SkillElementUI>() : null;
                if (ele != null)
                {
                    this.m_skills.Add(ele);
                    // Count - 1 is the new element's own position, so OnClickSkillItemBtn gets an
                    // index that SelectSkillItem can use directly.
                    UI_Utl.SetButtonFunc(ele.m_Btn, this.m_skills.Count - 1, OnClickSkillItemBtn);
                }
            }
        }
        this.m_curSelectEleUI = null;
        this.m_runneGroup = runneGroup;
    }

    /// <summary>
    /// Pairs slot i with kHeroSpellList[i], hides surplus slots and null entries, and then selects
    /// a slot. A uiLocateSpellNo of 0 means no target, so the first slot is selected.
    /// </summary>
    public void RefreshSkillList(List<SkillTreeDataConf> kHeroSpellList, UInt32 uiLocateSpellNo = 0)
    {
        if (kHeroSpellList == null || this.m_skills == null)
        {
            return;
        }

        // Defaults to slot 0 when no entry matches uiLocateSpellNo. If the same spell number
        // appears more than once, the last match wins.
        int locateIndex = 0;
        for (int i = 0; i < this.m_skills.Count; i++)
        {
            if (this.m_skills[i] == null) continue;

            // A list shorter than the slot row hides the extra slots; for example, 3 configs with
            // 5 slots hide slots 3 and 4.
            if (kHeroSpellList == null || kHeroSpellList.Count <= i)
            {
                this.m_skills[i].ShowEleUI(false);
                continue;
            }

            var conf = kHeroSpellList[i];
            if (conf != null)
            {
                if (uiLocateSpellNo != 0 && uiLocateSpellNo == conf.SpellNo)
                {
                    locateIndex = i;
                }
                this.m_skills[i].Init(conf);
            }
            else
            {
                this.m_skills[i].ShowEleUI(false);
            }
        }

        // Selection runs after every slot has been initialised, so the detail area reads fresh
        // slot data; the index is still checked there against null slots.
        SelectSkillItem(locateIndex);
    }

    /// <summary>
    /// 由于技能升级而解锁技能的处理
    /// </summary>
    public void OnLearnNewSkill(uint uiSpellNo)
    {
        // Every slot is told about the learned spell, not only the selected one.
        for (int i = 0; i < this.m_skills.Count; i++)
        {
            if (this.m_skills[i] != null)
            {
                this.m_skills[i].OnNewSpellLearned(uiSpellNo);
            }
        }
        // The detail area is redrawn only when the learned spell is the one on show; otherwise it
        // keeps its current content.
        if (this.m_curSelectEleUI != null && this.m_curSelectEleUI.SkillEleData != null && this.m_curSelectEleUI.SkillEleData.m_uiSpellNo == uiSpellNo)
        {
            this.RefreshAfterSkillUpgrade(this.m_curSelectEleUI.SkillEleData);
        }
        if (this.m_runneGroup != null)
        {
            // The rune group gets the spell number with 0 as its second argument.
            this.m_runneGroup.OnLearnNewSkill(uiSpellNo, 0u);
        }
    }

    //安装了技能时的处理
    public void OnInstallNewSkill(uint uiSpellID, int iSlot)
    {
        // The event carries a level-specific spell ID; it is mapped to its spell number before
        // being given to the slots.
        uint uiSpellNo = SkillSys.GetSpellNoBySpellID(uiSpellID);
        for (int i = 0; i < this.m_skills.Count; i++)
        {
            if (this.m_skills[i] != null)
            {
                this.m_skills[i].OnInstallNewSpell(uiSpellNo, iSlot);
            }
        }
    }

    /// <summary>
    /// Forwards the upgrade request to the selected slot, and does nothing if no slot has been
    /// selected yet.
    /// </summary>
    public void OnReqLearnSkill()
    {
        if (this.m_curSelectEleUI != null)
        {
            this.m_curSelectEleUI.OnReqUpgradeSkill();
        }
    }
    /// <summary>
    /// Same as OnReqLearnSkill, but asks the selected slot for an upgrade straight to the top
    /// level.
    /// </summary>
    public void OnReqLearnSkillMaxLevel()
    {
        if (this.m_curSelectEleUI != null)
        {
            this.m_curSelectEleUI.OnReqUpgradeToMaxSkill();
        }
    }

    /// <summary>
    /// Button callback registered in Init; the button argument is not used, and the index maps
    /// straight to m_skills.
    /// </summary>
    private void OnClickSkillItemBtn(int iIndex, Button btn = null)
    {
        this.SelectSkillItem(iIndex);
    }

    /// <summary>
    /// Out-of-range indices and null slots are ignored, leaving the previous selection in place.
    /// </summary>
    private void SelectSkillItem(int iIndex)
    {
        if (iIndex < 0 || iIndex >= this.m_skills.Count || this.m_skills[iIndex] == null)
        {
            return;
        }

        this.m_curSelectEleUI = this.m_skills[iIndex];
        // The slot is marked selected before its data is read for the detail area.
        this.m_curSelectEleUI.SelectEleUI();

        SkillElementData data = this.m_curSelectEleUI.SkillEleData;
        if (data != null)
        {
            // The detail area is filled before the tab state is set, so a forbidden skill shows
            // its special tips even while the rune tab is being hidden.
            this.RefreshAfterSelectNewSkillItem(data);
            if (data.m_bForbidLearnSkill || !data.HasRunneData())
            {
                if (this.m_skillBtnToggle != null)
                {
                    // Forces the skill tab on before hiding the rune tab, so no hidden toggle is
                    // left as the active tab.
                    this.m_skillBtnToggle.isOn = true;
                }
                if (this.m_runeBtnToggle != null)
                {
                    this.m_runeBtnToggle.isOn = false;
                    this.m_runeBtnToggle.gameObject.SetActive(false);
                }
            }
            else
            {
                if (this.m_runeBtnToggle != null)
                {
                    this.m_runeBtnToggle.gameObject.SetActive(true);
                }
                if (this.m_runneGroup != null)
                {
                    // With no tree data the rune group receives a null list for this spell.
                    SkillRunneDataConf[] list = data.m_strTreeData == null ? null : data.m_strTreeData.RunneList;
                    this.m_runneGroup.RefreshRunneList(data.m_uiSpellNo, list);
                }
            }
        }
    }

    /// <summary>
    /// Sets the name and icon, which change only when the selection changes, then runs the
    /// level-dependent refresh that OnLearnNewSkill also uses.
    /// </summary>
    private void RefreshAfterSelectNewSkillItem(SkillElementData stData)
    {
        if (this.m_curSkillName != null)
        {
            this.m_curSkillName.text = stData.m_strSpellName;
        }

        if (this.m_curSkilImg != null)
        {
            Sprite spellimg = SkillSys.GetSkillImgaeBySpellNo(stData.m_uiSpellNo);
            // A spell without a sprite hides the icon instead of leaving the previous skill's
            // sprite visible.
            if (spellimg != null)
            {
                this.m_curSkilImg.gameObject.SetActive(true);
                this.m_curSkilImg.sprite = spellimg;
            }
            else
            {
                this.m_curSkilImg.sprite = null;
                this.m_curSkilImg.gameObject.SetActive(false);
            }
        }

        this.RefreshAfterSkillUpgrade(stData);
    }
    /// <summary>
    /// Redraws everything that depends on the learned level, then picks the cost panel. The order
    /// of checks decides which panel wins: a forbidden skill, then a blocked next level, then item
    /// costs, then the normal silver panel. Once the top level has been learned, only the normal
    /// panel applies.
    /// </summary>
    private void RefreshAfterSkillUpgrade(SkillElementData stData)
    {
        ISkillSys sys = GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        if (stData == null || sys == null)
        {
            return;
        }
        var uiCurLevelSpellID = stData.CurLevelSpellID();
        var uiNextLevelSpellID = stData.NextLevelSpellID();
        var uiCurSpellLevel = stData.CurLearnedSpellLevel();
        var bLearnedMaxLevelSpell = stData.LearndMaxLevelSpell();
        bool bSpellLearned = sys.SpellLearned(stData.m_uiSpellNo);
        bool bForbidLearnNextSpell = stData.ForbidLearnNextSpell();

        var actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
        // A missing actor manager or hero gives a null hero, and every later level or silver read
        // then treats it as 0.
        var hero = actorMgr == null ? null : actorMgr.GetHero();
        if (this.m_curSkillLockimg != null)
        {
            this.m_curSkillLockimg.gameObject.SetActive(!bSpellLearned);
        }

        if (this.m_curSkilImg != null)
        {
            // Learned skills get the normal material and unlearned ones the grey material, to
            // match the lock icon set just above.
            if (bSpellLearned)
            {
                UI_Utl.SetButtonGrey(this.m_curSkilImg.gameObject, false, PublicResource.data.SkillNormalMaterial);
            }
            else
            {
                UI_Utl.SetButtonGrey(this.m_curSkilImg.gameObject, true, PublicResource.data.SkillGrayMaterial);
            }
        }

        if (this.m_curSkillDesc != null)
        {
            this.m_curSkillDesc.text = stData.m_strSpellBrief;
        }

        if (this.m_curSkillLevelText != null)
        {
            this.m_curSkillLevelText.text = uiCurSpellLevel.ToString();

            if (this.m_curSkillLevelobj != null)
            {
                // The level badge hides both for unlearned skills and at the top level, although
                // its text is still updated.
                this.m_curSkillLevelobj.SetActive(bSpellLearned && !bLearnedMaxLevelSpell);
            }
        }

        if (this.m_curSkillCooltime != null)
        {
            var impactData = sys.GetSkillImpactData(uiCurLevelSpellID);
            // A missing impact entry shows a cooldown of 0s; otherwise the stored value is divided
            // by 1000 before the "s" suffix is added.
            float cooltime = impactData == null ? 0f : impactData.CoolDownTime / 1000;
            this.m_curSkillCooltime.text = string.Format("{0}s", cooltime);
        }

        if (this.m_curSkillTips != null)
        {
            // Unlearned skills show a fixed text instead of current-level tips.
            this.m_curSkillTips.text = bSpellLearned ? stData.CurLevelSpellTips() : "無";
        }

        if (this.m_curSkillNextTipsRoot != null)
        {
            // There is no next level at the top level, so the next-level tips root is hidden and
            // its text is left unchanged.
            this.m_curSkillNextTipsRoot.SetActive(!bLearnedMaxLevelSpell);
        }

        if (!bLearnedMaxLevelSpell && this.m_curSkillNextTips != null)
        {
            this.m_curSkillNextTips.text = stData.NextLevelSpellTips();
        }


        //特殊技能
        if (stData.m_bForbidLearnSkill)
        {
            if (this.m_ShowCostOpGroupObj != null)
            {
                this.m_ShowCostOpGroupObj.SetActive(false);
            }
            if (this.m_SpecialCostGroupObj != null)
            {
                this.m_SpecialCostGroupObj.SetActive(false);
            }
            if (this.m_UnLockTipsOpGroupObj != null)
            {
                this.m_UnLockTipsOpGroupObj.SetActive(false);
            }
            if (this.m_specialSkillTipsText != null)
            {
                this.m_specialSkillTipsText.gameObject.SetActive(true);
                this.m_specialSkillTipsText.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXT_100423);
            }
            return;
        }
        else
        {
            if (this.m_specialSkillTipsText != null)
            {
                // The special explanation is hidden for learnable skills, so it does not carry
                // over from a previously selected forbidden skill.
                this.m_specialSkillTipsText.gameObject.SetActive(false);
            }

            //是否有消耗
            var pNextLearnCfgData = sys.GetSkillLearnDataBySpellID(uiNextLevelSpellID, true);

            bool bShowCostWnd = false;
            if (pNextLearnCfgData != null)
            {
                // The item panel is used if any cost entry has both a positive item number and a
                // positive count. For example, entries (0,5) and (1001,0) count as no item cost.
                for (int i = 0; i < pNextLearnCfgData.CostItem.Length; ++i)
                {
                    if (pNextLearnCfgData.CostItem[i].CostItemNo > 0 && pNextLearnCfgData.CostItem[i].CostItemCount > 0)
                    {
                        bShowCostWnd = true;
                        break;
                    }
                }
            }

            // A blocked next level takes priority over item costs: only the requirement group is
            // shown, and both unlock buttons are greyed.
            if (bForbidLearnNextSpell && !bLearnedMaxLevelSpell)
            {
                //是否禁止升级
                if (this.m_ShowCostOpGroupObj != null)
                {
                    this.m_ShowCostOpGroupObj.SetActive(false);
                }
                if (this.m_SpecialCostGroupObj != null)
                {
                    this.m_SpecialCostGroupObj.SetActive(false);
                }
                if (this.m_UnLockTipsOpGroupObj != null)
                {
                    this.m_UnLockTipsOpGroupObj.SetActive(true);
                }
                UI_Utl.SetButtonGrey(this.m_UnLockBtn1Obj, true, null);
                UI_Utl.SetButtonGrey(this.m_UnLockBtn2Obj, true, null);

                // Example: a hero at level 30 and a LimitLevel of 35 shows the first row with 35
                // in red. With a null hero the level reads 0, so any positive limit shows the row.
                var heroLevel = hero == null ? 0 : hero.Attribute.GetIntAttribute(ActorAttDef.AIA_LEVEL);
                var needHeroLevel = pNextLearnCfgData == null ? 0 : pNextLearnCfgData.LimitLevel;
                var bShowLockLevelTips = heroLevel < needHeroLevel;
                if (this.m_UnlockTips1Obj != null)
                {
                    this.m_UnlockTips1Obj.SetActive(bShowLockLevelTips);
                }
                if (bShowLockLevelTips && this.m_curSkillUnlockTips1 != null)
                {
                    this.m_curSkillUnlockTips1.text = string.Format("<color=red>需角色等級:{0}級</color>", needHeroLevel);
                }

                var str = SkillLearnOrUnlockHelper.GetPreSpellOrRunneDesc(pNextLearnCfgData);
                // The second row appears only when the helper returns a non-empty prerequisite
                // description for the next level's config.
                var bShowPreSpellTips = !string.IsNullOrEmpty(str);
                if (this.m_UnlockTips2Obj != null)
                {
                    this.m_UnlockTips2Obj.SetActive(bShowPreSpellTips);
                }
                if (bShowPreSpellTips && this.m_curSkillUnlockTips2 != null)
                {
                    this.m_curSkillUnlockTips2.text = str;
                }
                return;
            }
            else if (bShowCostWnd && !bLearnedMaxLevelSpell)
            {
                //是否显示消耗单品
                if (this.m_ShowCostOpGroupObj != null)
                {
                    this.m_ShowCostOpGroupObj.SetActive(false);
                }
                if (this.m_SpecialCostGroupObj != null)
                {
                    this.m_SpecialCostGroupObj.SetActive(true);
                }
                if (this.m_UnLockTipsOpGroupObj != null)
                {
                    this.m_UnLockTipsOpGroupObj.SetActive(false);
                }

                // Both balances are read as longs, and are 0 when there is no hero.
                var heroBindSilver = hero == null ? 0 : hero.Attribute.GetLongAttribute(ActorAttDef.AIA_BINDSILVER);
                var heroSilver = hero == null ? 0 : hero.Attribute.GetLongAttribute(ActorAttDef.AIA_SILVER);
                bool bCanLearn = true;
                bool bShowCostPanel = false;
                if (this.m_SpecialCostitem != null)
                {
                    var needCcostItem = SkillLearnOrUnlockHelper.GetLearnCostItem(pNextLearnCfgData);
                    // The item icon is hidden when the helper finds no cost item, even though
                    // bShowCostWnd was true.
                    this.m_SpecialCostitem.gameObject.SetActive(needCcostItem != null);
                    if (needCcostItem != null)
                    {
                        this.m_SpecialCostitem.SetProps(needCcostItem, (int)EBAG_TYPE.BAG_TYPE_BODY);
                        int hasCostItemCount = 0;
                        var gamePropSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
                        if (gamePropSys != null)
                        {
                            hasCostItemCount = gamePropSys.GetItemNum(needCcostItem.ItemConfigID);
                        }
                        // Shows owned/needed, white when owned meets the need and red otherwise;
                        // for example, 2 owned and 5 needed shows a red "2/5".
                        if (hasCostItemCount >= needCcostItem.Count)
                        {
                            this.m_SpecialCostitem.SetIconText(EnumIconBoxLayer.PropsNum_Layer, string.Format("<color=white>{0}/{1}</color>", hasCostItemCount, needCcostItem.Count));
                        }
                        else
                        {
                            bCanLearn = false;
                            this.m_SpecialCostitem.SetIconText(EnumIconBoxLayer.PropsNum_Layer, string.Format("<color=red>{0}/{1}</color>", hasCostItemCount, needCcostItem.Count));
                        }
                    }
                }

                // A zero CostSilver hides the silver row. A row counts toward the money panel only
                // when its text widget exists, because bShowCostPanel is set inside that check.
                var bNeedShowCostSilver = pNextLearnCfgData != null && pNextLearnCfgData.CostSilver != 0;
                if (this.m_SpecialCostSilverRoot != null)
                {
                    this.m_SpecialCostSilverRoot.SetActive(bNeedShowCostSilver);
                }

                if (this.m_SpecialilverText != null)
                {
                    if (bNeedShowCostSilver)
                    {
                        bShowCostPanel = true;
                        // Plain silver is compared only against the plain silver cost; it turns
                        // red when the hero has less.
                        if(heroSilver < pNextLearnCfgData.CostSilver)
                        {
                            bCanLearn = false;
                            this.m_SpecialilverText.text = string.Format("<color=red>{0}</color>", TextUtility.GetSilverStr(pNextLearnCfgData.CostSilver));
                        }
                        else
                        {
                            this.m_SpecialilverText.text = string.Format("<color=white>{0}</color>", TextUtility.GetSilverStr(pNextLearnCfgData.CostSilver));
                        }
                    }
                }

                var bNeedShowCostBindSilver = pNextLearnCfgData != null && pNextLearnCfgData.CostBindSilver != 0;
                if (this.m_SpecialCostBindSilverRoot != null)
                {
                    this.m_SpecialCostBindSilverRoot.SetActive(bNeedShowCostBindSilver);
                }

                if (this.m_SpecialBindSilverText != null)
                {
                    if (bNeedShowCostBindSilver)
                    {
                        bShowCostPanel = true;
                        // The bind-silver text turns red on a bind-silver shortfall alone.
                        if (heroBindSilver < pNextLearnCfgData.CostBindSilver)
                        {
                            this.m_SpecialBindSilverText.text = string.Format("<color=red>{0}</color>", TextUtility.GetSilverStr(pNextLearnCfgData.CostBindSilver));
                        }
                        else
                        {
                            this.m_SpecialBindSilverText.text = string.Format("<color=white>{0}</color>", TextUtility.GetSilverStr(pNextLearnCfgData.CostBindSilver));
                        }

                        // Learning is marked impossible only when both bind silver and plain
                        // silver fall short, the same fallback rule that greys the normal upgrade
                        // buttons.
                        if (heroBindSilver < pNextLearnCfgData.CostBindSilver && heroSilver < pNextLearnCfgData.CostBindSilver)
                        {
                            bCanLearn = false;
                        }
                    }
                }
                // The money row is shown when a silver or bind-silver cost was written, and hidden
                // when the level costs only items.
                if (this.m_SpecialCostMontyRoot != null)
                {
                    this.m_SpecialCostMontyRoot.SetActive(bShowCostPanel);
                }

                if (this.m_SpecialUpBtnText != null)
                {
                    // The button caption depends only on whether the skill is already learned:
                    // upgrade when learned, unlock otherwise.
                    this.m_SpecialUpBtnText.text = bSpellLearned ? "升級" : "解鎖";
                }
            }
            else
            {
                if (this.m_ShowCostOpGroupObj != null)
                {
                    this.m_ShowCostOpGroupObj.SetActive(true);
                }
                if (this.m_SpecialCostGroupObj != null)
                {
                    this.m_SpecialCostGroupObj.SetActive(false);
                }
                if (this.m_UnLockTipsOpGroupObj != null)
                {
                    this.m_UnLockTipsOpGroupObj.SetActive(false);
                }

                //升级
                if (this.m_curSkillUpgradeObj != null)
                {
                    // Both upgrade buttons show only for a learned skill below the top level.
                    if (bSpellLearned && !bLearnedMaxLevelSpell)
                    {
                        this.m_curSkillUpgradeObj.SetActive(true);
                    }
                    else
                    {
                        this.m_curSkillUpgradeObj.SetActive(false);
                    }
                }
                if (this.m_curSkillUpgradeMaxObj != null)
                {
                    if (bSpellLearned && !bLearnedMaxLevelSpell)
                    {
                        this.m_curSkillUpgradeMaxObj.SetActive(true);
                    }
                    else
                    {
                        this.m_curSkillUpgradeMaxObj.SetActive(false);
                    }
                }

                //解锁
                if (this.m_curSkillUnclokObj != null)
                {
                    // The unlock row shows for any unlearned skill.
                    if (bSpellLearned)
                    {
                        this.m_curSkillUnclokObj.SetActive(false);
                    }
                    else
                    {
                        this.m_curSkillUnclokObj.SetActive(true);
                    }
                }

                if (this.m_curSkillUpMaxObj != null)
                {
                    // The top-level marker takes the place of the upgrade buttons once the top
                    // level is learned, and the cost block below is skipped.
                    this.m_curSkillUpMaxObj.SetActive(bLearnedMaxLevelSpell);
                }

                if (!bLearnedMaxLevelSpell)
                {
                    //升级绑银
                    var heroBindSilver = hero == null ? 0 : hero.Attribute.GetLongAttribute(ActorAttDef.AIA_BINDSILVER);
                    var heroSilver = hero == null ? 0 : hero.Attribute.GetLongAttribute(ActorAttDef.AIA_SILVER);
                    Text needSilverCost = this.m_curSkillCost;
                    Button optButton = this.m_upgradeBtn;
                    // An unlearned skill shows its bind-silver cost on the unlock row and button
                    // instead of the upgrade row.
                    if (!bSpellLearned)
                    {
                        needSilverCost = this.m_curSkillUnclokCost;
                        optButton = m_unlockBtn;
                    }
                    if (needSilverCost != null)
                    {
                        // A null learn config shows a cost of 0, which any balance covers.
                        long learnCostBindSilver = pNextLearnCfgData == null ? 0 : pNextLearnCfgData.CostBindSilver;
                        if (heroBindSilver < learnCostBindSilver)
                        {
                            needSilverCost.text = string.Format("<color=red>{0}</color>", TextUtility.GetSilverStr((int)learnCostBindSilver));
                            if (optButton != null)
                            {
                                // Example: cost 500, bind silver 300 and silver 600 give red text
                                // but a normal button; with silver 400 the button is greyed as
                                // well.
                                if (heroSilver < learnCostBindSilver)
                                {
                                    UI_Utl.SetButtonGrey(optButton.gameObject, true, PublicResource.data.CommonGreyMaterial);
                                }
                                else
                                {
                                    UI_Utl.SetButtonGrey(optButton.gameObject, false, PublicResource.data.CommonMaterial);
                                }
                            }
                        }
                        else
                        {
                            needSilverCost.text = string.Format("<color=white>{0}</color>", TextUtility.GetSilverStr((int)learnCostBindSilver));
                            if (optButton != null)
                            {
                                UI_Utl.SetButtonGrey(optButton.gameObject, false, PublicResource.data.CommonMaterial);
                            }
                        }
                    }

                    //升至满级的需要的银币
                    if (this.m_curSkillUpgradeMaxCost != null)
                    {
                        // The upgrade-to-top cost comes from the slot data and uses the same
                        // red-text and grey-button rule as the single-level cost above.
                        long learnMaxLevelSpellCost = stData.GetLearnMaxLevelCost();
                        if (heroBindSilver < learnMaxLevelSpellCost)
                        {
                            this.m_curSkillUpgradeMaxCost.text = string.Format("<color=red>{0}</color>", TextUtility.GetSilverStr((int)learnMaxLevelSpellCost));
                            if (this.m_upgradeMaxBtn != null)
                            {
                                if (heroSilver < learnMaxLevelSpellCost)
                                {
                                    UI_Utl.SetButtonGrey(this.m_upgradeMaxBtn.gameObject, true, PublicResource.data.CommonGreyMaterial);
                                }
                                else
                                {
                                    UI_Utl.SetButtonGrey(this.m_upgradeMaxBtn.gameObject, false, PublicResource.data.CommonMaterial);
                                }
                            }
                        }
                        else
                        {
                            this.m_curSkillUpgradeMaxCost.text = string.Format("<color=white>{0}</color>", TextUtility.GetSilverStr((int)learnMaxLevelSpellCost));
                            if (this.m_upgradeMaxBtn != null)
                            {
                                UI_Utl.SetButtonGrey(this.m_upgradeMaxBtn.gameObject, false, PublicResource.data.CommonMaterial);
                            }
                        }
                    }
                }
            }
        }
    }
}
