/*
 * Static helpers that open a UI panel, switch it to a given tab or sub-panel, and then call back
 * the caller. The EquipUpgrade helpers always request a load of that UI. The Hero helpers reuse an
 * already loaded Hero UI and call their handler at once, or request a load otherwise. Each handler
 * starts a coroutine that waits one frame, changes the tab, and then invokes the caller's Action,
 * which the auto handlers use to drive the opened panel.
 */
using UnityEngine;
using System.Collections;
using CyteTia;

public class UIOpenHandler
{
    public UIOpenHandler()
    {

    }

    // 在强化界面打开转移Tab
    public static void OpenTransferInEquip(System.Action openedEvent)
    {
        // openedEvent travels through ReqLoadUI as the object parameter and comes back to the
        // handler, where it is cast back to an Action.
        Framework.Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_EquipUpgrade, OnEquipmentLoadedByTransfer, openedEvent);
    }

    static void OnEquipmentLoadedByTransfer(object para, GameObject go)
    {
        Framework.GameKernel.StartMonoCoroutine(DelayOpenTransferTab(para, go));
    }

    static IEnumerator DelayOpenTransferTab(object para, GameObject go)
    {
        // One frame passes after loading before the panel component is used.
        yield return null;
        if (go != null)
        {
            CyteTia.EquipUpgrade script = go.GetComponent<CyteTia.EquipUpgrade>();
            script.ChangeTransferTab();
        }

        // The callback runs even when go is null; a null or non-Action parameter is skipped.
        System.Action opened = para as System.Action;
        if (opened != null)
        {
            opened();
        }
    }

    // 在Hero界面打开拆解界面
    public static void OpenEquipDismantleInEquip(System.Action openedEvent)
    {
        GameObject heroGameObject = Framework.Singleton<UISys>.Instance.GetUI(UIID.UIID_Hero);
        if (heroGameObject)
        {
            // Moving the Hero UI to the last sibling makes Unity's UI draw it above its siblings.
            heroGameObject.transform.SetAsLastSibling();
            // Called directly with the same (para, go) order that ReqLoadUI uses for its callback,
            // so both paths end in the same coroutine.
            OnHeroLoadedByEquipDismantle(openedEvent, heroGameObject);
        }
        else
        {
            Framework.Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_Hero, OnHeroLoadedByEquipDismantle, openedEvent);
        }
    }

    // 在Hero界面打开拆解界面
    public static void OpenGoodsDispart(System.Action openedEvent)
    {
        GameObject heroGameObject = Framework.Singleton<UISys>.Instance.GetUI(UIID.UIID_Hero);
        if (heroGameObject)
        {
            heroGameObject.transform.SetAsLastSibling();
            OnHeroLoadedByGoodsDispart(openedEvent, heroGameObject);
        }
        else
        {
            Framework.Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_Hero, OnHeroLoadedByGoodsDispart, openedEvent);
        }
    }

    static void OnHeroLoadedByGoodsDispart(object para, GameObject go)
    {
        Framework.GameKernel.StartMonoCoroutine(DelayOpenGoodsDispartTab(para, go));
    }

    static void OnHeroLoadedByEquipDismantle(object para, GameObject go)
    {
        Framework.GameKernel.StartMonoCoroutine(DelayOpenEquipDismantleTab(para, go));
    }

    static IEnumerator DelayOpenEquipDismantleTab(object para, GameObject go)
    {
        yield return null;
        if (go != null)
        {
            Hero script = go.GetComponent<Hero>();
            // The Bag tab is selected before the dismantle button handler is triggered on the bag
            // script.
            script.ToggleBagType(EnmBagTabType.Bag);
            script.m_bagScript.OnBtnClickDismantle();
        }

        System.Action opened = para as System.Action;
        if (opened != null)
        {
            // AutoEquipDismantleHandler's callback lands here; it then polls for the dismantle
            // panel, so this tab switch must lead to the panel being created.
            opened();
        }
    }

    static IEnumerator DelayOpenGoodsDispartTab(object para, GameObject go)
    {
        yield return null;
        if (go != null)
        {
            Hero script = go.GetComponent<Hero>();
            script.ToggleBagType(EnmBagTabType.Bag);
            // Same pattern as dismantle: switch to the Bag tab, then trigger the goods dispart
            // button.
            script.m_bagScript.OnBtnClickGoodsDispart();
        }

        System.Action opened = para as System.Action;
        if (opened != null)
        {
            opened();
        }
    }

    // 在Hero界面打开道具合成界面
    public static void OpenItemHCInEquip(System.Action openedEvent)
    {
        GameObject heroGameObject = Framework.Singleton<UISys>.Instance.GetUI(UIID.UIID_Hero);
        if (heroGameObject)
        {
            heroGameObject.transform.SetAsLastSibling();
            OnHeroLoadedByItemHC(openedEvent, heroGameObject);
        }
        else
        {
            Framework.Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_Hero, OnHeroLoadedByItemHC, openedEvent);
        }
    }

    static void OnHeroLoadedByItemHC(object para, GameObject go)
    {
        Framework.GameKernel.StartMonoCoroutine(DelayOpenItemHCTab(para, go));
    }

    static IEnumerator DelayOpenItemHCTab(object para, GameObject go)
    {
        yield return null;
        if (go != null)
        {
            Hero script = go.GetComponent<Hero>();
            script.ToggleBagType(EnmBagTabType.Bag);
            // This button is expected to create the bag script's synthesis panel, which
            // AutoItemHCHandler waits for after the callback.
            script.m_bagScript.OnBtnClickHeCheng();
        }

        System.Action opened = para as System.Action;
        if (opened != null)
        {
            opened();
        }
    }

    // 在Hero界面打开曜石洗练界面
    public static void OpenStoneFuseInEquip(System.Action openedEvent)
    {
        GameObject heroGameObject = Framework.Singleton<UISys>.Instance.GetUI(UIID.UIID_Hero);
        if (heroGameObject)
        {
            heroGameObject.transform.SetAsLastSibling();
            OnHeroLoadedByStoneFuse(openedEvent, heroGameObject);
        }
        else
        {
            Framework.Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_Hero, OnHeroLoadedByStoneFuse, openedEvent);
        }
    }

    static void OnHeroLoadedByStoneFuse(object para, GameObject go)
    {
        Framework.GameKernel.StartMonoCoroutine(DelayOpenStoneFuseTab(para, go));
    }

    static IEnumerator DelayOpenStoneFuseTab(object para, GameObject go)
    {
        yield return null;
        if (go != null)
        {
            Hero script = go.GetComponent<Hero>();
            script.ToggleBagType(EnmBagTabType.Bag);
            // This button is expected to create the bag script's stone fuse panel, which
            // AutoStoneFuseHandler waits for after the callback.
            script.m_bagScript.OnBtnClickStoneFuse();
        }

        System.Action opened = para as System.Action;
        if (opened != null)
        {
            opened();
        }
    }


    // 在强化界面打开精炼Tab
    public static void OpenPropRefineInEquip(System.Action openedEvent)
    {
        // Unlike the Hero helpers, this always goes through ReqLoadUI without checking for an
        // already loaded instance.
        Framework.Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_EquipUpgrade, OnEquipmentLoadedByPropRefine, openedEvent);
    }

    static void OnEquipmentLoadedByPropRefine(object para, GameObject go)
    {
        Framework.GameKernel.StartMonoCoroutine(DelayOpenPropRefineTab(para, go));
    }

    static IEnumerator DelayOpenPropRefineTab(object para, GameObject go)
    {
        yield return null;
        if (go != null)
        {
            CyteTia.EquipUpgrade script = go.GetComponent<CyteTia.EquipUpgrade>();
            // After the one-frame delay, the panel switches to its refine tab before the caller's
            // callback runs.
            script.ChangePropRefineTab();
        }

        System.Action opened = para as System.Action;
        if (opened != null)
        {
            opened();
        }
    }
}
