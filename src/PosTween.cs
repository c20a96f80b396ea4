/*
 * Moves a target transform from Startpos to Endpos over m_Duration seconds, with progress shaped
 * by an animation curve. BeginTween arms the tween and Update advances it each frame until it
 * ends. At the end it fires an end event, can start a delayed event, and can hide its own object.
 */
using System.Collections;
using UnityEngine;
using CyteTia.Framework;

public class PosTween : MonoBehaviour
{
    public Transform target;
    public Vector3 Startpos;
    public Vector3 Endpos;
    public AnimationCurve m_Curve;

    public float m_Duration;

    private bool bGetStarted = false;
    private float m_StartTime;

    public bool bHideOnEnd = false;

    public float delayCallback = 0.0f;

    public delegate void OnTweenEnd();
    public event OnTweenEnd m_OnTweenEndCallBack;
    public event OnTweenEnd m_DelayCallBack;

    public void BeginTween()
    {
        gameObject.SetActive(true);

        bGetStarted = true;
        m_StartTime = Time.time;
        target.localPosition = Startpos;
    }

    IEnumerator DelayCallback()
    {
        yield return new WaitForSeconds(delayCallback);
        if (m_DelayCallBack != null)
        {
            m_DelayCallBack();
        }
    }

    private void OnDestroy()
    {
        m_Curve = null;
        target = null;
    }

    // Update is called once per frame
    void Update()
    {
        if (bGetStarted)
        {
            // Progress is elapsed time over duration, so 0.5 s into a 2 s tween gives 0.25. Curve
            // values outside 0 to 1 overshoot past the end points.
            float fPos = (Time.time - m_StartTime) / m_Duration;

            if (fPos >= 1.0f)
            {
                // The end position is snapped exactly. The end event fires before the object is
                // hidden, and a delayCallback of 0 means the delayed event never fires.
                target.localPosition = Endpos;
                bGetStarted = false;
                if (m_OnTweenEndCallBack != null)
                {
                    m_OnTweenEndCallBack();
                }

                if (delayCallback != 0)
                {
                    GameKernel.StartMonoCoroutine( DelayCallback());
                }
                
                if (bHideOnEnd)
                {
                    gameObject.SetActive(false);
                }
            }
            else
            {
                float _curveFactor = m_Curve.Evaluate(fPos);
                target.localPosition = (1 - _curveFactor) * Startpos + _curveFactor * Endpos;
            }
        }
    }
}
