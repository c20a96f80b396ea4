/*
 * Keeps a guide step pointed at a task row in the task list panel. FindTarget turns the step's
 * trigger condition into a task ID, picks the matching row as the click target, scrolls the panel
 * to it and subscribes to the row's height changes. When the panel refreshes, OnTaskDataChange
 * finds the target again and then either finishes the step or rebinds and repositions the guide.
 * Height changes go through ResizeHighLight, which allows one pending DelayResize coroutine at a
 * time and keeps it in DelayResizeCoroutine so teardown can stop it.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

public class GuideTaskTraceTrigger : NewGuideTrigger
{
    public TaskListItemUI TaskListItem;
    public TaskListPanelUI TaskListPanel;

    /// <summary>
    /// Non-null only while a resize is pending; every exit path of DelayResize resets it, so the
    /// next height change can start a new one.
    /// </summary>
    private IEnumerator DelayResizeCoroutine;

    protected override void OnStart()
    {
        TaskListPanelUI.eventOnTaskListRefresh += OnTaskDataChange;
    }

    protected override void AfterOnDestroy()
    {
        if (TaskListItem)
            TaskListItem.OnResizeHeight -= ResizeHighLight;

        TaskListPanelUI.eventOnTaskListRefresh -= OnTaskDataChange;
        // Stops a pending DelayResize as part of teardown, alongside the two unsubscriptions.
        GameKernel.StopMonoCoroutine(DelayResizeCoroutine);
    }

    void OnTaskDataChange()
    {
        if (m_info == null)
            return;

        GameObject oldTarget = GoClickTarget;
        FindTarget(m_info);

        // An unchanged target means the refresh did not move the guided row, so the current
        // binding and highlight stay as they are.
        if (oldTarget == GoClickTarget)
            return;

        // The guided task row is no longer in the list, so the step ends instead of pointing at
        // nothing.
        if (GoClickTarget == null)
        {
            Finished();
            return;
        }

        // The event hook on the previous target is removed before completion is re-checked and the
        // guide is moved to the new row.
        RemoveEventTrigger();
        CheckForFinish(m_info);
        StartCoroutine(DelayResetPosition(m_info , null));
    }

    protected override void FindTarget(NewGuideInfo info)
    {
        if (info == null)
            return;

        // Cleared first, so a failed lookup leaves no target rather than the previous row.
        GoClickTarget = null;

        var condition = info.Meta.Trigger;

        GuideConditionID id = m_guideSystem.ConvertConditionID((GuideEventID) condition.Type);
        var bFind = FindTarget(id, condition.Value1);

        // Only task-related condition IDs are handled; any other ID falls back to the first entry
        // of TriggerConditions, which must hold at least one entry or the index throws.
        if (bFind == false)
        {
            var condition2 = info.Meta.TriggerConditions[0];
            FindTarget((GuideConditionID) condition2.Type, condition2.Value1);
        }
    }

    bool FindTarget(GuideConditionID id, int value)
    {
        var bFind = false;
        switch (id)
        {
            case GuideConditionID.TaskNotUnaccept:
            case GuideConditionID.TaskFinished:
            case GuideConditionID.TaskUnaccept:
            case GuideConditionID.TaskCommited:
            case GuideConditionID.TaskAccepted:
            {
                FindTaskItem(value);
                bFind = true;
            }
                break;
        }

        return bFind;
    }

    void FindTaskItem(int value)
    {
        var items = TaskListPanel.GetTaskListItems();
        for (int i = 0; i < items.Count; i++)
        {
            var item = items[i];
            // IgnoreValue matches the first row in the list; otherwise the row whose task ID
            // equals value is taken. The loop stops at the first match.
            if (value == IgnoreValue || value == item.taskData.TaskBase.iTaskID)
            {
                GoClickTarget = item.gameObject;
                TaskListItem = item;
                TaskListItem.OnResizeHeight += ResizeHighLight;

                TaskListPanel.ScrollToTask(item.taskData.TaskBase.iTaskID);
                break;
            }
        }
    }

    private void ResizeHighLight(float height)
    {
        if (m_goGuideUI == null || GoClickTarget == null)
            return;

        // Further height changes are dropped while a resize is pending; the coroutine reads the
        // sizes from the RectTransforms itself rather than from height.
        if (DelayResizeCoroutine == null)
        {
            DelayResizeCoroutine = DelayResize(height);
            GameKernel.StartMonoCoroutine(DelayResizeCoroutine);
        }
    }

    IEnumerator DelayResize(float height)
    {
        // Waits one frame before reading any sizes from the target.
        yield return null;

        if (m_goGuideUI == null || GoClickTarget == null)
        {
            DelayResizeCoroutine = null;
            yield break;
        }

        var guideUI = m_goGuideUI.GetComponent<NewGuideUI>();
        var rt = this.GoClickTarget.transform as RectTransform;
        if (guideUI == null || rt == null)
        {
            DelayResizeCoroutine = null;
            yield break;
        }

        if (guideUI.HighLight != null)
        {
            guideUI.HighLight.transform.position = this.GoClickTarget.transform.position;

            // With anchors stretched from zero to one, sizeDelta is the size relative to the
            // parent rather than the row's own size, so the parent's sizeDelta is used instead.
            if (rt.anchorMin == Vector2.zero && rt.anchorMax == Vector2.one)
            {
                var rtParent = GoClickTarget.transform.parent.transform as RectTransform;
                if (rtParent != null)
                    guideUI.HighLight.rectTransform.sizeDelta = rtParent.sizeDelta;
            }
            else
            {
                guideUI.HighLight.rectTransform.sizeDelta = rt.sizeDelta;
            }

            // Adds the padding taken from the loaded highlight prefab, the same amount NewGuideUI
            // adds when it sizes the highlight.
            guideUI.HighLight.rectTransform.sizeDelta += guideUI.GetHighLightPadding();
        }
        
        DelayResizeCoroutine = null;
    }
}
