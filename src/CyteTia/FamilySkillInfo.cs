/*
 * Fills the two halves of the family skill detail view from values the caller has already worked
 * out: the learning side for the hero's own level and the research side for the family's level.
 * Each method checks its labels and formats the level, the current and next attribute values, and
 * the requirement text. It then enables or greys its button. A requirement line switches to a
 * red-tagged variant when the hero's level or the building level falls short, and research is
 * ungreyed only for the family master.
 */
using UnityEngine;
using System;
using CyteTia;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// A plain serializable class, so its references are filled in the inspector of whatever
    /// component holds it.
    /// </summary>
    [Serializable]
    public class FamilySkillInfo
    {
        public UnityEngine.UI.Text skillName;
        public UnityEngine.UI.Text learnLevel;
        public UnityEngine.UI.Text learnCurAttName;
        public UnityEngine.UI.Text learnNextAttName;
        public UnityEngine.UI.Text learnNeedActorLevel;
        public UnityEngine.UI.Text learnCost;

        public UnityEngine.UI.Text researchSkillName;
        public UnityEngine.UI.Text researchLevel;
        public UnityEngine.UI.Text researchCurAttName;
        public UnityEngine.UI.Text researchNextAttName;
        public UnityEngine.UI.Text researchNeedHallLevel;
        public UnityEngine.UI.Text researchCost;

        public UnityEngine.UI.Button learnBtn;
        public UnityEngine.UI.Button researchBtn;

        void OnDestroy()
        {
            skillName = null;
            learnLevel = null;
            learnCurAttName = null;
            learnNextAttName = null;
            learnNeedActorLevel = null;
            learnCost = null;

            researchSkillName = null;
            researchLevel = null;
            researchCurAttName = null;
            researchNextAttName = null;
            researchNeedHallLevel = null;
            researchCost = null;

            learnBtn = null;
            researchBtn = null;
        }

        /// <summary>
        /// 修炼
        /// </summary>
        public void UpdateSkillLearnInfo(bool max, string name, int currentLevel, int maxLevel, string attName, int currentVal, int nextVal, int actorLevel, int costSalary)
        {
            // If any of these labels is missing, the whole update is skipped and the previous
            // skill's text stays on screen.
            if (skillName == null || learnCurAttName == null || learnLevel == null || learnNeedActorLevel == null || learnCost == null || learnBtn == null)
            {
                return;
            }

            skillName.text = name;
            learnLevel.text = string.Format(FamilySkillCommDef.FAMILY_SKILL_LEARN_LEVEL_DESC, currentLevel.ToString(), maxLevel.ToString());

            //当前属性值
            learnCurAttName.text = string.Format(attName, currentVal.ToString());
            //下一属性值
            if (max)
            {
                // At max level there is no next value to show.
                learnNextAttName.gameObject.SetActive(false);
            }
            else
            {
                learnNextAttName.gameObject.SetActive(true);
                learnNextAttName.text = string.Format(attName, nextVal.ToString());
            }

            //提升等级
            if (ActorUtility.GetHeroLevel() < actorLevel)
            {
                // The red variant is used when the hero is below the required level. For example,
                // a level 30 hero with actorLevel 35 sees red, while a level 35 hero sees the
                // green text.
                learnNeedActorLevel.text = string.Format(FamilySkillCommDef.LEARN_SKILL_NEED_ACTOR_LEVEL_RED_DESC, actorLevel.ToString());
            }
            else
            {
                learnNeedActorLevel.text = string.Format(FamilySkillCommDef.LEARN_SKILL_NEED_ACTOR_LEVEL_DESC, actorLevel.ToString());
            }

            //消耗
            learnCost.text = costSalary.ToString();
            //已满级，则修炼按钮灰
            if (max || currentLevel >= maxLevel)
            {
                // Either flag caps learning. For example, a 5/5 skill disables the button even if
                // max is false.
                learnBtn.interactable = false;
                UI_Utl.SetButtonGrey(learnBtn.gameObject, true, null);
            }
            else
            {
                learnBtn.interactable = true;
                UI_Utl.SetButtonGrey(learnBtn.gameObject, false, null);
            }
        }

        /// <summary>
        /// 研究
        /// </summary>
        public void UpdateSkillResearchInfo(string skillName, bool max, int currentLevel, int maxLevel, string attName, int currentVal, int nextVal, int armyHallLevel, int cost)
        {
            if (researchSkillName == null || researchCurAttName == null || researchLevel == null || researchNeedHallLevel == null || researchCost == null || researchBtn == null)
            {
                return;
            }

            researchSkillName.text = skillName;
            researchLevel.text = string.Format(FamilySkillCommDef.FAMILY_SKILL_RESEARCH_LEVEL_DESC, currentLevel.ToString(), maxLevel.ToString());

            //当前数值
            researchCurAttName.text = string.Format(attName, currentVal.ToString());
            //提升后数值
            if (max)
            {
                researchNextAttName.gameObject.SetActive(false);
                // At max, the requirement line is reused for the max-level notice instead of a
                // building level.
                researchNeedHallLevel.text = FamilySkillCommDef.RESEARCH_SKILL_MAX_LEVEL;
            }
            else
            {
                researchNextAttName.gameObject.SetActive(true);
                researchNextAttName.text = string.Format(attName, nextVal.ToString());

                //研究需要演武堂等级
                IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
                if (familySys != null)
                {
                    FamilyBuildingMgr buildingMgr = familySys.GetFamilyBuildingMgr();
                    // The current level of family building 2 is the value compared with
                    // armyHallLevel. At equal levels the normal colour is used.
                    int curArmyHallLevel = buildingMgr.GetFamilyBuildingLevel(2);
                    if (armyHallLevel <= curArmyHallLevel)
                    {
                        researchNeedHallLevel.text = string.Format(FamilySkillCommDef.RESEARCH_SKILL_NEED_HALL_LEVEL_DESC, armyHallLevel.ToString());
                    }
                    else
                    {
                        researchNeedHallLevel.text = string.Format(FamilySkillCommDef.RESEARCH_SKILL_NEED_HALL_LEVEL_RED_DESC, armyHallLevel.ToString());
                    }
                }
            }

            //研究消耗
            researchCost.text = TextUtility.GetFamilyFundString(cost);

            //研究按钮状态，家族族長可见
            bool visible = false;
            IFamilySys IFamilySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (IFamilySys != null)
            {
                net.ENMFamilyOfficialPosition pos = IFamilySys.GetHeroOfficialPos();
                // Only the master position ungreys research. Any other position, or a missing
                // family system, keeps the button greyed.
                if (pos == net.ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER)
                {
                    visible = true;
                }
            }

            if (max || currentLevel >= maxLevel || !visible)
            {
                // When the research button is greyed, any running YLBtnTimeSetter coroutine on it
                // is stopped too, if that component is present.
                YLBtnTimeSetter timeSetter = researchBtn.GetComponent<YLBtnTimeSetter>();
                if (timeSetter != null)
                {
                    timeSetter.StopBtnCoroutine();
                }
                UI_Utl.SetButtonGrey(researchBtn.gameObject, true, null);
            }
            else
            {
                UI_Utl.SetButtonGrey(researchBtn.gameObject, false, null);
            }
        }
    }
}
