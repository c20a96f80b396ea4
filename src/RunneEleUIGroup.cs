/*
 * Drives a rune upgrade panel. Init collects the RunneElemetUI components under a root object and
 * binds each button to its slot index. RefreshRunneList fills the slots from config rows.
 * Selecting a slot makes it current and redraws the shared area from its RunneElementData: the
 * upgrade button, the item, silver and bound-silver costs, and the unlock tips. OnLearnNewSkill
 * forwards to every slot and redraws when the current selection matches, while OnReqLearnRunne
 * forwards an upgrade request to the current slot. Init must run first, because the slot list is
 * empty until then.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
using CyteTia;
using CyteTia.Framework;

[System.Serializable]
public class RunneEleUIGroup
{
    public GameObject m_runneRootObj;
    public ScrollRect m_runneSrollRect;
    public Text   m_costTitle;
    public IconBox m_costitem;
    public GameObject m_costMoneyObj;
    public GameObject m_costSilverObj;
    public Text m_costsilver;
    public GameObject m_costBindSilverObj;
    public Text m_costBindSilver;
    public Button m_upgradeBtn;
    public Text   m_upgradeBtnText;
    public Text m_TextOfMax;
    public Button m_runeExchangeButton;

    public GameObject m_UnlockTipsRootObj;
    public GameObject m_UnlockTips1Obj;
    public GameObject m_UnlockTips2Obj;
    public Text m_UnlockTips1;
    public Text m_UnlockTips2;

    /// <summary>
    /// Slots in child order; a slot's position here is the index its button callback receives.
    /// </summary>
    private List<RunneElemetUI> m_runnes = new List<RunneElemetUI>();

    /// <summary>
    /// Null until the first successful SelectRunneItem; OnLearnNewSkill and OnReqLearnRunne do
    /// nothing while it is null.
    /// </summary>
    private RunneElemetUI m_curSelectEleUI;

    /// <summary>
    /// Static, so every instance shares it. The cost refresh writes 0 when the item count suffices,
    /// the item config ID when items are short, and 3 or 4 for a silver or bound-silver shortfall.
    /// Later writes override earlier ones, and branches that are not reached leave the previous
    /// value in place.
    /// </summary>
    public static uint iShowItemTipsItemId;

    public void OnDestroy()
    {
        m_runneRootObj = null;
        m_runneSrollRect = null;
        m_costTitle = null;
        m_costitem = null;
        m_costMoneyObj = null;
        m_costSilverObj = null;
        m_costsilver = null;
        m_costBindSilverObj = null;
        m_costBindSilver = null;
        m_upgradeBtn = null;
        m_upgradeBtnText = null;
        m_TextOfMax = null;
        m_runeExchangeButton = null;

        m_UnlockTipsRootObj = null;
        m_UnlockTips1Obj = null;
        m_UnlockTips2Obj = null;
        m_UnlockTips1 = null;
        m_UnlockTips2 = null;

        // After this m_runnes is null, so a later Init, RefreshRunneList or SelectRunneItem would
        // throw on m_runnes.
        if (m_runnes != null)
        {
            for (int i = 0; i < m_runnes.Count; ++i)
            {
                m_runnes[i] = null;
            }
            m_runnes = null;
        }
        m_curSelectEleUI = null;
    }

    public void Init()
    {
        if (m_runneRootObj != null)
        {
            // A slot's index is m_runnes.Count - 1 at registration, not the child index, because
            // children without the component are skipped. For children A (no component), B and C,
            // B gets 0 and C gets 1. Calling Init twice appends every slot again.
            for (int i = 0; i < m_runneRootObj.transform.childCount; i++)
            {  
                Transform child = m_runneRootObj.transform.GetChild(i);  
                if (child != null)  
                {
                    RunneElemetUI runne = (child != null)?child.GetComponent<RunneElemetUI>():null;
                    if (runne != null)
                    {
                        m_runnes.Add(runne);
                        UI_Utl.SetButtonFunc(runne.m_Btn, (m_runnes.Count - 1), this.OnClickRunneItemBtn);
                    }
                }
            }            
        }
    }

    public void RefreshRunneList(uint uiSpellNo, bralevan.SkillRunneDataConf[] ListRunneData)
    {
        if (ListRunneData == null)
        {
            return;
        }

        // Slot i shows ListRunneData[i]. With 5 slots and 3 rows, slots 3 and 4 are hidden, and
        // rows that are null or have RunneNo 0 hide their slot too.
        for (int i = 0; i < m_runnes.Count; ++i)
        {
            if (m_runnes[i] == null)
            {
                continue;
            }

            if (ListRunneData == null || i >= ListRunneData.Length)
            {
                m_runnes[i].ShowEleUI(false);
            }
            else
            {
                bralevan.SkillRunneDataConf stData = ListRunneData[i];
                if (stData != null && stData.RunneNo != 0)
                {
                    m_runnes[i].Init(uiSpellNo, stData);
                }
                else
                {
                    m_runnes[i].ShowEleUI(false);
                }
            }
        }

        // Auto-selects only while the panel is visible; otherwise OnSwtichToGroupPanel does the
        // selection later. m_runneRootObj is not null-checked here.
        if (m_runneRootObj.activeInHierarchy)
        {
            SelectRunneItem(0);
        }
    }

    /// <summary>
    /// The redraw needs the selection's rune number to equal uiRunneNo. A call that omits it
    /// therefore redraws only a selection whose m_uiRunneNo is 0.
    /// </summary>
    public void OnLearnNewSkill(uint uiSpellNo, uint uiRunneNo = 0)
    {
        for (int i = 0; i < m_runnes.Count; ++i)
        {
            if (m_runnes[i] != null)
            {
                m_runnes[i].OnLearnNewSkill(uiSpellNo);
            }
        }

        if (m_curSelectEleUI != null && m_curSelectEleUI.RunneEleData != null
            && m_curSelectEleUI.RunneEleData.m_uiSpellNo == uiSpellNo
            && m_curSelectEleUI.RunneEleData.m_uiRunneNo == uiRunneNo)
        {
            RefreshAfterRunneUpgrade(m_curSelectEleUI.RunneEleData);
        }
    }

    public void OnReqLearnRunne()
    {
        if (m_curSelectEleUI != null)
        {
            m_curSelectEleUI.OnReqUpgradeRunne();
        }
    }

    public void OnSwtichToGroupPanel()
    {
        SelectRunneItem(0);
    }

    public void AutoSelectRunne(int index)
    {
        OnClickRunneItemBtn(index);
    }

    /// <summary>
    /// btn is unused; the signature matches the callback passed to UI_Utl.SetButtonFunc in Init.
    /// </summary>
    void OnClickRunneItemBtn(int iIndex , Button btn = null)
    {
        SelectRunneItem(iIndex);
    }

    void SelectRunneItem(int iIndex, Button btn = null)
    {
        // An out-of-range index or an empty slot is ignored, and the previous selection stays
        // current.
        if (iIndex < 0 || iIndex >= m_runnes.Count || m_runnes[iIndex] == null)
        {
            return;
        }

        m_curSelectEleUI = m_runnes[iIndex];
        m_curSelectEleUI.SelectEleUI();

        RefreshAfterSelectNewRunneItem(m_curSelectEleUI.RunneEleData);
    }


    private void RefreshAfterSelectNewRunneItem(RunneElementData stData)
    {
        RefreshAfterRunneUpgrade(stData);
    }

    private void RefreshAfterRunneUpgrade( RunneElementData stData)
    {
        ISkillSys skillsys = GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        if (skillsys == null || stData == null)
        {
            return;
        }

        // Of the two derived flags, at most one is true. At max level both are false; below max, a
        // forbidden next level shows the unlock list, and otherwise the cost section is shown.
        bool bRunneLearnd = stData.IsRunneLearnd();
        bool bForbidLearnNextRunne = stData.ForbidLearnNextRunne();
        uint uiLearnLevel = stData.GetRunneLearnLevel();
        bool bLearndMaxLevelRunne = stData.LearndMaxLevelRunne();
        bool bShowUnlockList = (!bLearndMaxLevelRunne && bForbidLearnNextRunne);
        bool bCanLearnNextLevel = (!bLearndMaxLevelRunne && !bForbidLearnNextRunne);


        // m_TextOfMax is used without a null check. This first pass greys the button for max or
        // forbidden, and the cost section below may ungrey it again.
        m_TextOfMax.gameObject.SetActive(false);
        if (m_upgradeBtn != null)
        {
            m_upgradeBtn.gameObject.SetActive(true);
            if (bLearndMaxLevelRunne || bForbidLearnNextRunne)
            {
                UI_Utl.SetButtonGrey(m_upgradeBtn.gameObject,true,PublicResource.data.CommonGreyMaterial);
            }
            else
            {
                UI_Utl.SetButtonGrey(m_upgradeBtn.gameObject,false,PublicResource.data.CommonMaterial);
            }

            // The max-level text replaces the button only when the rune is maxed at learn level 1;
            // at any other maxed level the button stays visible but grey.
            if (bLearndMaxLevelRunne && uiLearnLevel==1)
            {
                m_TextOfMax.gameObject.SetActive(true);
                m_upgradeBtn.gameObject.SetActive(false);
            }
        }

        if (m_upgradeBtnText != null)
        {
            if (bLearndMaxLevelRunne)
            {
                // The maxed label takes priority; otherwise the label depends on whether the rune
                // is already learned.
                m_upgradeBtnText.text = "已滿級" ;
            }
            else
            {
                m_upgradeBtnText.text = bRunneLearnd ? "強化" : "解鎖";
            }
        }

        //消耗条件展示
        if (m_costTitle != null)
        {
            // Each cost widget is first set to bCanLearnNextLevel, and the cost section below
            // narrows each one to what the next level actually costs.
            m_costTitle.gameObject.SetActive(bCanLearnNextLevel);
        }
        if (m_costitem != null)
        {
            m_costitem.gameObject.SetActive(bCanLearnNextLevel);
        }
        if (m_costMoneyObj != null)
        {
            m_costMoneyObj.SetActive(bCanLearnNextLevel);
        }
        if (m_costSilverObj != null)
        {
            m_costSilverObj.SetActive(bCanLearnNextLevel);
        }
        if (m_costBindSilverObj != null )
        {
            m_costBindSilverObj.SetActive(bCanLearnNextLevel);
        }

        if (m_UnlockTipsRootObj != null)
        {
            m_UnlockTipsRootObj.SetActive(bShowUnlockList);
        }

        // Looked up whichever branch runs, and it may be null. The silver checks and the unlock
        // level (which falls back to 0) guard against that.
        bralevan.SkillLearnConfData skillLearnData = skillsys.GetSkillLearnDataBySpellID(stData.NextLevelSpellID(), false);

        //提升条件物品
        if (bCanLearnNextLevel)
        {
            IActorManager actorSys = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            SceneActor hero = (actorSys == null) ? null : actorSys.GetHero();
            // Without a hero both balances are 0, so any nonzero silver cost shows red and blocks
            // learning.
            long lBindSilver = hero == null ? 0 : hero.Attribute.GetLongAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_BIND_SILVER);
            long lSilver = hero == null ? 0 : hero.Attribute.GetLongAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_SILVER);
            bool bShowCostItem = false;
            bool bCanLearn = true;
            bool bShowCosyTitle = false;
            if (m_costitem != null)
            {
                // The item widget is shown only when the helper returns a cost item.
                GameProps propItemData = SkillLearnOrUnlockHelper.GetLearnCostItem(skillLearnData);
                m_costitem.gameObject.SetActive(propItemData != null);
                if (propItemData != null)
                {
                    bCanLearn = true;
                    bShowCostItem = true;

                    m_costitem.SetProps(propItemData,3);

                    int curNum = 0;
                    IGamePropsSys propsys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
                    if (propsys != null)
                    {
                        curNum = propsys.GetItemNum((uint)propItemData.ItemConfigID);
                    }
                    // The count text is "have/need": for example, having 2 of 5 shows red "2/5",
                    // sets bCanLearn false and records the item config ID as the tip id.
                    if (curNum >= propItemData.Count)
                    {
                        iShowItemTipsItemId = 0;
                        m_costitem.SetIconText(EnumIconBoxLayer.PropsNum_Layer,string.Format("<color=white>{0}/{1}</color>", curNum, propItemData.Count));
                    }
                    else
                    {
                        bCanLearn = false;
                        iShowItemTipsItemId = (uint)propItemData.ItemConfigID;
                        m_costitem.SetIconText(EnumIconBoxLayer.PropsNum_Layer,string.Format("<color=red>{0}/{1}</color>", curNum, propItemData.Count));
                    }

                }
            }

            // A silver cost is shown only when it is nonzero. Being below it turns the text red
            // and blocks learning.
            bool bShowCostSilver = (skillLearnData != null && skillLearnData.CostSilver != 0);
            if (m_costSilverObj != null)
            {
                m_costSilverObj.SetActive(bShowCostSilver);
            }
            if (m_costsilver != null)
            {
                if (bShowCostSilver)
                {
                    bShowCosyTitle = true;
                    bShowCostItem = true;
                    if (lSilver < skillLearnData.CostSilver)
                    {
                        bCanLearn = false;
                        iShowItemTipsItemId = (uint)3;
                        m_costsilver.text = string.Format("<color=red>{0}</color>", CyteTia.TextUtility.GetSilverStr(skillLearnData.CostSilver));
                    }
                    else
                    {
                        m_costsilver.text = string.Format("<color=white>{0}</color>", CyteTia.TextUtility.GetSilverStr(skillLearnData.CostSilver));
                    }
                }
            }


            bool bShowCostBindSilver = (skillLearnData != null && skillLearnData.CostBindSilver != 0);
            if (m_costBindSilverObj != null)
            {
                m_costBindSilverObj.SetActive(bShowCostBindSilver);
            }
            if (m_costBindSilver != null)
            {
                if (bShowCostBindSilver)
                {
                    bShowCosyTitle = true;
                    bShowCostItem = true;
                    // The colour reflects the bound-silver balance alone. Blocking, however, needs
                    // both balances below the bound-silver cost: with cost 100, bound 40 and
                    // silver 150, the text is red but learning is not blocked.
                    if (lBindSilver < skillLearnData.CostBindSilver)
                    {
                        m_costBindSilver.text = string.Format("<color=red>{0}</color>", CyteTia.TextUtility.GetSilverStr(skillLearnData.CostBindSilver));
                    }
                    else
                    {
                        m_costBindSilver.text = string.Format("<color=white>{0}</color>", CyteTia.TextUtility.GetSilverStr(skillLearnData.CostBindSilver));
                    }

                    if (lBindSilver < skillLearnData.CostBindSilver && lSilver < skillLearnData.CostBindSilver)
                    {
                        bCanLearn = false;
                        iShowItemTipsItemId = (uint)4;
                    }
                }
            }

            // The title shows if any cost is shown, including the item; the money group shows only
            // for silver or bound-silver costs.
            if (m_costTitle != null)
            {
                m_costTitle.gameObject.SetActive(bShowCostItem);
            }
            if (m_costMoneyObj != null)
            {
                m_costMoneyObj.SetActive(bShowCosyTitle);
            }


            // This branch runs only when neither max nor forbidden, so the first pass left the
            // button ungreyed. It is greyed here only when blocked with a tip id of 0; a nonzero
            // tip id keeps it ungreyed.
            if (m_upgradeBtn != null)
            {
                if (bCanLearn)
                {
                    UI_Utl.SetButtonGrey(m_upgradeBtn.gameObject, false, PublicResource.data.CommonMaterial);
                }
                else if (iShowItemTipsItemId == 0)
                {
                    UI_Utl.SetButtonGrey(m_upgradeBtn.gameObject, true, PublicResource.data.CommonGreyMaterial);
                }
            }
        }

        //解锁条件展示
        if (bShowUnlockList)
        {
            IActorManager actorSys = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            SceneActor hero = (actorSys == null) ? null : actorSys.GetHero();
            // Without a hero the level is 0, so any positive LimitLevel shows the level tip.
            int level = (hero == null) ? 0 : hero.Attribute.GetIntAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL);

            
            int limitLelve = (skillLearnData == null) ? 0 : skillLearnData.LimitLevel;
            bool bShowLimitLevelTips = level < limitLelve;
            if (m_UnlockTips1Obj != null)
            {
                m_UnlockTips1Obj.SetActive(bShowLimitLevelTips);
            }
            if (bShowLimitLevelTips && m_UnlockTips1 != null)
            {
                m_UnlockTips1.text = string.Format("<color=red>需角色等級{0}級</color>", limitLelve);
            }

            // The second tip is shown only when the helper returns non-empty text, which is used
            // as-is.
            string tipsDesc = SkillLearnOrUnlockHelper.GetPreSpellOrRunneDesc(skillLearnData);
            bool bShowLimitSpellTips = !string.IsNullOrEmpty(tipsDesc);
            if (m_UnlockTips2Obj != null)
            {
                m_UnlockTips2Obj.SetActive(bShowLimitSpellTips);
            }
            if (bShowLimitSpellTips && m_UnlockTips2 != null)
            {
                m_UnlockTips2.text = tipsDesc;
            }

        }
    }
}
