/*
 * Points a new-player guide at an activity entry in an activity list panel and keeps that pointer
 * in step with the panel's refills and scrolling. OnStart subscribes to the panel's fill, fill-end
 * and scroll item appear and disappear events, and AfterOnDestroy removes the same four handlers.
 * A fill start cancels the guide and clears the target, while a fill end or the return of the
 * chosen activity into view runs GuideCheck again. The search reads the guide's trigger, then its
 * first trigger condition, and turns HaveActivity into that activity's button, keeping its ActID
 * for the scroll handlers.
 */
using UnityEngine;

public class GuideActivityTrigger : NewGuideTrigger
{
    public CyteTia.ActivityUI ActivityScript;
    /// <summary>
    /// ActID of the activity found last, matched against scrolled items; it keeps its old value
    /// when a later lookup finds nothing.
    /// </summary>
    int m_actid;
    
    /// <summary>
    /// tab的类型
    /// </summary>
    int curTabIndex;


    /// <summary>
    /// Activity from the last lookup, or null if that lookup failed; OnScrollItemAppear does
    /// nothing while it is null.
    /// </summary>
    CyteTia.ActivityBase targetAct;

    protected override void OnStart()
    {
        base.OnStart();
        if (ActivityScript != null)
        {
            ActivityScript.m_FillEvent += OnFillEventHandler;
            ActivityScript.m_FillEndEvent += OnFillEndEventHandler;
            ActivityScript.m_Scroll.onScrollItemAppear += OnScrollItemAppear;
            ActivityScript.m_Scroll.onScrollItemDisappear += OnScrollItemDisappear;
        }
    }

    void OnFillEndEventHandler(int iTabIndex)
    {
        // Stored before the 254 test so the scroll handlers also see which tab is showing.
        curTabIndex = iTabIndex;

        //当领奖界面打开的时候，不要查找新手指引
        if (iTabIndex == 254)
        {
            return;
        }

        GuideCheck();
    }
    
    void OnScrollItemAppear(DynamicScrollItem data)
    {
        //当领奖界面打开的时候，不要查找新手指引
        if (curTabIndex == 254)
        {
            return;
        }

        if (targetAct == null)
        {
            return;
        }

        CyteTia.ActivityItemData activityData = data.m_Data as CyteTia.ActivityItemData;
        if (activityData == null)
        {
            return;
        }


        // Only the item with the guided activity's ActID re-runs the check; other items scrolling
        // in are ignored.
        if (m_actid == activityData.m_Cfg.ActID)
        {
            GuideCheck();
        }
    }

    void OnScrollItemDisappear(DynamicScrollItem data)
    {
        if (m_info == null)
        {
            return;
        }

        CyteTia.ActivityItemData activityData = data.m_Data as CyteTia.ActivityItemData;
        if (activityData == null)
        {
            return;
        }

        if (m_actid == activityData.m_Cfg.ActID)
        {
            // The guided entry left the view, so the guide is withdrawn and the target cleared,
            // letting FindTarget search again later.
            Canceled();
            GoClickTarget = null;
        }
    }

    void OnFillEventHandler(int iTabIndex)
    {
        if (m_info == null)
        {
            return;
        }
        // A refill replaces the list items, so the old button is dropped; clearing it lets the
        // next FindTarget run a fresh Find.
        Canceled();
        GoClickTarget = null;
    }

    protected override void AfterOnDestroy()
    {
        base.AfterOnDestroy();
        if (ActivityScript != null)
        {
            ActivityScript.m_FillEvent -= OnFillEventHandler;
            ActivityScript.m_FillEndEvent -= OnFillEndEventHandler;
            ActivityScript.m_Scroll.onScrollItemAppear -= OnScrollItemAppear;
            ActivityScript.m_Scroll.onScrollItemDisappear -= OnScrollItemDisappear;
        }
    }

    protected override void FindTarget(CyteTia.NewGuideInfo info)
    {
        if (info == null)
        {
            return;
        }

        // A target already found is kept; a new search happens only after the fill or scroll
        // handlers clear it.
        if (GoClickTarget != null)
        {
            return;
        }

        Find(info);
    }

    /// <summary>
    /// Tries the trigger's event type converted to a condition ID first; only if that is not
    /// HaveActivity is the first TriggerConditions entry used, its type cast directly, so the array
    /// needs an entry then.
    /// </summary>
    void Find(CyteTia.NewGuideInfo info)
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
            case CyteTia.GuideConditionID.HaveActivity:
                FindActivity(value);
                // Reported as found on the type match alone, even if no activity was located, so
                // the fallback condition is skipped.
                findTarget = true;
                break;

            default:
                break;
        };
        return findTarget;
    }

    /// <summary>
    /// 查找 活动
    /// </summary>
    /// <param name="value"></param>
    void FindActivity(int value)
    {
        if (ActivityScript == null)
        {
            return;
        }

        if (value == this.IgnoreValue)
        {
            FindActivityByID(-1);//传-1表示第一个活动
        }
        else
        {
            FindActivityByID(value);
        }
    }

    void FindActivityByID(int value)
    {
        // Receives a configured activity ID or -1; the result overwrites targetAct even when it is
        // null.
        targetAct = ActivityScript.GetActivityItem(value);
        if (targetAct != null)
        {
            GoClickTarget = targetAct.m_InvoleBtn;
            m_actid = targetAct.m_Cfg.ActID;
        }
    }
}
