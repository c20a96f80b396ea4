/*
 * Points a guide at a ride icon on the breeding panel. FindTarget tries the guide's converted
 * trigger and falls back to the first trigger condition; only HaveRide is handled, giving the
 * first ride icon when the value equals IgnoreValue, or the object GetRideGobyId returns for the
 * configured ID.
 */
using UnityEngine;

public class GuideBreedTrigger : NewGuideTrigger
{
    public CyteTia.BreedUI BreedUIScript;

    protected override void FindTarget(CyteTia.NewGuideInfo info)
    {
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
        switch (id)
        {
            case CyteTia.GuideConditionID.HaveRide:
                FindRide(value);
                // Counts as found once the type matches, whatever FindRide set, so the fallback is
                // then skipped.
                findTarget = true;
                break;

            default:
                break;
        };
        return findTarget;
    }

    void FindRide(int value)
    {
        if (BreedUIScript == null)
        {
            return;
        }
        if (value == this.IgnoreValue)
        {
            GoClickTarget = BreedUIScript.m_RideIcons[0].gameObject;
        }
        else
        {
            GoClickTarget = BreedUIScript.GetRideGobyId(value);
        }
    }
}
