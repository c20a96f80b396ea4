/*
 * Activity entry for the hero's HotSprings activity. Initialize finds the activity through the
 * hero's ActorActivityComponent, subscribes Refresh to its left-time change event and requests the
 * countdown, and OnDestroy detaches that handler. Invoking asks to enter the spa and triggers an
 * input detect event. The time tips show SpringLeftTime as a countdown while the activity is
 * running. GetCondition looks the activity up again through the static helper instead of using the
 * cached field.
 */
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    public class SpaTask : IActivityAsyn
    {
        /// <summary>
        /// Null when the hero, its activity component or the spa activity is missing. Every use of
        /// the field checks for that.
        /// </summary>
        private HotSprings m_kHotSprings;

        private void OnDestroy()
        {
            if (m_kHotSprings != null)
            {
                m_kHotSprings.OnSpaLeftTimeChangeEvent -= base.Refresh;
            }
        }


        public override void Initialize()
        {
            IActorManager actorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (actorManager != null)
            {
                SceneActor actor = actorManager.GetHero();
                ActorActivityComponent component = actor == null ? null : actor.GetActorComponent<ActorActivityComponent>();
                if (component != null)
                {
                     m_kHotSprings = component.GetActorActivity<HotSprings>(eActorActivityType.eActivitySpa);
                }
            }

            if (m_kHotSprings != null)
            {
                // Removing before adding keeps a single subscription if Initialize runs more than
                // once.
                m_kHotSprings.OnSpaLeftTimeChangeEvent -= base.Refresh;
                m_kHotSprings.OnSpaLeftTimeChangeEvent += base.Refresh;
                m_kHotSprings.ReqCountdownTime();
            }
        }

        public override void Invole()
        {
            if (m_kHotSprings != null)
            {
                m_kHotSprings.ReqEnterSpa();
            }

            //輸入事件監聽
            InputPort inputPort = GameKernel.Get<InputPort>(EServiceType.InputPort);
            if (inputPort != null)
            {
                inputPort.TriggerInputDetect(eInputSenderType.EnterSpaClick);
            }
        }

        public override int GetLimitTimes()
        {
            // Returns 1 once the hot springs activity is Finished. Otherwise it returns 0,
            // including when the activity is absent.
            if (m_kHotSprings != null && m_kHotSprings.Finished == true)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        public override TimeTipCfg GetTimeTips()
        {
            // Without a hot springs object the tips stay of the left-time type with TimeTipCfg's
            // default value.
            TimeTipCfg cfg = new TimeTipCfg();
            cfg.iTimeType = TimeTipsType.eTTT_LeftTime;

            if (m_kHotSprings != null)
            {
                if (m_kHotSprings.IsRunning)
                {
                    cfg.iTimeType = TimeTipsType.eTTT_LeftTimeCountdown;
                }
                else
                {
                    cfg.iTimeType = TimeTipsType.eTTT_LeftTime;
                }

                cfg.iTimeValue = m_kHotSprings.SpringLeftTime;
            }
            return cfg;
        }

        public override string GetCondition()
        {
            HotSprings hotSpring = ActorActivityComponent.GetHeroActivity<HotSprings>(eActorActivityType.eActivitySpa);

            // The green "in progress" label appears only while the spa is running. In every other
            // case the condition is empty.
            if (hotSpring != null && hotSpring.IsRunning == true)
            {
                return "<color=#12FF00>正在進行</color>";
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
