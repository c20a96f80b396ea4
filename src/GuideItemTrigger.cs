/*
 * Points a guide at an item in the bag and keeps it current as the bag changes. OnStart hooks
 * OnBagItemChange to the props system's bag refresh and OnClickClassify to the bag's
 * classification clicks; AfterOnDestroy removes both. FindTarget resets the target, searches the
 * bag slots for the converted trigger or, if that is not an item condition, the first trigger
 * condition, then picks a widget layout from the slot's position and schedules a jump to that
 * slot's bag page.
 */
using UnityEngine;
using System.Collections;

public class GuideItemTrigger : NewGuideTrigger
{
    public Bag BagScript;
    CyteTia.IGamePropsSys m_gameProps;

    /// <summary>
    /// icon在表中的索引
    /// </summary>
    int m_index;

    /// <summary>
    /// Last classification applied; it starts at -1 so the first click always triggers a rescan.
    /// </summary>
    int curClassifyType = -1;

    protected override void OnStart()
    {
        m_gameProps = CyteTia.Framework.GameKernel.Get<CyteTia.IGamePropsSys>(EServiceType.GamePropsSys);
        if (m_gameProps != null)
        {
            m_gameProps.OnRefreshBag += OnBagItemChange;
        }
        if (BagScript != null)
        {
            if (BagScript.m_OnClickClassifyEventHandler != null)
            {
                BagScript.m_OnClickClassifyEventHandler.RegisterHandler(OnClickClassify);
            }
        }
    }

    void OnClickClassify(int iClassifyType)
    {
        // Clicking the classification already shown does nothing.
        if (curClassifyType == iClassifyType)
        {
            return;
        }
        curClassifyType = iClassifyType;
        OnBagItemChange();
    }

    /// <summary>
    /// Rescans from scratch and shows or hides the guide widget by whether a target was found;
    /// m_goGuideUI must be set whenever guide info is.
    /// </summary>
    void FindByChange()
    {
        if (m_info == null)
        {
            return;
        }
        GoClickTarget = null;
        FindTarget(m_info);
        if (GoClickTarget == null)
        {
            m_goGuideUI.SetActive(false);
        }
        else
        {
            m_goGuideUI.SetActive(true);
        }
    }

    protected override void AfterOnDestroy()
    {
        if (m_gameProps != null)
        {
            m_gameProps.OnRefreshBag -= OnBagItemChange;
        }
        if (BagScript != null)
        {
            if (BagScript.m_OnClickClassifyEventHandler != null)
            {
                BagScript.m_OnClickClassifyEventHandler.UnregisterHandler(OnClickClassify);
            }
        }
    }

