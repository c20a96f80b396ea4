/*
 * Drives an effect's GameObject. Play activates it, replays each Animator's current state and
 * starts each legacy Animation. Stop halts the Animations and deactivates the object, which also
 * halts the Animators. IsPlaying looks only at the first Animator found, or at the first Animation
 * when there is no Animator. Both component arrays are gathered from the children once and then
 * cached. m_GameObject comes from the base type and must be set before any call; if it is not,
 * each public method logs an error and returns.
 */
using UnityEngine;

namespace CyteTia
{
    public class EffectObject : InstanceObject
    {
        public EffectDesc m_Desc = null;

        public bool IsPlaying()
        {
            if (m_GameObject == null)
            {
                string name = m_Desc == null ? "Unknown" : m_Desc.m_EffectPrefabPath;
                Debug.Error("Can't retrieve the playing status of the effect '{0}', because its GameObject is null.", name);
                return false;
            }
            if (!m_GameObject.activeInHierarchy)
            {
                return false;
            }
            Animator[] animators = _GetEffectAnimators();
            if (animators != null && animators.Length>0 && animators[0] != null)
            {
                // With an Animator present, Animation components are never checked; if layer 0 has
                // no current clip, the result is false.
                AnimationInfo[] infos = animators[0].GetCurrentAnimationClipState(0);
                if (infos.Length > 0)
                {
                    AnimatorStateInfo animatorStateInfo = animators[0].GetCurrentAnimatorStateInfo(0);
                    // normalizedTime counts completed loops, so a looping clip reads e.g. 0.4
                    // (playing) in its first cycle and 1.2 (not playing) after it; only the first
                    // cycle counts as playing.
                    bool state = animatorStateInfo.normalizedTime < 1.0f;
                    return state;
                }
            }
            else
            {
                Animation[] check_animations = _GetEffectAnimations();
                if (check_animations != null && check_animations.Length>0 && check_animations[0] != null)
                {
                    bool state = check_animations[0].isPlaying;
                    return state;
                }
            }
            return false;
        }

        public void Play()
        {
            if (m_GameObject == null)
            {
                Debug.Error("Can't play the effect '"+(m_Desc == null ? "Unknown" : m_Desc.m_EffectPrefabPath)+"', because its GameObject is null.");
                return;
            }
            m_GameObject.SetActive(true);
            Animator[] animators = _GetEffectAnimators();
            foreach (var animator in animators)
            {
                // A zero-time update evaluates the Animator right after activation, so the state
                // info read next reflects its current state.
                animator.Update(0.0f);
                AnimatorStateInfo animatorStateInfo = animator.GetCurrentAnimatorStateInfo(0);
                animator.Play(animatorStateInfo.nameHash);
            }

            Animation[] animations = _GetEffectAnimations();
            foreach (var animation in animations)
            {
                animation.Play();
            }
        }

        public void Stop()
        {
            if (m_GameObject == null)
            {
                Debug.Error("Can't stop playing the effect '" + (m_Desc == null ? "Unknown" : m_Desc.m_EffectPrefabPath) + "', because its GameObject is null.");
                return;
            }
            Animation[] animations = _GetEffectAnimations();
            foreach (var animation in animations)
            {
                animation.Stop();
            }
            m_GameObject.SetActive(false);
        }

        protected Animator[] _GetEffectAnimators()
        {
            // The lookup runs once; later calls reuse this array even if children are added or
            // removed afterwards.
            if (m_Animators == null)
            {
                m_Animators = m_GameObject.GetComponentsInChildren<Animator>();
            }
            return m_Animators;
        }

        protected Animation[] _GetEffectAnimations()
        {
            if (m_Animations == null)
            {
                m_Animations = m_GameObject.GetComponentsInChildren<Animation>();
            }
            return m_Animations;
        }

        public GameObject m_LocalTransformGameObj = null;
        /// <summary>
        /// Null until the first lookup in the matching getter.
        /// </summary>
        protected Animator[] m_Animators = null;
        protected Animation[] m_Animations = null;
    }
}
