/*
 * Opens the stone fuse panel in the Hero bag UI and then hands it the item in one stored bag slot.
 * StartAutoStoneFuse stores the slot and registers AutoStoneFuse with UIOpenHandler as the opened
 * callback. That callback runs a coroutine that waits for both the panel and a filled icon box
 * before simulating the item click.
 */
using UnityEngine;
using System.Collections;

public class AutoStoneFuseHandler
{
    int m_srcSlot;

    public AutoStoneFuseHandler()
    {

    }

    public void StartAutoStoneFuse(net.EnmBagType bagType, int slot)
    {
        m_srcSlot = slot;

        UIOpenHandler.OpenStoneFuseInEquip(AutoStoneFuse);
    }

    void AutoStoneFuse()
    {
        CyteTia.Framework.GameKernel.StartMonoCoroutine(DelayAutoStoneFuse());
    }

    IEnumerator DelayAutoStoneFuse()
    {
        yield return null;

        Hero rootUI = Hero.GetHeroUI();
        if (rootUI != null)
        {
            Bag rootScript = rootUI.m_bagScript;
            if (rootScript != null)
            {
                // Waits with no frame limit for the bag script to create the fuse panel.
                while (rootScript.m_kStoneFuseUI == null)
                {
                    yield return null;
                }

                yield return null;

                CyteTia.IconBox iconBox = rootScript.GetIconBoxLogicIndex(m_srcSlot);

                // The box is fetched again every frame until it exists and has Props.
                while (iconBox == null || iconBox.Props == null)
                {
                    yield return null;
                    iconBox = rootScript.GetIconBoxLogicIndex(m_srcSlot);
                }

                rootScript.m_kStoneFuseUI.OnPackItemClick(iconBox);
            }
        }
    }
}
