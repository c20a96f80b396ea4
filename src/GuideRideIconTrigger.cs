/*
 * Points a guide at a ride icon box on the ride panel. The converted trigger is tried first, and
 * the first trigger condition only if that is not HaveRide; the target is cleared up front, so a
 * failed lookup leaves none.
 */
using UnityEngine;

public class GuideRideIconTrigger : NewGuideTrigger
{
    public CyteTia.RideUI rideUI;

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
        if (bFind == false)
        {
            pelnelix.stGuideCondition cond = info.Meta.TriggerConditions[0];
            FindTarget((CyteTia.GuideConditionID)cond.Type, cond.Value1);
        }
    }

    bool FindTarget(CyteTia.GuideConditionID id, int value)
    {
        bool findTarget = false;
        switch (id)
        {
            case CyteTia.GuideConditionID.HaveRide:
                FindRide(value);
                findTarget = true;
                break;

            default:
                break;
        };
        return findTarget;
    }

    void FindRide(int value)
    {
        if (rideUI == null)
        {
            return;
        }
        if (value == this.IgnoreValue)
        {
            // IgnoreValue becomes -1 before the lookup, so GetIconBoxById receives either -1 or a
            // configured ride ID.
            value = -1;
        }

        CyteTia.IconBox box = rideUI.GetIconBoxById(value);
        if (box == null)
        {
            return;
        }
        GoClickTarget = box.gameObject;
    }
}
