/*
 * On leaving this state, asks the RideSystem singleton for a ride state pre-change, only for a
 * hero actor and only when the singleton exists.
 */
using UnityEngine;

using CyteTia.Framework;

namespace CyteTia
{
    public class SkillState : BaseState
    {
        public SkillState()
        {

        }

        protected override void OnLeaveState()
        {
            if (Actor != null && Actor.m_bIsHero && Singleton<RideSystem>.Instance != null)
            {
                Singleton<RideSystem>.Instance.RequestPreChangeRideState();
            }
        }
    }
}
