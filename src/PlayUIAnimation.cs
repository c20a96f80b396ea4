/*
 * Turns a given effect object on and waits for the length of its Animator's first current clip on
 * layer 0. It then turns the object off and raises OnFinish.
 */
using UnityEngine;
using System.Collections;
using System;

public class PlayUIAnimation : MonoBehaviour
{
    private GameObject m_goEffect;

    public event Action OnFinish;

    void OnDestroy()
    {
        m_goEffect = null;
    }

    public void StartEffect(GameObject goEffect)
    {
        if (goEffect == null)
        {
            return;
        }
        m_goEffect = goEffect;
        m_goEffect.SetActive(true);
        StartCoroutine(StopSuccessEffect(goEffect));

    }

    private IEnumerator StopSuccessEffect(GameObject goEffect)
    {
        // The clip length is read only after the end of the frame in which the effect was
        // activated.
        yield return new WaitForEndOfFrame();
        float fTime = GetEffectTime(goEffect);
        yield return new WaitForSeconds(fTime);
        if (goEffect != null)
        {
            goEffect.SetActive(false);
        }

        // OnFinish is raised even if the effect object was destroyed meanwhile, once for each
        // StartEffect call.
        if (OnFinish != null)
        {
            OnFinish();
        }
    }

    private float GetEffectTime(GameObject goEffect)
    {
        if (goEffect == null)
        {
            return 0;
        }
        Animator animComp = goEffect.GetComponent<Animator>();
        if (animComp == null)
        {
            // Without an Animator or a current clip the length is 0, so the effect is turned off
            // with no timed wait.
            return 0;
        }
        AnimationInfo[] animArr = animComp.GetCurrentAnimationClipState(0);
        if (animArr.Length <= 0)
        {
            return 0;
        }
        return animArr[0].clip.length;
    }
}  
