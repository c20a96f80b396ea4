/*
 * Base behaviour for a waiting indicator that loops an effect until it is told to stop or a
 * timeout passes. StartWaiting records the start time and timeout and shows the effect. A
 * coroutine then waits one effect length and hides the effect. If StopWaiting was called it raises
 * the normal stop events, if the time is up it raises the timeout events, and otherwise it starts
 * another cycle. Subclasses hear both outcomes through WaitingStop, and the scene hears them
 * through the UnityEvents.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LightWaiting : MonoBehaviour
{
    float m_fTimeOut;
    GameObject m_goEffect;
    float m_fEffectTime;
    bool m_bStop;
    float m_fStartTime;
    public UnityEngine.Events.UnityEvent OnWaitingStart;
    public UnityEngine.Events.UnityEvent OnWaitingStopByTimeOut;
    public UnityEngine.Events.UnityEvent OnWaitingStopNormal;


    protected event System.Action<int, EnmStopType> WaitingStop;
    protected enum EnmStopType
    {
        Normal,
        Timeout,
    }

    void OnDestroy()
    {
        m_goEffect = null;
    }


    /// <summary>
    /// Always returns 0. The timeout is measured from Time.time at this call.
    /// </summary>
    protected int StartWaiting(float fTimeOut, GameObject goWaitEffect)
    {
        if (goWaitEffect != null)
        {
            PosTween tween = goWaitEffect.GetComponent<PosTween>();
            if (tween != null)
            {
                tween.BeginTween();
            }
        }

        m_fTimeOut = fTimeOut;
        m_goEffect = goWaitEffect;
        m_fStartTime = Time.time;
        m_bStop = false;

        StartWaitingEffect();

        return 0;
    }

    protected void StopWaiting(int id = 0, bool immediately = false)
    {
        // An immediate stop only hides the effect and leaves the stop flag as it was, so the
        // running cycle still decides the outcome when it ends.
        if (immediately)
        {
            if (m_goEffect != null)
            {
                m_goEffect.SetActive(false);
            }
            return;
        }
        else
        {
            m_bStop = true;

            return;
        }
    }

    private void StartWaitingEffect()
    {
        if (m_goEffect != null)
        {
            m_goEffect.SetActive(true);
        }
        if (OnWaitingStart != null)
        {
            OnWaitingStart.Invoke();
        }

        StartCoroutine(StopSuccessEffect());
    }

    //用来操作 Timeout 结束
    IEnumerator StopSuccessEffect()
    {
        yield return new WaitForEndOfFrame();

        // The length is read once, from the first clip on layer 0, and reused for later cycles. A
        // length of 0 makes each cycle last about one frame.
        if (m_fEffectTime <= 0.01f)
        {
            m_fEffectTime = GetEffectTime(m_goEffect);
        }

        //等动画播完
        yield return new WaitForSeconds(m_fEffectTime);

        if (m_goEffect != null)
        {
            m_goEffect.SetActive(false);
        }

        if (!m_bStop)
        {//需要超时判断

            //check if timeout
            if (CheckTimeOut())
            {//是超时
                if (WaitingStop != null)
                {
                    WaitingStop(0, EnmStopType.Timeout);
                }                
                if (OnWaitingStopByTimeOut != null)
                {
                    OnWaitingStopByTimeOut.Invoke();
                    Debug.Log("OnWaitingStopByTimeOut");
                }
                m_bStop = true;
            }
            else
            {//不是超时，继续播放
                StartWaitingEffect();
            }
        }
        else
        {//正常停下
            if (WaitingStop != null)
            {
                WaitingStop(0, EnmStopType.Normal);
            }                
            if (OnWaitingStopNormal != null)
            {
                OnWaitingStopNormal.Invoke();
                Debug.Log("OnWaitingStopNormal");
            }
        }
    }


    protected bool IsWaiting()
    {
        return !m_bStop;
    }


    bool CheckTimeOut()
    {
        return (m_fStartTime + m_fTimeOut) < Time.time;
    }

    //获取特效动画时间
    float GetEffectTime(GameObject goEffect)
    {
        if (goEffect == null)
        {
            return 0f;
        }

        //获取动画
        Animator anim = goEffect.GetComponent<Animator>();
        if (anim == null)
        {
            return 0f;
        }

        AnimationInfo[] infos = anim.GetCurrentAnimationClipState(0);
        if (infos.Length <= 0)
        {
            return 0f;
        }

        return infos[0].clip.length;
    }
}
