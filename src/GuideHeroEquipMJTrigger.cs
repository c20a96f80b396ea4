/*
 * Points a guide at the first of the hero's first nine equipment icon boxes whose equipment Color
 * is other than 1, 2 or 3. The condition arguments are not read, and FindTarget(id, value) returns
 * false on every path, so the override always runs the same scan again with the first trigger
 * condition.
 */
using UnityEngine;

public class GuideHeroEquipMJTrigger : NewGuideTrigger
{
    public CyteTia.HeroEquip m_HeroEquip;

    protected override void FindTarget(CyteTia.NewGuideInfo info)
    {
        GoClickTarget = null;
        if (info == null)
        {
            return;
        }
        pelnelix.stGuideCondition trigger = info.Meta.Trigger;
        CyteTia.GuideConditionID id = m_guideSystem.ConvertConditionID((CyteTia.GuideEventID)trigger.Type);
        bool bFind = FindTarget(id, trigger.Value1);
        if (bFind)
        {
            return;
        }

        pelnelix.stGuideCondition cond = info.Meta.TriggerConditions[0];
        FindTarget((CyteTia.GuideConditionID)cond.Type, cond.Value1);
    }

    bool FindTarget(CyteTia.GuideConditionID id, int value)
    {
        bool findTarget = false;
        // Caps the scan at nine boxes, or fewer if m_IconBoxs is shorter: a length of 6 gives 6, a
        // length of 12 gives 9.
        int totalNum = (9 >= m_HeroEquip.m_IconBoxs.Length) ? m_HeroEquip.m_IconBoxs.Length : 9;
        for (int i = 0; i < totalNum; ++i)
        {
            CyteTia.GamePropsEquip equip = m_HeroEquip.m_IconBoxs[i].Props as CyteTia.GamePropsEquip;
            if (equip == null)
            {
                continue;
            }
            if (equip.Color != 1 && equip.Color != 2 && equip.Color != 3)
            {
                GoClickTarget = m_HeroEquip.m_IconBoxs[i].gameObject;
                return findTarget;
            }
        }

        return findTarget;
    }


}
