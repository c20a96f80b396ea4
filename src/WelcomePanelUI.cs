/*
 * Welcome panel that plays audio event 48 one second after Start, keeping its ID in WelcomeId so
 * closing can stop it. ClickSubmitBtn stops that sound, plays event 49, closes the panel and
 * starts auto task 1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;

public class WelcomePanelUI : MonoBehaviour
{
    private uint WelcomeId;
    // Use this for initialization
    public void Start()
    {
        StartCoroutine(DelayPlayAudio());
    }

    private IEnumerator DelayPlayAudio()
    {
        yield return new WaitForSeconds(1.0f);
        WelcomeId = Singleton<AudioManager>.Instance.PlayEvent(48);
    }

    public void CloseWelcomePanel()
    {
        // When the UI system is missing, neither the sound is stopped nor the panel destroyed.
        IUISys iUISys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (iUISys != null)
        {
            Singleton<AudioManager>.Instance.StopEvent(WelcomeId);
            iUISys.DestroyUI(UIID.UIID_WelcomePanelUI);
        }
    }

    //點擊開啟任務
    public void ClickSubmitBtn()
    {
        // Stops the welcome sound here as well as in CloseWelcomePanel, so it is stopped before
        // event 49 starts.
        Singleton<AudioManager>.Instance.StopEvent(WelcomeId);
        Singleton<AudioManager>.Instance.PlayEvent(49);
        CloseWelcomePanel();
        AutoTaskMgr.Instance.AutoTask(1);
    }
}
