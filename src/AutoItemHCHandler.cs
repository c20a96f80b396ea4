/*
 * Opens the item synthesis panel in the Hero bag UI and then passes it the item in one stored bag
 * slot. StartAutoItemHC records the slot and gives AutoItemHC to UIOpenHandler as the opened
 * callback. That callback starts a coroutine which waits frame by frame for the panel and the
 * slot's filled icon box.
 */
using UnityEngine;
using System.Collections;

public class AutoItemHCHandler
{
    int m_srcSlot;

    public AutoItemHCHandler()
    {

    }

    public void StartAutoItemHC(net.EnmBagType bagType, int slot)
    {
        m_srcSlot = slot;

        UIOpenHandler.OpenItemHCInEquip(AutoItemHC);
    }

    void AutoItemHC()
    {
        CyteTia.Framework.GameKernel.StartMonoCoroutine(DelayAutoItemHC());
    }

    IEnumerator DelayAutoItemHC()
    {
        yield return null;

        Hero rootUI = Hero.GetHeroUI();
        if (rootUI != null)
        {
            Bag rootScript = rootUI.m_bagScript;
            if (rootScript != null)
            {
                // Polls with no frame limit until the bag script has created the synthesis panel.
                while (rootScript.m_kItemHCUI == null)
                {
                    yield return null;
                }

                yield return null;

                CyteTia.IconBox iconBox = rootScript.GetIconBoxLogicIndex(m_srcSlot);

                // The slot is looked up again each frame until the box holds Props.
                while (iconBox == null || iconBox.Props == null)
                {
                    yield return null;
                    iconBox = rootScript.GetIconBoxLogicIndex(m_srcSlot);
                }

                rootScript.m_kItemHCUI.OnPackItemClick(iconBox);
            }
        }
    }
}
