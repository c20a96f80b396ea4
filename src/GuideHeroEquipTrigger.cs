/*
 * Points a guide at the hero's equipment with the lowest current star count from 0 to 2 among the
 * first nine equipment icon boxes. goStars keeps the first box seen for each star level and is
 * emptied before every scan, so nothing from an earlier scan carries over.
 */
using UnityEngine;

public class GuideHeroEquipTrigger : NewGuideTrigger
{
    public CyteTia.HeroEquip m_HeroEquip;

    private GameObject[] goStars = new GameObject[3];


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

    void ClearGoStar()
    {
        for (int i = 0; i < goStars.Length; i++)
        {
            goStars[i] = null;
        }
    }

    bool FindTarget(CyteTia.GuideConditionID id, int value)
    {
        ClearGoStar();

        bool findTarget = false;
        int totalNum = (9 >= m_HeroEquip.m_IconBoxs.Length) ? m_HeroEquip.m_IconBoxs.Length : 9;
        for (int i = 0; i < totalNum; i++)
        {
            CyteTia.GamePropsEquip equip = m_HeroEquip.m_IconBoxs[i].Props as CyteTia.GamePropsEquip;
            if (equip == null)
            {
                continue;
            }
            // Equipment without star data counts as 0 stars; a level above 2 is not recorded.
            int iLevel = (equip.m_kCSEquipAddStarAttr != null) ? equip.m_kCSEquipAddStarAttr.bCurrStar : 0;
            if (iLevel >= 0 && iLevel <= 2 && goStars[iLevel] == null)
            {
                goStars[iLevel] = m_HeroEquip.m_IconBoxs[i].gameObject;
            }
        }
        // The lowest level wins regardless of slot order: if box 0 has 2 stars and box 4 has 0,
        // box 4 is chosen.
        for (int i = 0; i < goStars.Length; i++)
        {
            if (goStars[i] != null)
            {
                GoClickTarget = goStars[i];
                // findTarget stays false, so the caller runs this scan again with the first
                // trigger condition.
                return findTarget;
            }
        }

        return findTarget;
    }


}
