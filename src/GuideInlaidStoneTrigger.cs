/*
 * Points a guide at a gem on the equipment inlay panel and keeps it in step with that panel's gem
 * events. OnStart subscribes to the gem destroy and refresh events and AfterOnDestroy removes
 * them, so InlaidScript must be assigned before either runs. Destroying gems hides the guide
 * widget; a refresh searches again and, only when a different non-null target turns up, shows the
 * widget and repositions it through DelayResetPosition.
 */
using UnityEngine;

public class GuideInlaidStoneTrigger : NewGuideTrigger
{
    public CyteTia.EquipInlaidUI InlaidScript;


    protected override void OnStart()
    {
        InlaidScript.eventOnGemsDestroy += OnGemsDestroy;
        InlaidScript.eventOnGemsRefresh += OnGemsRefresh;
    }

    protected override void AfterOnDestroy()
    {
        InlaidScript.eventOnGemsDestroy -= OnGemsDestroy;
        InlaidScript.eventOnGemsRefresh -= OnGemsRefresh;
    }

    public void OnGemsDestroy()
    {
        if (m_goGuideUI == null)
        {
            return;
        }

        if (m_goGuideUI.activeInHierarchy)
        {
            m_goGuideUI.SetActive(false);
        }
    }

    public void OnGemsRefresh()
    {
        if (m_info == null)
        {
            return;
        }
        // The previous target is kept so an unchanged result causes no widget update.
        GameObject lastTarget = GoClickTarget;
        FindTarget(m_info);
        if (lastTarget == GoClickTarget)
        {
            return;
        }

        // If the refresh finds no gem the widget is left as it is, hidden if a destroy event ran
        // before.
        if (GoClickTarget == null)
        {
            return;
        }

        if (m_goGuideUI != null && !m_goGuideUI.activeInHierarchy)
        {
            m_goGuideUI.SetActive(true);
        }

        StartCoroutine(DelayResetPosition(m_info, null));
    }

    protected override void FindTarget(CyteTia.NewGuideInfo info)
    {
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
        switch (id)
        {
            case CyteTia.GuideConditionID.ItemStuff:
                FindItem(value);
                // Marked found on the type match even if no gem was located, so the fallback
                // condition is then skipped.
                findTarget = true;
                break;

            default:
                break;
        };
        return findTarget;
    }

    /// <summary>
    /// 查找宝石
    /// </summary>
    /// <param name="value"></param>
    void FindItem(int value)
    {
        if (InlaidScript == null)
        {
            return;
        }

        if (value == this.IgnoreValue)
        {
            FindFirst();
        }
        else
        {
            FindStoneByID(value);
        }
    }

    void FindFirst()
    {
        GoClickTarget = InlaidScript.GetFirstStone();
    }

    void FindStoneByID(int value)
    {
        // Looked up through a static method on EquipInlaidUI with the configured ID as uint, not
        // through the InlaidScript instance.
        GoClickTarget = CyteTia.EquipInlaidUI.GetStoneObjBy((uint)value);
    }
}
