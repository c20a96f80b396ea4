/*
 * Base popup for guides: each time it is enabled it counts down lifeCycle seconds and shows the
 * remaining whole seconds in an optional label. When time runs out it optionally triggers the
 * action and then closes, which ends the prop guide through the guide system.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;

public class UIPropGuide : MonoBehaviour
{
    /// <summary>
    /// Countdown length in seconds. OnEnable rounds it to show the first label value.
    /// </summary>
    public float lifeCycle = 10.0f;    // 存活时间10s
    public UnityEngine.UI.Text m_CountDownLabel;
    public bool m_AutoClick;
    private float m_CurTimeElapsed;
    private int m_CurDisplayInt;

    public virtual void Init(List<System.Object> paramList)
    {

    }

    void OnEnable()
    {
        m_CurTimeElapsed = 0f;
        m_CurDisplayInt = Mathf.RoundToInt(lifeCycle);
        if (null != m_CountDownLabel)
        {
            m_CountDownLabel.text = m_CurDisplayInt.ToString();
        }
        StartCoroutine(DestroySelf());
    }

    /// <summary>
    /// With a lifeCycle of 10, after 0.3 seconds Mathf.CeilToInt(9.7) is still 10, so the label
    /// stays unchanged. After 1.2 seconds it gives 9 and the label updates.
    /// </summary>
    IEnumerator DestroySelf()
    {
        while (m_CurTimeElapsed < lifeCycle)
        {
            m_CurTimeElapsed += Time.deltaTime;
            int remaingingTime = Mathf.CeilToInt(lifeCycle - m_CurTimeElapsed);
            if (remaingingTime != m_CurDisplayInt)
            {
                m_CurDisplayInt = remaingingTime;
                if (null != m_CountDownLabel)
                {
                    m_CountDownLabel.text = m_CurDisplayInt.ToString();
                }
            }
            yield return null;
        }
        if (m_AutoClick)
        {
            OnActionBtnClick();
        }
        Close();
    }

    public virtual void OnActionBtnClick()
    {

    }

    /// <summary>
    /// Ends the active prop guide so the queue can advance after its interval, and stops the
    /// countdown. This base version does not hide or destroy the GameObject.
    /// </summary>
    public virtual void Close() 
    {
        IGuideSystem guideSys = (IGuideSystem)CyteTia.Framework.GameKernel.Get(EServiceType.GuideSystem);
        if( guideSys != null )
        {
            var guide = guideSys.GetPropGuide();
            if( guide != null )
            {
                guide.EndGuide();
            }
        }
        StopAllCoroutines();
    }
}
