/*
 * Keeps a fighting flag that UpdateFightTime turns on and that the low-frequency update turns off
 * once more than MAX_DAMPING_TIME seconds pass without another call.
 */
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
	public class IsFightingActorComponent : BaseActorComponent
	{
		public const float MAX_DAMPING_TIME = 3;//脱离战斗的缓慢时间

        private float	m_LastFightingTime;
        private bool	m_IsFighting;

		public IsFightingActorComponent()
		{
		}

        public bool isFighting
        {
            get 
            {
                return m_IsFighting;
            }
        }

		public override void Initialize()
		{
			m_UpdateType = eUpdateType.LowFreq;
			m_type				= eActorComponentType.eIsFightingActor;
			base.Initialize();
		}

        public void UpdateFightTime()
        {
            m_LastFightingTime = Time.time;

            if (!m_IsFighting)
                m_IsFighting = true;
        }

		public override void Update(float deltaTime)
		{
            // For example, with the last fight at Time.time 10, the flag holds through 13 and
            // clears on the first update after 13.
            if ((m_IsFighting)&&(Time.time - m_LastFightingTime > MAX_DAMPING_TIME))
            {
                m_IsFighting = false;
            }
        }

        public override void Reset()
        {
            m_LastFightingTime = 0;
            m_IsFighting = false;
            base.Reset();
        }
	}
}
