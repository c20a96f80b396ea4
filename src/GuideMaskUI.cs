/*
 * Drives a full-screen guide mask: clicks bring up a hint text that hides again, and a finish
 * button appears after a delay. Showing the button raises FinishBtnShow, and clicking it raises
 * MaskEnd for whoever subscribed.
 */
using UnityEngine;
using System.Collections;

public class GuideMaskUI : MonoBehaviour
{
    public CanvasGroup TextGroup;
    public GameObject FinishBtn;

    private System.Collections.IEnumerator m_hideTextEnumerator;
    public event System.Action MaskEnd;

    /// <summary>
    /// Seconds from the start of a countdown until the finish button appears.
    /// </summary>
    private float m_timeToShowBtn = 10.0f;
    public event System.Action FinishBtnShow;

    void OnDestroy()
    {
        TextGroup = null;
        FinishBtn = null;
    }

    void Start()
    {
        FinishBtn.SetActive(false);
    }

    public void OnMaskClick()
    {
        TextGroup.alpha = 1.0f;
        // Stopping the earlier hide timer keeps the text visible a full five seconds after the
        // latest click.
        if (m_hideTextEnumerator != null)
        {
            StopCoroutine(m_hideTextEnumerator);
        }
        m_hideTextEnumerator = HideText();
        StartCoroutine(m_hideTextEnumerator);
    }

    IEnumerator HideText()
    {
        yield return new WaitForSeconds(5.0f);
        TextGroup.alpha = 0.0f;
    }

    /// <summary>
    /// The button appears after the given time plus m_timeToShowBtn; for example 3 seconds and then
    /// 10, so 13 in all.
    /// </summary>
    public void WaitForSafeCD(float time)
    {
        StartCoroutine(WaitForSafeCDTimer(time));
    }

    public void BeginSafeCountDown()
    {
        StartCoroutine(ShowFinishBtn());
    }

    private IEnumerator WaitForSafeCDTimer(float time)
    {
        yield return new WaitForSeconds(time);
        StartCoroutine(ShowFinishBtn());
    }

    private IEnumerator ShowFinishBtn()
    {
        yield return new WaitForSeconds(m_timeToShowBtn);
        FinishBtn.SetActive(true);
        if (FinishBtnShow != null)
        {
            FinishBtnShow();
        }
    }

    public void OnFinishClick()
    {
        if (null != MaskEnd)
        {
            MaskEnd();
        }
    }
}
