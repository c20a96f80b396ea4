/*
 * Shows a kill-progress text in a panel that is opened and closed through the UI system. If the UI
 * system already holds the panel, OpenUI updates its text in place. Otherwise it requests a load,
 * and the load callback applies the same string, which was passed as the parameter.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

public class KillMonsterProgressUI : MonoBehaviour 
{
    public Text m_progress;

	void OnDestroy()
    {
        m_progress = null;
    }

    /// <summary>
    /// A missing Text reference makes this call do nothing.
    /// </summary>
    public void SetProgress(string strProgress)
    {
        if (m_progress != null)
        {
            m_progress.text = strProgress;
        }
    }


    static void OnUILoaded(object para, GameObject go)
    {
        if (go == null)
        {
            return;
        }

        KillMonsterProgressUI mono = go.GetComponent<KillMonsterProgressUI>();
        if (mono != null)
        {
            // para is read with an as-cast, so a parameter that is not a string sets the text to
            // null.
            string strProgress = para as string;
            mono.SetProgress(strProgress);
        }
    }
    public static void OpenUI(string strProgress)
    {
        IUISys _UIManager = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (_UIManager != null)
        {
            GameObject go = _UIManager.GetUI(CyteTia.UIID.UIID_KillMonsterProgressUI);
            if (go != null)
            {
                KillMonsterProgressUI mono = go.GetComponent<KillMonsterProgressUI>();
                if (mono != null)
                {
                    mono.SetProgress(strProgress);
                }
            }
            else
            {
                _UIManager.ReqLoadUI(CyteTia.UIID.UIID_KillMonsterProgressUI, OnUILoaded, strProgress);
            }
        }
    }

    public static void CloseUI()
    {
        IUISys _UIManager = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (_UIManager != null)
        {
            _UIManager.DestroyUI(CyteTia.UIID.UIID_KillMonsterProgressUI);
        }
    }
}
