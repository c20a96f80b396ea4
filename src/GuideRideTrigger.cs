/*
 * Checks whether the prop held in a fixed icon box is the item a guide asks for, rather than
 * searching for a target. CheckRightItem returns true when the converted trigger, or failing that
 * the first trigger condition, is an item condition whose value equals the prop's config ID; an
 * empty box or missing info gives false.
 */
using UnityEngine;

public class GuideRideTrigger : NewGuideTrigger
{
    public CyteTia.IconBox ItemBox;

    protected override bool CheckRightItem(CyteTia.NewGuideInfo info)
    {
        if (info == null)
        {
            return false;
        }
        // ItemBox must be assigned, since it is read without a null check.
        if (ItemBox.Props == null)
        {
            return false;
        }
        pelnelix.stGuideCondition trigger = info.Meta.Trigger;
        CyteTia.GuideConditionID id = m_guideSystem.ConvertConditionID((CyteTia.GuideEventID)trigger.Type);
        bool bFind = Checkitem(id, trigger.Value1, ItemBox.Props);
        if (bFind)
        {
            return true;
        }

        pelnelix.stGuideCondition cond = info.Meta.TriggerConditions[0];
        return Checkitem((CyteTia.GuideConditionID)cond.Type, cond.Value1, ItemBox.Props);
    }

    bool Checkitem(CyteTia.GuideConditionID id, int value, CyteTia.GameProps prop)
    {
        bool findTarget = false;
        switch (id)
        {
            case CyteTia.GuideConditionID.ItemRide:
            case CyteTia.GuideConditionID.ItemWeapon:
            case CyteTia.GuideConditionID.ItemEquip:
            case CyteTia.GuideConditionID.ItemWarBook:
            case CyteTia.GuideConditionID.ItemStuff:
            case CyteTia.GuideConditionID.ItemRideBook:
                // All six item condition types share this exact config ID comparison; any other
                // type gives false.
                if (prop.ItemConfigID == value)
                {
                    findTarget = true;
                }
                break;
            default:
                break;
        };
        return findTarget;
    }
}
