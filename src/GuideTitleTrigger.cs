/*
 * Guides the player to one title entry in the title view. FindTarget resolves the step's trigger
 * condition and falls back to the first TriggerConditions entry. For a HaveTitle condition it
 * takes the entry for that title ID as the click target and scrolls the scrollbar to it two frames
 * later. Clicking the achievement tab runs the guide check again through GuideCheck.
 */
using System;
using System.Collections;
using UnityEngine;
using CyteTia;
using CyteTia.Framework;

public class GuideTitleTrigger : NewGuideTrigger
{
    public TitleViewUI TitleUI;
    public UnityEngine.UI.Scrollbar Bar;

    protected override void OnStart()
    {
        TitleViewUI.OnTitleTabClick += OnTitleTabClick;
    }

    protected override void AfterOnDestroy()
    {
        TitleViewUI.OnTitleTabClick -= OnTitleTabClick;
    }

    private void OnTitleTabClick(ENMTitleType type)
    {
        if (type == ENMTitleType.eAchievementType)
            this.GuideCheck();
    }

    protected override void FindTarget(NewGuideInfo info)
    {
        if (info == null)
            return;

        var condition = info.Meta.Trigger;
        GuideConditionID id = m_guideSystem.ConvertConditionID((GuideEventID)condition.Type);

        var bFind = FindTarget(id, condition.Value1);
        if (bFind)
            return;

        var condition2 = info.Meta.TriggerConditions[0];
        FindTarget((GuideConditionID)condition2.Type, condition2.Value1);
    }

    bool FindTarget(GuideConditionID id, int value)
    {
        var bFind = false;

        switch (id)
        {
            case GuideConditionID.HaveTitle:
            {
                int count, index;
                // count and index come back with the item and feed the scroll calculation in
                // DelaySetPos; a missing item ends the lookup with no target set.
                var item = TitleUI.GeTitleNameByID(value, out count, out index);
                if (item == null)
                    return false;
                GoClickTarget = item.gameObject;
                StartCoroutine(DelaySetPos(count, index));
                bFind = true;

            }
            break;
        }
        return bFind;
    }

    IEnumerator DelaySetPos(int count, int index)
    {
        // Waits two frames before reading Bar.size and moving the scrollbar.
        yield return null;
        yield return null;

        // The first page holds the entries that fit in the visible fraction of the scrollbar.
        // Example: count 20 and Bar.size 0.25 give firstpage 5; index 8 then sets Bar.value to 1 -
        // 8/15 ≈ 0.47, while an index of 5 or less leaves the bar alone.
        int firstpage = (int)(count * Bar.size);
        if(index>firstpage)
            Bar.value = 1f- (float)index/(float)(count-firstpage);
    }
}