    void OnBagItemChange()
    {
        if (m_info == null)
        {
            return;
        }
        // The guide restarts only when the bag change moves the target to another object or clears
        // it; an unchanged target leaves the current guide in place.
        GameObject lastTarget = GoClickTarget;
        GoClickTarget = null;
        FindTarget(m_info);

        if (lastTarget == GoClickTarget)
        {
            return;
        }

        // Canceled runs first so the old guide is withdrawn before the check runs against the new
        // target.
        Canceled();
        GuideCheck();
    }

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
        // Runs even when nothing was found, using the slot index from the last successful match.
        GetDynamicWidgetPath();
        if (GoClickTarget != null)
        {
            CyteTia.IconBox icon = GoClickTarget.GetComponent<CyteTia.IconBox>();
            if (icon != null)
            {
                // Only boxes the bag can place on a page cause a jump; -1 means no page.
                int page = BagScript.GetIconBoxPage(icon.SlotIndex);
                if (page != -1)
                {
                    // Started on the kernel's coroutine runner rather than on this component.
                    CyteTia.Framework.GameKernel.StartMonoCoroutine(DelaySetPos(page));
                }
            }
        }
    }

    IEnumerator DelaySetPos(int page)
    {
        // Waits one frame, so the page jump happens after this FindTarget call and the current
        // frame have finished.
        yield return null;
        BagScript.JumpToBagPage(page);
    }

    private void GetDynamicWidgetPath()
    {
        //不知道为什么产品需要这样，当索引数在0-7时，2个右2个左
        int gridIndex = m_index % CyteTia.PackBag.ms_iIconboxNumPerPage;
        // gridIndex is the slot's position within its page. Positions 0 to 7 use the Down layouts
        // and higher ones the Up layouts; within each group of four, the first two take Right and
        // the last two Left. For example 5 gives 5 % 4 = 1, so SmallRightDown, and 10 gives 10 % 4
        // = 2, so SmallLeftUp.
        if (gridIndex <= 7)
        {
            if (gridIndex % 4 < 2)
            {
                m_dynamicPath = GetWidgetPrefabPath(CyteTia.GuideWidgetType.SmallRightDown);
            }
            else
            {
                m_dynamicPath = GetWidgetPrefabPath(CyteTia.GuideWidgetType.SmallLeftDown);
            }
        }
        else
        {
            if (gridIndex % 4 < 2)
            {
                m_dynamicPath = GetWidgetPrefabPath(CyteTia.GuideWidgetType.SmallRightUp);
            }
            else
            {
                m_dynamicPath = GetWidgetPrefabPath(CyteTia.GuideWidgetType.SmallLeftUp);
            }
        }
    }

    bool FindTarget(CyteTia.GuideConditionID id, int value)
    {
        // Each item case reports success on the type match alone, so the fallback condition is not
        // tried even when no slot matched.
        bool findTarget = false;
        switch (id)
        {
            case CyteTia.GuideConditionID.ItemRideBook:
                FindRideBook(value);
                findTarget = true;
                break;

            case CyteTia.GuideConditionID.ItemWeapon:
                FindWeapon(value);
                findTarget = true;
                break;


            case CyteTia.GuideConditionID.ItemStuff:
                FindItemStuff(value);
                findTarget = true;
                break;

            case CyteTia.GuideConditionID.ItemEquip:
                FindEquip(value);
                findTarget = true;
                break;

            case CyteTia.GuideConditionID.ItemWarBook:
                FindWarBook(value);
                findTarget = true;
                break;

            case CyteTia.GuideConditionID.ItemRide:
                FindItemRide(value);
                findTarget = true;
                break;

            case CyteTia.GuideConditionID.ItemRunne:
                FindItemRunne(value);
                findTarget = true;
                break;
            default:
                break;
        };
        return findTarget;
    }

    /// <summary>
    /// Each Find method below treats IgnoreValue as any item of its kind and any other value as an
    /// exact item config ID.
    /// </summary>
    void FindRideBook(int value)
    {
        if (value == this.IgnoreValue)
        {
            FindItemByType(CyteTia.EnmPropsItemSubType.eItemStoneRideSkill);
        }
        else
        {
            FindItem((uint)value);
        }
    }

    void FindWeapon(int value)
    {
        if (value == this.IgnoreValue)
        {
            FindEquipByType(true);
        }
        else
        {
            FindItem((uint)value);
        }
    }


    void FindItemStuff(int value)
    {
        if (value == this.IgnoreValue)
        {
            // eItemSubTypeNone makes FindItemByType accept the first GamePropsItem of any subtype.
            FindItemByType(CyteTia.EnmPropsItemSubType.eItemSubTypeNone);
        }
        else
        {
            FindItem((uint)value);
        }
    }


    void FindEquip(int value)
    {
        if (value == this.IgnoreValue)
        {
            FindEquipByType(false);
        }
        else
        {
            FindItem((uint)value);
        }
    }

    void FindWarBook(int value)
    {
        if (value == this.IgnoreValue)
        {
            FindItemByType(CyteTia.EnmPropsItemSubType.eItemWarBook);
        }
        else
        {
            FindItem((uint)value);
        }
    }

    void FindItemRide(int value)
    {
        if (value == this.IgnoreValue)
        {
            FindItemByType(CyteTia.EnmPropsItemSubType.eItemRide);
        }
        else
        {
            FindItem((uint)value);
        }
    }

    void FindItemRunne(int value)
    {
        if (value == this.IgnoreValue)
        {
            FindItemByType(CyteTia.EnmPropsItemSubType.eItemRunne);
        }
        else
        {
            FindItem((uint)value);
        }
    }

    /// <summary>
    /// Scans slots in index order and stops at the first box whose props have this config ID,
    /// recording the slot in m_index; if none matches, GoClickTarget and m_index are left
    /// unchanged. Every slot must return a non-null icon box.
    /// </summary>
    void FindItem(uint configId)
    {
        int totalNum = BagScript.GetTotalIconBoxInBag();
        for (int index = 0; index < totalNum; index++)
        {
            CyteTia.IconBox iconBox = BagScript.GetIconBoxFormSlotID(index);
            if (iconBox.Props != null && iconBox.Props.ItemConfigID == configId)
            {
                GoClickTarget = iconBox.gameObject;
                m_index = index;
                break;
            }
        }
    }

    void FindItemByType(CyteTia.EnmPropsItemSubType subType)
    {
        int totalNum = BagScript.GetTotalIconBoxInBag();
        for (int index = 0; index < totalNum; index++)
        {
            CyteTia.IconBox iconBox = BagScript.GetIconBoxFormSlotID(index);
            // Only GamePropsItem entries count; equipment and empty slots are skipped.
            CyteTia.GamePropsItem item = iconBox.Props as CyteTia.GamePropsItem;
            if (item == null)
            {
                continue;
            }
            if (subType == CyteTia.EnmPropsItemSubType.eItemSubTypeNone)
            {
                GoClickTarget = iconBox.gameObject;
                m_index = index;
                break;
            }
            else
            {
                if (item.PropsSubType == subType)
                {
                    GoClickTarget = iconBox.gameObject;
                    m_index = index;
                    break;
                }
            }
        }
    }

    void FindEquipByType(bool bWeapon)
    {
        int totalNum = BagScript.GetTotalIconBoxInBag();
        for (int index = 0; index < totalNum; index++)
        {
            CyteTia.IconBox iconBox = BagScript.GetIconBoxFormSlotID(index);
            CyteTia.GamePropsEquip equip = iconBox.Props as CyteTia.GamePropsEquip;
            if (equip == null)
            {
                continue;
            }
            // Without the weapon flag the first equipment of any kind is taken; with it, only
            // equipment whose IsWeapon is true.
            if (!bWeapon)
            {
                GoClickTarget = iconBox.gameObject;
                m_index = index;
                break;
            }
            if (equip.IsWeapon)
            {
                GoClickTarget = iconBox.gameObject;
                m_index = index;
                break;
            }
        }
    }

    /// <summary>
    /// Maps a widget type to its prefab path through the guide system, using the enum's integer
    /// value as the key.
    /// </summary>
    public string GetWidgetPrefabPath(CyteTia.GuideWidgetType widgetType)
    {
        return m_guideSystem.GetGuidePath((int)widgetType);
    }
}
