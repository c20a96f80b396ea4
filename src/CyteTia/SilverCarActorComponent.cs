/*
 * Coordinates the player's follow and auto-combat around a silver car actor. When long attribute
 * 901 drops to a still-positive value while a follow is active, the follow is cancelled,
 * auto-combat AI is enabled, and m_CancelPosted is set. While the flag is set, Update keeps the
 * auto-combat circle centred on the car. The car leaving sight, the agent returning to its origin,
 * or the agent finding no players around the car stops the hero, disables AI and asks the country
 * convey activity to follow the car again. The last created instance is exposed through the static
 * Instance.
 */
using System;
using CyteTia.Framework;

namespace CyteTia
{
    public class SilverCarActorComponent : BaseActorComponent
    {
        public static SilverCarActorComponent _instance = null;
        public static SilverCarActorComponent Instance { get { return _instance; } }

        /// <summary>
        /// Set when this component replaced a follow with auto-combat; cleared each time
        /// CancelGuajiAndFollow runs from one of the three handlers.
        /// </summary>
        public bool m_CancelPosted = false;
        /// <summary>
        /// Taken from the AI system on actor creation; its two events are registered there and
        /// unregistered on actor destroy.
        /// </summary>
        AutoCombatAgent m_autoCombatAgent = null;

        public override void Initialize()
        {
            m_CancelPosted = false;
            m_type = eActorComponentType.eSilverCarActor;
            m_UpdateType = eUpdateType.LowFreq;
            m_OwnerActor.Attribute.OnModifyLongAttributeEvent.RegisterHandler(_OnModifyLongAttribute);
            base.Initialize();
        }

        public override void UnInitialize()
        {
            m_OwnerActor.Attribute.OnModifyLongAttributeEvent.UnregisterHandler(_OnModifyLongAttribute);
            base.UnInitialize();
        }

        public override void Update(float deltaTime)
        {
            if (m_CancelPosted && m_autoCombatAgent != null)
            {
                //update origin position in auto combat agent
                m_autoCombatAgent.circleCenterPt = m_OwnerActor.position;
            }
        }

        protected void _OnModifyLongAttribute(int arrId, long oldValue, long newValue)
        {
            base.OnModifyLongAttribute(arrId, oldValue, newValue);

            switch (arrId)
            {
                case 901:
                    {
                        // Example: 500 to 300 qualifies, but 300 to 0 and 300 to 500 do not.
                        if (oldValue > newValue && newValue > 0)
                        {
                            //cancel follow.
                            FollowSys followSys = (GameKernel.Get(EServiceType.FollowSys)) as FollowSys;

                            if (followSys != null)
                            {
                                // Nothing happens unless a follow is in progress, so the flag is
                                // set only when a follow was actually replaced.
                                if (followSys.followStage != eFollowStage.NONE)
                                {
                                    followSys.CancelFollow();

                                    IAISys aiSys = GameKernel.Get<AISys>(EServiceType.AISys);
                                    if (aiSys != null) { aiSys.EnablePlayerAI(ePlayerAIType.AutoCombat); }

                                    m_CancelPosted = true;
                                }
                            }
                        }
                    }
                    break;
            }
        }

        public override void OnActorCreate(SceneActor actor)
        {
            base.OnActorCreate(actor);
            _instance = this;

            IAISys aiSys = GameKernel.Get<IAISys>(EServiceType.AISys);
            if (aiSys != null)
            {
                m_autoCombatAgent = aiSys.autoCombatAgent;
                if (m_autoCombatAgent != null)
                {
                    m_autoCombatAgent.onBackToOriginPosEvent.RegisterHandler(_OnGuajiBackToOriginPos);
                    m_autoCombatAgent.onFindNoPlayerAroundSilverCar.RegisterHandler(_OnFindNoPlayerAround);
                }
            }
        }

        public override void OnActorDestroy(SceneActor actor)
        {
            base.OnActorDestroy(actor);

            _instance = null;

            if (m_autoCombatAgent != null)
            {
                m_autoCombatAgent.onBackToOriginPosEvent.UnregisterHandler(_OnGuajiBackToOriginPos);
                m_autoCombatAgent.onFindNoPlayerAroundSilverCar.UnregisterHandler(_OnFindNoPlayerAround);
            }
        }

        public override void OnActorInSight(SceneActor actor)
        {
            base.OnActorInSight(actor);
        }
        public override void OnActorOutSight(SceneActor actor)
        {
            base.OnActorOutSight(actor);

            // Only a car that triggered the auto-combat switch restores the follow when it leaves
            // sight.
            if (!m_CancelPosted)
                return;

            CancelGuajiAndFollow();
            m_CancelPosted = false;
        }

        private void _OnGuajiBackToOriginPos()
        {
            if (!m_CancelPosted)
                return;

            CancelGuajiAndFollow();
            m_CancelPosted = false;
        }

        /// <summary>
        /// Unlike the other two triggers, this one does not check m_CancelPosted.
        /// </summary>
        private void _OnFindNoPlayerAround()
        {
            CancelGuajiAndFollow();
            m_CancelPosted = false;
        }

        /// <summary>
        /// Stops the hero before disabling AI, then requests the follow through the country convey
        /// info when the activity system provides it.
        /// </summary>
        private void CancelGuajiAndFollow()
        {
            SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
            if (hero != null)
                hero.StopMove();

            IAISys aiSys = GameKernel.Get<AISys>(EServiceType.AISys);
            if (aiSys != null)
                aiSys.DisablePlayerAI();

            ActivitySystem system = GameKernel.Get<ActivitySystem>(EServiceType.ActivitySystem);
            CountryConvey conveyInfo = null;

            if(system != null)
            {
                conveyInfo = system.GetCountryConvey();
                if (conveyInfo != null)
                {
                    conveyInfo.RequestFollowSilverCar();
                }
            }
        }
    }
}
