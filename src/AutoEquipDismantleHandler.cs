/*
 * Opens the dismantle panel in the Hero bag UI and then feeds it the item in one stored bag slot,
 * as a click would. StartAutoEquipDismantle stores the slot and passes AutoEquipDismantle to
 * UIOpenHandler as the opened callback. That callback starts a coroutine that polls each frame
 * until the panel and the slot's icon box are ready.
 */
using UnityEngine;
using System.Collections;

public class AutoEquipDismantleHandler
{
    int m_srcSlot;

    public AutoEquipDismantleHandler()
    {

    }

    public void StartAutoEquipDismantle(net.EnmBagType bagType, int slot)
    {
        m_srcSlot = slot;

        UIOpenHandler.OpenEquipDismantleInEquip(AutoEquipDismantle);
    }

    void AutoEquipDismantle()
    {
        CyteTia.Framework.GameKernel.StartMonoCoroutine(DelayAutoEquipDismantle());
    }

    IEnumerator DelayAutoEquipDismantle()
    {
        yield return null;

        Hero rootUI = Hero.GetHeroUI();
        if (rootUI != null)
        {
            Bag rootScript = rootUI.m_bagScript;
            if (rootScript != null)
            {
                // There is no frame limit, so if the panel never appears the coroutine keeps
                // waiting.
                while (rootScript.m_kEquipDismantleUI == null)
                {
                    yield return null;
                }

                yield return null;

                CyteTia.IconBox iconBox = rootScript.GetIconBoxLogicIndex(m_srcSlot);

                // The box must both exist and carry Props before it is handed to the panel.
                while (iconBox == null || iconBox.Props == null)
                {
                    yield return null;
                    iconBox = rootScript.GetIconBoxLogicIndex(m_srcSlot);
                }

                rootScript.m_kEquipDismantleUI.OnClickEquip(iconBox);
            }
        }
    }
}
