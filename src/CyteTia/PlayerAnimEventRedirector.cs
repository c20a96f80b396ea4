/*
 * Gives animation clip events method targets; each method forwards its argument to the PlayerPort
 * given to SetTargetPlayerPort and does nothing while none is set. OnDestroy drops that reference.
 */
using UnityEngine;


namespace CyteTia
{
	//此类挂接在Actor上，重定向AnimClip上设置的事件到UIPort。
    public class PlayerAnimEventRedirector : MonoBehaviour
    {
        protected  PlayerPort m_TargetPlayerPort;

        public void SetTargetPlayerPort(PlayerPort playerPort)
        {
            m_TargetPlayerPort = playerPort;
        }

        /// <summary>
        /// Unity finds animation-event receivers by method name, so these names must match the
        /// function names set on the clips.
        /// </summary>
        public void SkillProgress(float fValue)
        {
            if (m_TargetPlayerPort != null)
            {
                m_TargetPlayerPort.SkillProgress(fValue);
            }
        }

        public void ShotBullet(float fValue)
        {
            if (m_TargetPlayerPort != null)
            {
                m_TargetPlayerPort.ShotBullet(fValue);
            }
        }

        public void Footstep(int iValue)
        {
            if (m_TargetPlayerPort != null)
            {
                m_TargetPlayerPort.Footstep(iValue);
            }
        }

        public void EnableComboCast(float fValue)
        {
            if (m_TargetPlayerPort != null)
            {
                m_TargetPlayerPort.EnableComboCast(fValue);
            }
        }

        public void ShakeCamera(float f)
        {
            if (m_TargetPlayerPort != null)
            {
                m_TargetPlayerPort.ShakeCamera(f);
            }
        }

        void OnDestroy()
        {
            m_TargetPlayerPort = null;
        }
    };
}
